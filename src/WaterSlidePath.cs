/*
 * Scrolls the texture on one material of this object's renderer along a chosen direction once
 * Is_Start is set. The scroll amount is kept in the static offset, so every instance reads and
 * advances the same value, and each instance's Start resets it to 1.
 */
using UnityEngine;

public class WaterSlidePath : MonoBehaviour {
    public enum AnimDirection
    {
        Left,
        Right,
        Up,
        Down
    }
    public AnimDirection DirectionTo;
    public float AnimationSpeed=1;
    /// <summary>
    /// Shared by all instances, so with two active instances it advances twice per frame.
    /// </summary>
    public static float offset;
    public int MaterialIndexValue;
	// Use this for initialization
	void Start () {
        offset = 1;
	}
    public bool Is_Start;
    public static bool StartAnimation=false;
	// Update is called once per frame
	void Update () {
        if (!Is_Start)
            return;
        

        // At AnimationSpeed 1 and 60 frames per second, offset grows by about 0.0167 per frame.
        // Starting from 1, it reaches 10 after about nine seconds and wraps to 0. A negative speed
        // wraps at -10 instead.
        offset =Time.deltaTime *AnimationSpeed + offset;
        if (DirectionTo == AnimDirection.Up)
        {
            // Only the chosen axis changes; the other offset component is read back and kept.
            GetComponent<Renderer>().materials[MaterialIndexValue].mainTextureOffset = new Vector2(GetComponent<Renderer>().materials[MaterialIndexValue].mainTextureOffset.x, offset);

            if (offset >= 10 || offset <= -10)
            {
                 offset = 0;
            }

        }
        else if (DirectionTo == AnimDirection.Down)
        {
            GetComponent<Renderer>().materials[MaterialIndexValue].mainTextureOffset = new Vector2(GetComponent<Renderer>().materials[MaterialIndexValue].mainTextureOffset.x, -offset);

            if (offset >= 10 || offset <= -10)
            {
                 offset = 0;
            }
        }
        else if (DirectionTo == AnimDirection.Right)
        {
            GetComponent<Renderer>().materials[MaterialIndexValue].mainTextureOffset = new Vector2(offset, GetComponent<Renderer>().materials[MaterialIndexValue].mainTextureOffset.y);

            if (offset >= 10 || offset <= -10)
            {
                 offset = 0;
            }
        }
        else if (DirectionTo == AnimDirection.Left)
        {
            GetComponent<Renderer>().materials[MaterialIndexValue].mainTextureOffset = new Vector2(-offset, GetComponent<Renderer>().materials[MaterialIndexValue].mainTextureOffset.y);

            if (offset >= 10 || offset <= -10)
            {
                 offset = 0;
            }
        }
	}
}
