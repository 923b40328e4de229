/*
 * Sets this element's local x and y once, in Awake, from height divided by width, computed in
 * floating point. The bands split at 1.45, 1.55, 1.62 and 1.7, and y is -70 in every band. A
 * portrait screen 1280 by 800 gives 1.6, the third band, so x = -197.
 */
using UnityEngine;

public class Player1_score : MonoBehaviour
{
    private float x;
    private float y;
    private void Awake()
    {
        // A ratio of 1 or below matches no band and leaves x and y at 0.
        if (Screen.height * 0.1f * 10 / Screen.width > 1f && Screen.height * 0.1f * 10 / Screen.width < 1.45f)
        {
            x = -238;
            y = -70;
        }
        if (Screen.height * 0.1f * 10 / Screen.width >= 1.45f && Screen.height * 0.1f * 10 / Screen.width < 1.55f)
        {
            x = -212;
            y = -70;
        }
        if (Screen.height * 0.1f * 10 / Screen.width >= 1.55f && Screen.height * 0.1f * 10 / Screen.width < 1.62f)
        {
            x = -197;
            y = -70;
        }
        if (Screen.height * 0.1f * 10 / Screen.width >= 1.62f && Screen.height * 0.1f * 10 / Screen.width < 1.7f)
        {
            x = -190;
            y = -70;
        }
        if (Screen.height * 0.1f * 10 / Screen.width >= 1.7f)
        {
            x = -178;
            y = -70;
        }
        transform.localPosition = new Vector3(x, y, transform.localPosition.z);

    }
}
