/*
 * Menu stage that activates its assigned popup object and logs the given friend ids; a null list
 * throws.
 */
using UnityEngine;
using System.Collections.Generic;
using Mando;

public class HUDPlayStage : MenuStage
{
	[SerializeField] private GameObject _popupFbHelpReward;

	public void OpenPopupFbHelpReward(List<string> friendIds)
	{
		NGUITools.SetActive(_popupFbHelpReward, true);
		MandoDebug.Log("[HUDPlayStage] OpenPopupFbHelpReward : " + string.Join(", ", friendIds.ToArray()));
	}
}
