// Stand-in for the NGUI user-interface kit: the label, input field and scroll bar that the game's
// scripts read and write, and NGUITools.SetActive. A tap on a button is the OnClick message that
// the host sends to that object, as NGUI's camera does. Not NGUI's code.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
}

public class UIInput : MonoBehaviour
{
	public string text = "";
}

public class UIScrollBar : MonoBehaviour
{
	float value;

	/// <summary>From 0 to 1.</summary>
	public float scrollValue { get { return value; } set { this.value = value < 0 ? 0 : value > 1 ? 1 : value; } }
}

public static class NGUITools
{
	public static void SetActive(GameObject go, bool state) { go.SetActive(state); }
}
