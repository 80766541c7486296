// Stand-in for Mando's ad service: logs the interstitial that it would show.
namespace Mando
{
	public class Ads
	{
		public static readonly Ads Instance = new Ads();

		public void ShowInterstitial(string placement, string analyticsEvent)
		{
			MandoDebug.Log("[Ads] ShowInterstitial placement '" + placement + "', analytics event " + analyticsEvent);
		}
	}
}
