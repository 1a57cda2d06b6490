/*
 * Sets up a driving level and shows elapsed time. Start publishes the static instance, spawns the
 * car chosen in CarSelect at the spawn marker, hands it to the RCC camera, resets the timer and
 * starts gameplay music. Update then adds frame time to Timer and writes it as minutes and
 * seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public enum SelectCarEnum
{
    Car1,
    Car2,
    Car3,
    Car4,
    Car5
}
public class GameManager : MonoBehaviour
{
    public float Timer;
    public Text TextTimer;
    public GameObject Car1;
    public GameObject Car2;
    public GameObject Car3;
    public GameObject Car4;
    public GameObject Car5;
    public GameObject PositionToInst;
    /// <summary>
    /// Assigned in Start rather than Awake, so it stays null until this Start has run.
    /// </summary>
    public static GameManager instance;
    // Start is called before the first frame update
    void Start()
    {
        instance = this;
        CarAssign();
        Timer = 0;
        SlidingAudio.instance.BgMusicPlay(SlidingAudio.instance.BgGamePlay);
    }
    void Awake()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        Timer += Time.deltaTime;
        // For example, Timer 125.7 gives minutes 2 and seconds 5, shown as "02:05".
        float minutes = Mathf.Floor(Timer / 60);
        float seconds = Mathf.Floor(Timer % 60);
        // The 00 format pads to two digits but does not cap them, so 100 minutes shows as 100.
        TextTimer.text = minutes.ToString("00") + ":" + seconds.ToString("00");
    }

    public void CarAssign()
    {
        // Each enum value selects the prefab field with the same number, and the spawned copy
        // takes PositionToInst's position and rotation.
        switch(CarSelect.instance.selectcarEnumRef)
        {
            case SelectCarEnum.Car1:
            RCC_Camera.obj.SetPlayerCar(Instantiate(Car1, PositionToInst.transform.position, PositionToInst.transform.rotation));
            break;
            case SelectCarEnum.Car2:
            RCC_Camera.obj.SetPlayerCar(Instantiate(Car2, PositionToInst.transform.position, PositionToInst.transform.rotation));
            break;
            case SelectCarEnum.Car3:
            RCC_Camera.obj.SetPlayerCar(Instantiate(Car3, PositionToInst.transform.position, PositionToInst.transform.rotation));
            break;
            case SelectCarEnum.Car4:
            RCC_Camera.obj.SetPlayerCar(Instantiate(Car4, PositionToInst.transform.position, PositionToInst.transform.rotation));
            break;
            case SelectCarEnum.Car5:
            RCC_Camera.obj.SetPlayerCar(Instantiate(Car5, PositionToInst.transform.position, PositionToInst.transform.rotation));
            break;        
        }
    }
}
