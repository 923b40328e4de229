/*
 * Positions this object once on wake: the height-to-width ratio selects one of five x values, from
 * 240 for the lowest band to 180 for the highest, with y fixed at -70.
 */
using UnityEngine;

public class Player2_score : MonoBehaviour {
    float x, y;
    void Awake()
    {
        // Bands are half-open, so a 1200-high, 800-wide screen (ratio 1.5) falls in the second
        // band and gives x = 214.
        if(Screen.height*0.1f*10/Screen.width > 1 && Screen.height*0.1f*10/Screen.width < 1.45f)
        {
            x = 240f;
            y = -70f;

        }
        if (Screen.height * 0.1f * 10 / Screen.width >= 1.45f && Screen.height * 0.1f * 10 / Screen.width < 1.55f)
        {
            x = 214f;
            y = -70f;
        }
        if (Screen.height * 0.1f * 10 / Screen.width >= 1.55f && Screen.height * 0.1f * 10 / Screen.width < 1.62f)
        {
            x = 200f;
            y = -70f;
        }
        if (Screen.height * 0.1f * 10 / Screen.width >= 1.62f && Screen.height * 0.1f * 10 / Screen.width < 1.7f)
        {
            x = 192f;
            y = -70f;
        }
        if (Screen.height * 0.1f * 10 / Screen.width >= 1.7f)
        {
            x = 180f;
            y = -70f;
        }
        transform.localPosition = new Vector3(x, y, transform.localPosition.z);
    }

}
