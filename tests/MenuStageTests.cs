using Mando;
using Xunit;

public class MenuStageTests
{
	[Fact]
	public void PromoSpritesShowForAPromotedTaggedEntryAndForTheButtonsOwnEntry()
	{
		TestScene.Start();
		TestScene.Run("ShopStage.EnterStage", "ReceiveUpdate Promo.NoAds");
		Assert.True(TestScene.Find("PromoSpriteShop").activeSelf);
		Assert.False(TestScene.Find("PromoSpriteEpisode").activeSelf);
		TestScene.Run("ReceiveUpdate Promo.UnlockEpisode2");
		Assert.True(TestScene.Find("PromoSpriteEpisode").activeSelf);
	}

	[Fact]
	public void PromoSpriteSkipsOwnedAndUnsatisfiedEntriesAndIgnoresUpdatesOnceLeft()
	{
		TestScene.Start();
		Shop.Instance.GetGameItem("NoAdsItem").IsOwned = true;
		Shop.Instance.GetGameItem("MagnetItem").IsOwned = true;
		TestScene.Run("ShopStage.EnterStage", "ReceiveUpdate Promo.NoAds Promo.Episode2Boost");
		Assert.False(TestScene.Find("PromoSpriteShop").activeSelf);
		TestScene.Run("ShopStage.LeaveStage", "ReceiveUpdate Promo.Magnet");
		Assert.False(TestScene.Find("PromoSpriteShop").activeSelf);
		TestScene.Run("ShopStage.EnterStage");
		Assert.True(TestScene.Find("PromoSpriteShop").activeSelf);
	}

	[Theory]
	[InlineData(false, 1)]
	[InlineData(true, 0)]
	public void SplashShowsOneInterstitialUnlessNoAdsIsOwned(bool noAdsOwned, int interstitials)
	{
		TestScene.Start();
		Shop.Instance.GetGameItem("NoAdsItem").IsOwned = noAdsOwned;
		string output = TestScene.Run("SplashStage.EnterStage", "SplashStage.EnterStage");
		Assert.Equal(interstitials, output.Split("[Ads] ShowInterstitial").Length - 1);
	}

	[Theory]
	[InlineData(false, 0.4f, 0.2f)]
	[InlineData(true, 0f, 0f)]
	public void SocialButtonsMoveUpOnlyWhenFacebookIsDisabled(bool facebookEnabled, float amaY, float mandoY)
	{
		FacebookSystem.Instance.IsEnabled = facebookEnabled;
		try
		{
			OceanRunScene.Load();
		}
		finally
		{
			FacebookSystem.Instance.IsEnabled = false;
		}
		Assert.Equal(amaY, TestScene.Find("AmaButton").transform.position.y);
		Assert.Equal(mandoY, TestScene.Find("MandoButton").transform.position.y);
	}
}
