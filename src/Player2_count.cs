/*
 * Places this object once on wake by the screen's height-to-width ratio: each of five ratio bands
 * gives a fixed local x, y stays -78, and z is kept.
 */
using UnityEngine;

public class Player2_count : MonoBehaviour {
    float x, y;
    void Awake()
    {
        // Multiplying by the float 0.1f*10 makes the ratio floating-point; a 1920-high, 1080-wide
        // screen gives about 1.78, so x becomes 90.
        if(Screen.height*0.1f*10/Screen.width > 1 && Screen.height*0.1f*10/Screen.width < 1.45f)
        {
            x = 118f; y = -78f;

        }
        if (Screen.height * 0.1f * 10 / Screen.width >= 1.45f && Screen.height * 0.1f * 10 / Screen.width < 1.55f)
        {
            x = 105f; y = -78f;

        }
        if (Screen.height * 0.1f * 10 / Screen.width >= 1.55f && Screen.height * 0.1f * 10 / Screen.width < 1.62f)
        {
            x = 97f; y = -78f;

        }
        if (Screen.height * 0.1f * 10 / Screen.width >= 1.62f && Screen.height * 0.1f * 10 / Screen.width < 1.7f)
        {
            x = 95f; y = -78f;

        }
        if (Screen.height * 0.1f * 10 / Screen.width >= 1.7f)
        {
            x = 90f; y = -78f;

        }
        transform.localPosition = new Vector3(x, y, transform.localPosition.z);
    }

}
