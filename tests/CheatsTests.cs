using System.Linq;
using Mando;
using Xunit;

public class CheatsTests
{
	[Fact]
	public void SetProgressionFillsTheLevelsBeforeAtAndAfterTheEpisode()
	{
		TestScene.Start();
		TestScene.Run("SetProgression 2 3");
		int[] pieces = Enumerable.Range(0, 8).Select(level => UserSettingsSystem.CurrentSave.GetStoredValue(EEnvDict.DEFAULT, "level" + level + "NumberOfPiecesCollected", -1)).ToArray();
		Assert.Equal(new int[] { 4, 4, 3, 0, 0, 0, 0, -1 }, pieces);
	}

	[Fact]
	public void SetProgressionWithAnArgThatIsNotANumberStoresNothing()
	{
		TestScene.Start();
		Assert.Equal("Error: [DebugConsoleCheats] unable to parse args[0] : x", TestScene.Run("SetProgression x 2").Trim());
	}

	[Fact]
	public void UnLockEpisodeFbRequestsAndRewardsStoreFillAndOpen()
	{
		TestScene.Start();
		string output = TestScene.Run("UnLockEpisode 3", "TestFbRequestForHelp", "TestRewards");
		Assert.Contains("[UserSettings] episode3UnlockedType = InApp", output);
		Assert.Contains("FillRequestForDebug : requests from 100000001, 100000002, 100000003", output);
		Assert.Contains("OpenPopupFbHelpReward : 100000001, 100000002, 100000003", output);
		Assert.True(TestScene.Find("PopupFbHelpReward").activeSelf);
	}

	[Fact]
	public void AnalyticsTogglesOpenSwitchAndCloseTheHud()
	{
		TestScene.Start();
		HUDAnalyticsEventStage stage = HUDAnalyticsEventStage.Instance;
		Assert.Contains("HUDAnalyticsEventStage : INVISIBLE_POPUP", TestScene.Run("ToggleAnalyticsEvents"));
		Assert.True(stage.Active);
		TestScene.Run("ToggleAnalyticsProgressEvents");
		Assert.True(stage.Active);
		Assert.Equal(HUDAnalyticsEventStage.EEventFilter.PROGRESS, stage.CurrentFilter);
		Assert.Contains("HUDAnalyticsEventStage : INVISIBLE_POPUP", TestScene.Run("ToggleAnalyticsProgressEvents"));
		Assert.False(stage.Active);
		TestScene.Run("ToggleAnalyticsEvents", "HideAnalyticsEvents");
		Assert.False(stage.Active);
	}

	[Fact]
	public void SoundEffectsAndImmortalityToggle()
	{
		TestScene.Start();
		TestScene.Run("DisableSoundEffects", "MainCharImmortal");
		Assert.False(OceanRunSoundManager.Instance.SoundEffectEnabled);
		Assert.True(InGameStageOceanRun.Instance.MainCharacter.DebugImmortal);
		TestScene.Run("DisableSoundEffects", "MainCharImmortal");
		Assert.True(OceanRunSoundManager.Instance.SoundEffectEnabled);
		Assert.False(InGameStageOceanRun.Instance.MainCharacter.DebugImmortal);
	}
}
