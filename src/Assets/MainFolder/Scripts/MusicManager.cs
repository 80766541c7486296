/*
 * Singleton that plays the loading, menu and in-game music tracks and switches between them with
 * timed volume fades. Each AudioSource is wrapped in a Music whose ratio sets the source volume,
 * multiplied by the global music volume and the per-clip ratio from SystemAudio. Fades are
 * FadeMusicProcess objects keyed by Music and advanced in Update until they finish. The game-flow
 * methods change _currentMusic and start fades; entering the game also schedules a loop track to
 * start when the intro clip's length has elapsed. OnGameStart runs from Start or, if SystemAudio
 * is not ready yet, on the first Update where it is.
 */
using UnityEngine;
using System.Collections.Generic;
using Mando;

public class MusicManager : MonoBehaviour
{
	/// <summary>
	/// Wraps one AudioSource; the volume authored on the source becomes the starting ratio.
	/// </summary>
	private class Music
	{
		private AudioSource _source;
		private float _ratio = 1f;
		


		public Music(AudioSource musicSource)
		{
			_source = musicSource;
			_ratio = _source.volume;
		}

		public AudioSource Source
		{
			get
			{ return _source; }
		}

		public float Ratio
		{
			get
			{ return _ratio; }
			set
			{
				// The value is clamped to 0..1 and applied at once, so setting the ratio
				// immediately changes the source volume.
				_ratio = Mathf.Clamp01(value);
				Update();
			}
		}

		public float Volume
		{
			get
			{ return SystemAudio.GetMusicVolume(); }
		}

		public void Update()
		{
			// Example: a music volume of 0.8, a ratio of 0.5 and a clip ratio of 1 give a source
			// volume of 0.4.
			_source.volume = (Volume * _ratio * SystemAudio.GetClipVolumeRatio(_source.clip));
		}

		public override string ToString()
		{
			return _source.ToString();
		}
	}

	/// <summary>
	/// Moves a Music's ratio linearly from a start value to a target over a duration. It starts the
	/// source if it is not playing and stops it when the ratio reaches 0.
	/// </summary>
	private class FadeMusicProcess
	{
		private Music _music;
		private float _startVolume = 1f;
		private float _aimedVolume;
		private float _duration = 1f;
		private float _timer;
		

		public FadeMusicProcess(Music music, float startVolume, float aimedVolume, float duration)
		{
			_music = music;
			_aimedVolume = aimedVolume;
			_duration = duration;
			_startVolume = startVolume;
			// This constructor snaps the ratio to the start value right away; the other
			// constructor keeps the current ratio as the start.
			_music.Ratio = startVolume;

			_timer = 0;

			if (!_music.Source.isPlaying)
			{
				_music.Source.Play();
			}
		}

		public FadeMusicProcess(Music music, float aimedVolume, float duration)
		{
			_music = music;
			_aimedVolume = aimedVolume;
			_duration = duration;
			_startVolume = _music.Ratio;

			_timer = 0;

			if (!_music.Source.isPlaying)
			{
				_music.Source.Play();
			}
		}

		public bool Update(float deltaTime)
		{
			_timer += deltaTime;
			bool processOver = _timer >= _duration;
			// Example: start 1, target 0 and duration 2, with the timer at 0.5, give a lerp factor
			// of 0.25 and a ratio of 0.75.
			float ratio = Mathf.Clamp01(_timer / _duration);
			_music.Ratio = Mathf.Lerp(_startVolume, _aimedVolume, ratio);
			// Stops the source once the ratio is exactly zero, which happens on the final frame of
			// a fade to 0.
			if (_music.Ratio == 0)
			{
				_music.Source.Stop();
			}
			// Returns true once the timer reaches the duration; UpdateFadeProcess then drops this
			// process.
			return processOver;
		}
	}

	#region Singleton

	private static MusicManager _instance = null;

	#endregion //Singleton

	#region Fade Settings

	[SerializeField] private float _loadingFadeDuration = 2f;
	[SerializeField] private float _loadingToMenuFadeDuration = 0.5f;
	[SerializeField] private float _menuToInGameFadeDuration = 2f;
	[SerializeField] private float _inGameToMenuFadeDuration = 2f;

	[SerializeField] private float _pauseFadeDuration = 1f;
	[SerializeField] private float _pauseMusicVolumeRatio = 0.4f;

	#endregion //Fade Settings

	#region Audio Clips

