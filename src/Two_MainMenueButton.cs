/*
 * On click, calls SceneToBegin on the shared Two_GolbalScript instance.
 */
using UnityEngine;

public class Two_MainMenueButton : MonoBehaviour
{
	void OnClick ()
	{
        Two_GolbalScript.instance.SceneToBegin();
    }
}
