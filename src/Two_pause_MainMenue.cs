/*
 * On click, asks the shared Two_GolbalScript instance to run SceneToBegin.
 */
using UnityEngine;

public class Two_pause_MainMenue : MonoBehaviour
{
	void OnClick ()
	{
        Two_GolbalScript.instance.SceneToBegin();
    }
}
