using System.IO;
using Mando;
using UnityEngine;
using Xunit;

public class CarnivalTests
{
	private static int PrizesWaiting()
	{
		int count = -1;
		SamsungCarnivalSystem.Instance.Connect((result, prizes) => count = prizes.Count);
		return count;
	}

	[Fact]
	public void StartGivesLivesForTheWaitingPrizeSavesAndMarksItDelivered()
	{
		File.Delete(UserSettingsSystem.SavePath);
		string output = TestScene.Start();
		Assert.Equal(5, UserSettingsSystem.CurrentSave.GetStoredValue(EEnvDict.DEFAULT, "lives", 0));
		Assert.Equal("DEFAULT.lives=5", File.ReadAllText(UserSettingsSystem.SavePath));
		Assert.Contains("[OceanRunScene] OceanRunCarnival initialized", output);
		Assert.Equal(0, PrizesWaiting());
	}

	[Fact]
	public void ActivitiesCompleteOnlyWhenCurrentAndTheClockRestartsOnResume()
	{
		TestScene.Start();
		Assert.Equal(string.Empty, TestScene.Run("GetOnePuzzlePiece"));
		Assert.Contains("Finished current activity oceanrun.appOpenedFor60Seconds", TestScene.Run("wait 61"));
		Assert.Contains("Finished current activity oceanrun.completeARun", TestScene.Run("CompleteARun"));
		Assert.Contains("Finished current activity oceanrun.getOnePuzzlePiece", TestScene.Run("GetOnePuzzlePiece"));
		Assert.Equal(3, PrizesWaiting());
		PlayerLoop.SendApplicationPause(false);
		Assert.Contains("GetCurrentCarnivalActivity returned an error", TestScene.Run("wait 61"));
	}
}