	[SerializeField] private AudioSource _menuMusicAudioSource;
	[SerializeField] private AudioSource _inGameMusicAudioSource;
	[SerializeField] private AudioSource _inGameMusicLoopAudioSource;
	[SerializeField] private AudioSource _loadingMusicAudioSource;

	#endregion //Audio Clips

	#region Private

	/// <summary>
	/// Holds at most one fade per Music: a new FadeMusic call for the same Music replaces the
	/// running fade.
	/// </summary>
	private Dictionary<Music, FadeMusicProcess> _fadeProcessByMusic = new Dictionary<Music, FadeMusicProcess>();

	private Music _menuMusic;
	private Music _inGameMusic;
	private Music _inGameLoopMusic;
	private Music _loadingMusic;
	private Music _currentMusic;

	/// <summary>
	/// True from scheduling the loop until it is seen playing after the intro has stopped, or until
	/// it is cancelled on menu entry.
	/// </summary>
	private bool _inGameLoopMusicScheduledButNotPlayed;

	/// <summary>
	/// Counts seconds since the loop was scheduled; -1 means the timer is not counting.
	/// </summary>
	private float _soundTimer = -1;
	private bool _waitSystemAudioInit;

	private void FadeMusic(Music music, float startVolume, float aimedVolume, float duration)
	{
		FadeMusicProcess process = new FadeMusicProcess(music, startVolume, aimedVolume, duration);
		_fadeProcessByMusic[music] = process;
	}

	private void UpdateFadeProcess(float deltaTime)
	{
		// Finished keys are collected and removed after the loop, because a Dictionary cannot be
		// modified while it is being enumerated.
		List<Music> musicToRemove = new List<Music>();
		foreach (KeyValuePair<Music, FadeMusicProcess> pair in _fadeProcessByMusic)
		{
			bool processOver = pair.Value.Update(deltaTime);
			if (processOver)
			{
				musicToRemove.Add(pair.Key);
			}
		}

		foreach (Music music in musicToRemove)
		{
			_fadeProcessByMusic.Remove(music);
		}
	}

	private void CrossFadeMusic(Music crossfadeOut, Music crossfadeIn, float duration)
	{
		if (crossfadeOut != null)
		{
			// The fade-out time scales with the current ratio, so the level falls at the same rate
			// as a full fade. Example: a ratio of 0.4 with a duration of 2 fades out in 0.8
			// seconds.
			float fadeOutDuration = duration * crossfadeOut.Ratio;
			FadeMusic(crossfadeOut, crossfadeOut.Ratio, 0, fadeOutDuration);
		}

		if (crossfadeIn != null)
		{
			FadeMusic(crossfadeIn, 0, 1f, duration);
		}
	}

	private bool MusicFading
	{
		get
		{ return _fadeProcessByMusic.Count > 0; }
	}

	#endregion //Private

	#region Properties

	public static MusicManager Instance { get { return _instance; } }

	#endregion //Properties

	#region MonoBehaviour

	private void Awake()
	{
		// The wrappers are built here, so Start and Update can rely on them.
		_instance = this;
		_menuMusic = new Music(_menuMusicAudioSource);
		_inGameMusic = new Music(_inGameMusicAudioSource);
		_inGameLoopMusic = new Music(_inGameMusicLoopAudioSource);
		_loadingMusic = new Music(_loadingMusicAudioSource);
	}

	private void OnDestroy()
	{
		_instance = null;
	}

	private void Start()
	{
		if (SystemAudio.IsEnable)
		{
			OnGameStart();
		}
		else
		{
			_waitSystemAudioInit = true;
		}
	}

	private void Update()
	{
		if (MusicFading)
		{
			UpdateFadeProcess(Time.deltaTime);
		}
		// Volumes are reapplied every frame while audio is enabled, so changes to the global music
		// volume or to clip ratios take effect.
		if (SystemAudio.IsEnable)
		{
			UpdateMusicsVolume();
			CheckInGameMusicLoop();

			if (_waitSystemAudioInit)
			{
				OnGameStart();
				_waitSystemAudioInit = false;
			}
		}
	}

	#endregion //MonoBehaviour
	/*
	 * GAME FLOW
	 * */

