/*
 * Adds lives to the "lives" value in the current save, reading it with 0 as the default argument;
 * a negative count subtracts.
 */
using UnityEngine;
using Mando;

public class HighLevelGameFlow : MonoBehaviour
{
	public const string AnalyticsAdsDisplayInterstitial = "AdsDisplayInterstitial";

	public static void GiveLives(int lives)
	{
		int currentLives = UserSettingsSystem.CurrentSave.GetStoredValue(EEnvDict.DEFAULT, "lives", 0);
		UserSettingsSystem.CurrentSave.SetStoredValue(EEnvDict.DEFAULT, "lives", currentLives + lives);
	}
}
