/*
 * Places this UI element once, in Awake, by the screen's height divided by width. Five bands pick
 * x, y is always -78, and z is kept. A screen 1920 high and 1080 wide gives 1.78, which is in the
 * last band, so x = -90. At a ratio of 1 or less no band matches, so x and y stay 0.
 */
using UnityEngine;

public class Player1_count : MonoBehaviour
{
    private float x;
    private float y;
    private void Awake()
    {
        if (Screen.height * 0.1f * 10 / Screen.width > 1f && Screen.height * 0.1f * 10 / Screen.width < 1.45f)
        {
            x = -118;
            y = -78;
        }
        if (Screen.height * 0.1f * 10 / Screen.width >= 1.45f && Screen.height * 0.1f * 10 / Screen.width < 1.55)
        {
            x = -105;
            y = -78;
        }
        if (Screen.height * 0.1f * 10 / Screen.width >= 1.55f && Screen.height * 0.1f * 10 / Screen.width < 1.62f)
        {
            x = -97;
            y = -78;
        }
        if (Screen.height * 0.1f * 10 / Screen.width >= 1.62f && Screen.height * 0.1f * 10 / Screen.width < 1.7f)
        {
            x = -95;
            y = -78;
        }
        if (Screen.height * 0.1f * 10 / Screen.width >= 1.7f)
        {
            x = -90;
            y = -78;
        }
		transform.localPosition = new Vector3(x, y, transform.localPosition.z);
    }
}
