/*
 * Shows an interstitial ad on the first stage entry only, and only if the "NoAdsItem" game item
 * exists and is not owned; later entries never show one.
 */
using UnityEngine;
using Mando;

public class SplashInterstitialLauncher : MenuStageComponent
{
	private bool _firstEnterStage = true;
	
	public override void OnEnterStage()
	{
		GameItem noAdsGameItem = Shop.Instance.GetGameItem("NoAdsItem");
		if (_firstEnterStage && noAdsGameItem != null && !noAdsGameItem.IsOwned)
		{
			Ads.Instance.ShowInterstitial(string.Empty, HighLevelGameFlow.AnalyticsAdsDisplayInterstitial);
		}
		_firstEnterStage = false;
	}
}
