/*
 * Places this element once, in Awake, by the screen's height/width ratio. Five bands give x from
 * -206 (ratio just above 1) to -155 (1.7 or more), y stays -27 and z is kept. At a ratio of 1 or
 * less both stay 0.
 */
using UnityEngine;

public class Player1_name : MonoBehaviour
{
    private float x;
    private float y;
    private void Awake()
    {
		if (Screen.height * 0.1f * 10 / Screen.width > 1f && Screen.height * 0.1f * 10 / Screen.width < 1.45f)
		{
			x = -206;
			y = -27;
		}
		if (Screen.height * 0.1f * 10 / Screen.width >= 1.45f && Screen.height * 0.1f * 10 / Screen.width < 1.55f)
		{
			x = -180;
			y = -27;
		}
		if (Screen.height * 0.1f * 10 / Screen.width >= 1.55f && Screen.height * 0.1f * 10 / Screen.width < 1.62f)
		{
			x = -170;
			y = -27;
		}
		if (Screen.height * 0.1f * 10 / Screen.width >= 1.62f && Screen.height * 0.1f * 10 / Screen.width < 1.7f)
		{
			x = -165;
			y = -27;
		}
		if (Screen.height * 0.1f * 10 / Screen.width >= 1.7f)
		{
			x = -155;
			y = -27;
		}
		transform.localPosition = new Vector3(x, y, transform.localPosition.z);
    }
}
