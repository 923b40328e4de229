/*
 * On click, calls reLoad_more15 on the shared Two_GolbalScript instance.
 */
using UnityEngine;

public class Two_RetryButton : MonoBehaviour
{
	void OnClick ()
	{
		Two_GolbalScript.instance.reLoad_more15();
		
    }
}
