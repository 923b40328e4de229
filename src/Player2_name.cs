/*
 * Sets this object's local x from the screen's height-to-width ratio when it wakes: five bands
 * step from 207 down to 156 as the screen gets taller, with y at -27 and z unchanged.
 */
using UnityEngine;

public class Player2_name : MonoBehaviour {
    float x, y;
    void Awake()
    {
        // A ratio of 1 or less matches no band, so x and y keep their default 0.
        if(Screen.height*0.1f*10/Screen.width > 1 && Screen.height*0.1f*10/Screen.width < 1.45f)
        {
            x = 207f;
            y = -27f;

        }
        if (Screen.height * 0.1f * 10 / Screen.width >= 1.45f && Screen.height * 0.1f * 10 / Screen.width < 1.55f)
        {
            x = 186f;
            y = -27f;
        }
        if (Screen.height * 0.1f * 10 / Screen.width >= 1.55f && Screen.height * 0.1f * 10 / Screen.width < 1.62f)
        {
            x = 170f;
            y = -27f;
        }
        if (Screen.height * 0.1f * 10 / Screen.width >= 1.62f && Screen.height * 0.1f * 10 / Screen.width < 1.7f)
        {
            x = 165f;
            y = -27f;
        }
        if (Screen.height * 0.1f * 10 / Screen.width >= 1.7f)
        {
            x = 156f;
            y = -27f;
        }
        transform.localPosition = new Vector3(x, y, transform.localPosition.z);
    }

}
