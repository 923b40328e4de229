/*
 * Shifts this object on wake to a local x chosen by the screen's height-to-width ratio, 170 down
 * to 121 across five bands, keeping y at -70 and the current z.
 */
using UnityEngine;

public class Player2_tex : MonoBehaviour {
    float x, y;
    void Awake()
    {
        if(Screen.height*0.1f*10/Screen.width > 1 && Screen.height*0.1f*10/Screen.width < 1.45f)
        {
            x = 170f; y = -70f;

        }
        if (Screen.height * 0.1f * 10 / Screen.width >= 1.45f && Screen.height * 0.1f * 10 / Screen.width < 1.55f)
        {
            x = 149f; y = -70f;

        }
        if (Screen.height * 0.1f * 10 / Screen.width >= 1.55f && Screen.height * 0.1f * 10 / Screen.width < 1.62f)
        {
            x = 140f; y = -70f;

        }
        if (Screen.height * 0.1f * 10 / Screen.width >= 1.62f && Screen.height * 0.1f * 10 / Screen.width < 1.7f)
        {
            x = 133f; y = -70f;

        }
        if (Screen.height * 0.1f * 10 / Screen.width >= 1.7f)
        {
            x = 121f; y = -70f;

        }
        // Only x and y are replaced; if no band matched, both are 0.
        transform.localPosition = new Vector3(x, y, transform.localPosition.z);
    }

}
