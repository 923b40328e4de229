/*
 * Moves this element once, in Awake, to an x chosen by the screen's height/width ratio, with y
 * fixed at -70 and z kept. A 1024-high, 768-wide screen gives 1.33, the first band, so x = -170.
 */
using UnityEngine;

public class Player1_tex : MonoBehaviour
{
    private float x;
    private float y;
    private void Awake()
    {
        // A ratio of 1 or below matches no band, so the element goes to x = 0, y = 0.
        if (Screen.height * 0.1f * 10 / Screen.width > 1f && Screen.height * 0.1f * 10 / Screen.width < 1.45f)
        {
            x = -170;
            y = -70;
        }
        if (Screen.height * 0.1f * 10 / Screen.width >= 1.45f && Screen.height * 0.1f * 10 / Screen.width < 1.55f)
        {
            x = -149;
            y = -70;
        }
        if (Screen.height * 0.1f * 10 / Screen.width >= 1.55f && Screen.height * 0.1f * 10 / Screen.width < 1.62f)
        {
            x = -140;
            y = -70;
        }
        if (Screen.height * 0.1f * 10 / Screen.width >= 1.62f && Screen.height * 0.1f * 10 / Screen.width < 1.7f)
        {
            x = -133;
            y = -70;
        }
        if (Screen.height * 0.1f * 10 / Screen.width >= 1.7f)
        {
            x = -121;
            y = -70;
        }
        transform.localPosition = new Vector3(x, y, transform.localPosition.z);

    }
}
