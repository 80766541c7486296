using UnityEngine;
using Mando;

public class HighLevelGameFlow : MonoBehaviour
{
	public const string AnalyticsAdsDisplayInterstitial = "AdsDisplayInterstitial";
}
