/*
 * Builds the test scene in code. Load destroys existing objects, resets audio, settings, carnival
 * and shop singletons, then creates objects inactive, adds components and fills their private
 * fields by reflection. Only after everything is wired does it activate the objects, so each Awake
 * sees finished references. Start loads, runs 0.2 s of frames with audio off, then re-enables
 * audio and calls Init on every SystemInitializer. Wait drives PlayerLoop in 0.1 s frames.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Mando;
using UnityEngine;

public static class OceanRunScene
{
	/// <summary>
	/// Holds objects created with active true until the end of Load, which activates them and
	/// clears the list.
	/// </summary>
	private static List<GameObject> _activeAtLoad = new List<GameObject>();

	public static void Load()
	{
		// Copied first, because Destroy removes each object from PlayerLoop.Scene.
		foreach (GameObject gameObject in PlayerLoop.Scene.ToArray())
		{
			UnityEngine.Object.Destroy(gameObject);
		}
		// Audio stays off while the scene is built and the first frames run; Start turns it back
		// on.
		SystemAudio.IsEnable = false;
		SystemAudio.MusicVolume = 0.8f;
		UserSettingsSystem.CurrentSave = new UserSettings();
		string[] activities = new string[] { "appOpenedFor60Seconds", "completeARun", "getOnePuzzlePiece" };
		// Each activity name becomes the build config key "mando.samsungcarnival.activity." plus
		// the name, looked up through PlatformBridge.
		SamsungCarnivalSystem.Instance = new SamsungCarnivalSystem(Array.ConvertAll(activities, name => PlatformBridge.Instance.GetBuildConfigVariable("mando.samsungcarnival.activity." + name)), new string[] { "oceanrun.welcomePrize" });
		// One item instance is shared: it is sold by UnlockEpisode2 and passed as the extra
		// argument of Episode2Boost.
		GameItem episode2 = new GameItem("Episode2Item");
		string[] shopMenu = new string[] { "AppearsInShopMenu" };
		Shop.Instance = new Shop(new List<ShopEntry>
		{
			new ShopEntry("NoAds", new GameItem("NoAdsItem"), false, shopMenu),
			new ShopEntry("LivesPack", new GameItem("LivesPackItem"), true, shopMenu),
			new ShopEntry("Magnet", new GameItem("MagnetItem"), false, new string[] { "AppearsInShopMenu", "AppearsInShopMenuEvenIfOwned" }),
			new ShopEntry("Episode2Boost", new GameItem("Episode2BoostItem"), false, shopMenu, episode2),
			new ShopEntry("UnlockEpisode2", episode2, false, new string[] { "AppearsInEpisodeMenu" })
		});

		Add<LiveVariablesSystem>(Create("LiveVariablesSystem"));
		// Each source holds a clip of the given length in seconds, starts at volume 0 and loops as
		// requested.
		AudioSource loading = Music("LoadingMusic", 30, true);
		AudioSource menu = Music("MenuMusic", 40, true);
		AudioSource inGame = Music("InGameMusic", 5, false);
		AudioSource inGameLoop = Music("InGameMusicLoop", 60, true);
		GameObject music = Create("MusicManager");
		Add<MusicManager>(music, "_loadingMusicAudioSource", loading, "_menuMusicAudioSource", menu, "_inGameMusicAudioSource", inGame, "_inGameMusicLoopAudioSource", inGameLoop);
		// VolumeSettings is non-public, so the list is built as List<VolumeSettings> through
		// MakeGenericType; SetValue on the field needs that exact list type.
		Type settingsType = typeof(AudioClipVolumeSettings).GetNestedType("VolumeSettings", BindingFlags.NonPublic);
		IList settingsList = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(settingsType));
		settingsList.Add(SetFields(Activator.CreateInstance(settingsType), "Clip", menu.clip, "VolumeRatio", 0.5f));
		settingsList.Add(SetFields(Activator.CreateInstance(settingsType), "Clip", inGameLoop.clip, "VolumeRatio", 0.75f));
		Add<AudioClipVolumeSettings>(music, "_volumeSettingsList", settingsList);

		GameObject splashStage = Create("SplashStage");
		Add<MenuStage>(splashStage);
		Add<SplashInterstitialLauncher>(splashStage);
		GameObject shopStage = Create("ShopStage");
		Add<MenuStage>(shopStage);
		// The sprite object is created inactive, so it is not in _activeAtLoad and stays inactive
		// after Load.
		Add<PromoButton>(shopStage, "_promoSpriteShop", Add<UISprite>(Create("PromoSpriteShop", false)));
		// The second PromoButton on the same object also gets its sprite through _promoSpriteShop,
		// plus the episode menu tag and the UnlockEpisode2 entry.
		Add<PromoButton>(shopStage, "_promoSpriteShop", Add<UISprite>(Create("PromoSpriteEpisode", false)), "_shopTag", "AppearsInEpisodeMenu", "_shopEntryName", "UnlockEpisode2");
		Add<SocialMenuButtons>(Create("SocialMenuButtons"), "_amaButton", Create("AmaButton"), "_mandoButton", Create("MandoButton"));

		GameObject mainCharacter = Create("MainCharacter");
		Add<MainCharacter>(mainCharacter);
		// The field takes the first MainCharacter component on the character object.
		Add<InGameStageOceanRun>(Create("InGameStage"), "_totalNumberOfLevels", 6, "_mainCharacter", mainCharacter.GetComponents<MainCharacter>()[0]);
		Add<EpisodeUnlockAppRequests>(Create("EpisodeUnlockAppRequests"));
		Add<HUDPlayStage>(Create("HUDPlayStage"), "_popupFbHelpReward", Create("PopupFbHelpReward", false));
		Add<HUDAnalyticsEventStage>(Create("HUDAnalyticsEventStage"));
		Add<OceanRunSoundManager>(Create("OceanRunSoundManager"));
		GameObject debugConsole = Create("DebugConsole");
		// The three cheat components share one object, so a "DebugConsole.X" command searches all
		// of them.
		Add<DebugConsoleOceanRunCheats>(debugConsole);
		Add<DebugConsoleOceanRunGameCenter>(debugConsole);
		Add<DebugConsoleOceanRunShop>(debugConsole);
		Add<OceanRunCarnival>(Create("OceanRunCarnival"));

		foreach (GameObject gameObject in _activeAtLoad)
		{
			gameObject.SetActive(true);
		}
		_activeAtLoad.Clear();
	}

	public static void Start()
	{
		Load();
		// 0.2 s gives two 0.1 s frames.
		Wait(0.2f);
		SystemAudio.IsEnable = true;
		foreach (GameObject gameObject in PlayerLoop.Scene.ToArray())
		{
			foreach (SystemInitializer initializer in gameObject.GetComponents<SystemInitializer>())
			{
				initializer.Init(() => MandoDebug.Log("[OceanRunScene] " + initializer.Name + " initialized"));
			}
		}
	}

	public static void Wait(float seconds)
	{
		// The frame count is seconds / 0.1 rounded: 0.2 gives 2 frames, 0.04 gives none.
		for (int frame = 0; frame < Math.Round(seconds / 0.1f); frame++)
		{
			PlayerLoop.Frame(0.1f);
		}
	}

	/// <summary>
	/// Objects start inactive so that AddComponent does not send Awake before SetFields has filled
	/// the fields.
	/// </summary>
	private static GameObject Create(string name, bool active = true)
	{
		GameObject gameObject = new GameObject(name);
		gameObject.SetActive(false);
		if (active)
		{
			_activeAtLoad.Add(gameObject);
		}
		return gameObject;
	}

	private static T Add<T>(GameObject gameObject, params object[] fieldsAndValues) where T : Component, new()
	{
		return (T)SetFields(gameObject.AddComponent<T>(), fieldsAndValues);
	}

	private static object SetFields(object target, params object[] fieldsAndValues)
	{
		// The arguments alternate name and value; an odd count or an unknown field name throws.
		for (int i = 0; i < fieldsAndValues.Length; i += 2)
		{
			target.GetType().GetField((string)fieldsAndValues[i], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, fieldsAndValues[i + 1]);
		}
		return target;
	}

	/// <summary>
	/// Creates an active-at-load object holding an AudioSource with a silent clip.
	/// </summary>
	private static AudioSource Music(string name, float length, bool loop)
	{
		AudioSource source = Add<AudioSource>(Create(name));
		source.clip = new AudioClip(length);
		source.loop = loop;
		source.volume = 0;
		return source;
	}
}
