// Stand-in for NGUI's NGUITools: the members that the scripts call.
using UnityEngine;

public static class NGUITools
{
	public static void SetActive(GameObject gameObject, bool state)
	{
		gameObject.SetActive(state);
	}
}
