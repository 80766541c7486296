using Mando;
using UnityEngine;
using Xunit;

public class MusicTests
{
	private static AudioSource Source(string name)
	{
		return TestScene.Find(name).GetComponents<AudioSource>()[0];
	}

	[Fact]
	public void ClipRatioIsRegisteredAtStartWhenAudioIsAlreadyEnabled()
	{
		OceanRunScene.Load();
		SystemAudio.IsEnable = true;
		PlayerLoop.Frame(0.1f);
		Assert.Equal(0.5f, SystemAudio.GetClipVolumeRatio(Source("MenuMusic").clip));
	}

	[Fact]
	public void MusicGoesFromLoadingToMenuToInGameLoopAndFadesOnPause()
	{
		TestScene.Start();
		TestScene.Run("wait 3");
		Assert.Equal(0.8f * 0.6f, Source("LoadingMusic").volume, 4);
		TestScene.Run("OnMenuEnter", "wait 1");
		Assert.Equal(0.8f * 0.5f, Source("MenuMusic").volume, 4);
		Assert.False(Source("LoadingMusic").isPlaying);
		TestScene.Run("OnInGameEnter", "wait 6");
		Assert.True(Source("InGameMusicLoop").isPlaying);
		Assert.False(Source("InGameMusic").isPlaying);
		TestScene.Run("OnPause", "wait 1");
		Assert.Equal(0.8f * 0.4f * 0.75f, Source("InGameMusicLoop").volume, 4);
		TestScene.Run("OnResume", "wait 2");
		Assert.Equal(0.8f * 0.75f, Source("InGameMusicLoop").volume, 4);
		Assert.False(Source("LoadingMusic").isPlaying);
	}
}
