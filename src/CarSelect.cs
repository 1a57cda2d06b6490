using UnityEngine;

/// <summary>
/// The car picked in the menu, kept across scene loads for GameManager.CarAssign; a later copy
/// destroys itself so only the first instance stays.
/// </summary>
public class CarSelect : MonoBehaviour
{
    public SelectCarEnum selectcarEnumRef;
    public static CarSelect instance;
    void Start()
    {
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(this.gameObject);
        }
        else
        {
            Destroy(this.gameObject);
        }
    }
}
