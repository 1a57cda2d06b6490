/*
 * Space starts the wiper swinging and A pauses it by toggling the iTween component on the wiper.
 */
using UnityEngine;
using UnityEngine.UI;
public class Test : MonoBehaviour
{
    public GameObject wiper;
  
    // Update is called once per frame
    void Update()
    {

        if (Input.GetKeyDown(KeyCode.Space))
        {
            // Every Space press calls RotateTo again before it re-enables any existing iTween
            // component.
            WiperMove();
            if (wiper.gameObject.GetComponent<iTween>())
            {
                wiper.gameObject.GetComponent<iTween>().enabled = true;
            }
        }
        if (Input.GetKeyDown(KeyCode.A))
        {
            if (wiper.gameObject.GetComponent<iTween>())
            {
                wiper.gameObject.GetComponent<iTween>().enabled = false;
            }
        }


    }

    public void WiperMove()
    {

        // The pingPong loop turns the wiper to -150 degrees on z over one second, then back, and
        // repeats.
        iTween.RotateTo(wiper, iTween.Hash("z", -150, "time", 1.0f, "easeType", iTween.EaseType.easeInOutSine, "loopType", iTween.LoopType.pingPong));

    }

}
