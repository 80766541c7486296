/*
 * Debug-console handlers that edit saved level progress and toggle debug features of the game.
 * Each public method receives the console's argument array. SetProgression writes a
 * pieces-collected value for every level. The two analytics toggles share one helper that opens
 * the analytics event overlay, switches its filter or closes it.
 */
using UnityEngine;
using System.Collections.Generic;
using Mando;

public class DebugConsoleOceanRunCheats : MonoBehaviour
{	
	/// <summary>
	/// Expects at least two arguments: args[0] is the episode index and args[1] the pieces count
	/// for that episode. Example with episode 2, level 3 and 5 total levels: levels 0 and 1 get 4,
	/// level 2 gets 3, and levels 3 to 5 get 0. Level keys run from 0 to TotalNumberOfLevels
	/// inclusive.
	/// </summary>
	public void SetProgression(object[] args)
	{
		int episode;
		if (!int.TryParse(args[0].ToString(), out episode))
		{
			MandoDebug.LogError("[DebugConsoleCheats] unable to parse args[0] : " + args[0]);
			return;
		}

		int level;
		if (!int.TryParse(args[1].ToString(), out level))
		{
			MandoDebug.LogError("[DebugConsoleCheats] unable to parse args[1] : " + args[1]);
			return;
		}

		//Update completed levels
		for (int i=0;i<episode&&i <= InGameStageOceanRun.Instance.TotalNumberOfLevels;i++)
		{
			UserSettingsSystem.CurrentSave.SetStoredValue(EEnvDict.DEFAULT, "level"+i+"NumberOfPiecesCollected", 4);
		}
		//update current level
		if (episode <= InGameStageOceanRun.Instance.TotalNumberOfLevels)
		{
			UserSettingsSystem.CurrentSave.SetStoredValue(EEnvDict.DEFAULT, "level"+episode+"NumberOfPiecesCollected", level);
		}
		//Update locked levels
		for (int i = episode+1; i<=InGameStageOceanRun.Instance.TotalNumberOfLevels; i++)
		{
			UserSettingsSystem.CurrentSave.SetStoredValue(EEnvDict.DEFAULT, "level"+i+"NumberOfPiecesCollected", 0);
		}
	}

    public void UnLockEpisode(object[] args)
    {
        // args[0] is inserted into the key as given, with no parsing, and "InApp" is stored as
        // that episode's unlock type.
        UserSettingsSystem.CurrentSave.SetStoredValue(EEnvDict.DEFAULT, "episode" + args[0].ToString() + "UnlockedType", "InApp");
    }

	public void TestFbRequestForHelp(object[] args)
	{
		EpisodeUnlockAppRequests.Instance.FillRequestForDebug();
	}

	public void TestRewards(object[] args)
	{
		Object.FindObjectOfType<HUDPlayStage>().OpenPopupFbHelpReward(new List<string>(){"100000001", "100000002" , "100000003" });
	}

	public void ToggleAnalyticsEvents(object[] args)
	{
		SetAnalyticsFilterOrHideIfFilterIsIdentical(HUDAnalyticsEventStage.EEventFilter.ALL);
	}

	public void ToggleAnalyticsProgressEvents(object[] args)
	{
		SetAnalyticsFilterOrHideIfFilterIsIdentical(HUDAnalyticsEventStage.EEventFilter.PROGRESS);
	}

	/// <summary>
	/// If the overlay is hidden, it is entered without changing CurrentFilter. If it is shown with
	/// a different filter, only the filter changes. If it is shown with the same filter, it is
	/// closed. Example: ALL while PROGRESS is shown switches to ALL, and ALL again closes the
	/// overlay.
	/// </summary>
	private void SetAnalyticsFilterOrHideIfFilterIsIdentical(HUDAnalyticsEventStage.EEventFilter eFilter)
	{
		HUDAnalyticsEventStage analyticsStage = HUDAnalyticsEventStage.Instance;

		if (analyticsStage != null)
		{
			if (analyticsStage.Active)
			{
				if (analyticsStage.CurrentFilter != eFilter)
				{
					analyticsStage.CurrentFilter = eFilter;
				}
				else
				{
					// The invisible-popup transition is set before leaving or entering, so that
					// stage change uses it.
					MenuTransitionManager.Instance.SetTransition(MenuTransitionManager.EMenuTransition.INVISIBLE_POPUP);
					analyticsStage.LeaveStage();
				}
			}
			else
			{
				MenuTransitionManager.Instance.SetTransition(MenuTransitionManager.EMenuTransition.INVISIBLE_POPUP);
				analyticsStage.EnterStage();
			}
		}
	}

	public void HideAnalyticsEvents(object[] args)
	{
		HUDAnalyticsEventStage analyticsStage = HUDAnalyticsEventStage.Instance;
		if (analyticsStage != null && analyticsStage.Active)
		{
			MenuTransitionManager.Instance.SetTransition(MenuTransitionManager.EMenuTransition.INVISIBLE_POPUP);
			analyticsStage.LeaveStage();
		}

	}

	public void DisableSoundEffects(object[] args)
	{
		// Each call flips the current setting, so calling it twice restores the original state.
		OceanRunSoundManager.Instance.SoundEffectEnabled = !OceanRunSoundManager.Instance.SoundEffectEnabled;
	}

	public void MainCharImmortal(object[] args)
	{
		// Toggles as well; each call inverts the main character's debug immortality flag.
		InGameStageOceanRun.Instance.MainCharacter.DebugImmortal = !InGameStageOceanRun.Instance.MainCharacter.DebugImmortal;
	}
}
