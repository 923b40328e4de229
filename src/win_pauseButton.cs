/*
 * On click, calls reLoad_less15 on the shared Two_GolbalScript instance.
 */
using UnityEngine;

public class win_pauseButton : MonoBehaviour
{
	void OnClick ()
	{
		Two_GolbalScript.instance.reLoad_less15();
	}
}
