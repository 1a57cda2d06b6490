// Stand-in for the vehicle physics kit's camera and AI controller: vehicle physics and camera motion are not rebuilt.
using UnityEngine;

public class RCC_Camera : MonoBehaviour
{
    public static RCC_Camera obj;
    public GameObject playerCar;

    void Awake()
    {
        obj = this;
    }

    public void SetPlayerCar(GameObject car)
    {
        playerCar = car;
    }
}

public class RCC_AICarController : MonoBehaviour { }
