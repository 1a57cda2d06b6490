using UnityEngine;

public class FailTrigger : MonoBehaviour
{
    public GameObject FailCanvasObj;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Only exact tag matches count. The player fails the level, while AI cars are simply removed.
    /// </summary>
    public void OnTriggerEnter(Collider Col)
    {
        if(Col.gameObject.tag=="Player")
        {
            Debug.LogError("LevelFail");
            FailCanvasObj.SetActive(true);
        }
        if(Col.gameObject.tag=="AI")
        {
            Col.gameObject.SetActive(false);
        }
    }
}