	private void ScheduleLoopMusic(float time)
	{
		// PlayScheduled uses the DSP clock, so the loop starts this many seconds from now on the
		// audio timeline.
		double startTime = AudioSettings.dspTime + time;
		// The loop is muted at first; CheckInGameMusicLoop raises it to full ratio one second
		// after scheduling.
		_inGameLoopMusic.Ratio = 0;
		_inGameLoopMusic.Update();
		_soundTimer = 0;
		_inGameLoopMusic.Source.PlayScheduled(startTime);
		_inGameLoopMusicScheduledButNotPlayed = true;
	}
	
    /// <summary>
    /// Ends the loop source's scheduled or current playback at the present DSP time.
    /// </summary>
    private void CancelLoopMusic()
    {
        double time = AudioSettings.dspTime;
        _inGameLoopMusic.Source.SetScheduledEndTime(time);
    }

	private void CheckInGameMusicLoop()
	{
		if (_inGameLoopMusicScheduledButNotPlayed)
		{
			if (_soundTimer >= 0)
			{
				 _soundTimer += Time.deltaTime;
				if (_soundTimer >= 1f)
				{
					_inGameLoopMusic.Ratio = 1;
					_inGameLoopMusic.Update();
					_soundTimer = -1;
				}
			}

			// The loop becomes current once it is playing and the intro has stopped, so later
			// pause and menu fades act on the loop.
			if (_inGameLoopMusic.Source.isPlaying && !_inGameMusic.Source.isPlaying)
			{
				_currentMusic = _inGameLoopMusic;
				_inGameLoopMusicScheduledButNotPlayed = false;
			}
		}
	}
	/// <summary>
	/// Called on menu entry: if the loop is still pending, its source is stopped and the flag
	/// cleared.
	/// </summary>
	private void CheckInGameMusicLoopCancel()
	{
		if (_inGameLoopMusicScheduledButNotPlayed)
		{
			_inGameLoopMusic.Source.Stop();
			_inGameLoopMusicScheduledButNotPlayed = false;
		}
	}

	private void UpdateMusicsVolume()
	{
		// The loading track is not refreshed here; its volume changes only when a fade sets its
		// ratio.
		_menuMusic.Update();
		_inGameMusic.Update();
		_inGameLoopMusic.Update();
	}

	public void OnMenuEnter()
	{
		if (_currentMusic == _menuMusic)
		{
			return;
		}
		// Coming from loading uses the loading-to-menu duration. From any other track, the loading
		// source is stopped outright and the in-game-to-menu duration is used.
		float duration = _loadingToMenuFadeDuration;
		if (_currentMusic != _loadingMusic)
		{
			_loadingMusic.Source.Stop();
			duration = _inGameToMenuFadeDuration;
		}
		CrossFadeMusic(_currentMusic, _menuMusic, duration);
		_currentMusic = _menuMusic;

		CheckInGameMusicLoopCancel();
	}

	public void OnInGameEnter()
	{
		if (_currentMusic == _inGameMusic)
		{
			return;
		}
		CrossFadeMusic(_currentMusic, _inGameMusic, _menuToInGameFadeDuration);
		_currentMusic = _inGameMusic;

		// Requires the in-game source to have a clip, since its length sets the loop's start
		// delay.
		ScheduleLoopMusic(_inGameMusic.Source.clip.length);
	}

	public void OnGameStart()
	{
		// The loading track fades in from 0 up to a ratio of 0.6, not to full.
		FadeMusic(_loadingMusic, 0, 0.6f, _loadingFadeDuration);
		_currentMusic = _loadingMusic;
	}

	public void OnPause()
	{
		// The loading track is faded separately while it is still playing, since it may not be
		// _currentMusic during a crossfade.
		if (_loadingMusic.Source.isPlaying)
		{
			FadeMusic(_loadingMusic, _loadingMusic.Ratio, _pauseMusicVolumeRatio, _pauseFadeDuration);
		}
		// _currentMusic must already be set by OnGameStart or a later transition, otherwise this
		// dereferences null.
		FadeMusic(_currentMusic, _currentMusic.Ratio, _pauseMusicVolumeRatio, _pauseFadeDuration);
	}
	public void OnResume()
	{
		if (_loadingMusic.Source.isPlaying)
		{
			// Resume always returns to full ratio over a fixed 2 seconds, independent of the
			// serialized fade settings.
			FadeMusic(_loadingMusic, _loadingMusic.Ratio, 1f, 2f);
		}
		FadeMusic(_currentMusic, _currentMusic.Ratio, 1f, 2f);
	}

	private float MusicVolume
	{
		get
		{ return Mando.SystemAudio.GetMusicVolume(); }
	}
}
