/*
 * Pushes the per-clip volume ratios set in the inspector into SystemAudio once audio is enabled.
 * If audio is not ready at Start, Update checks every frame and applies them on the first frame it
 * is.
 */
using UnityEngine;
using System.Collections.Generic;
using Mando;

public class AudioClipVolumeSettings : MonoBehaviour
{
	[System.Serializable]
	class VolumeSettings
	{
		public AudioClip Clip;
		public float VolumeRatio = 1;
	}

	[SerializeField] private List<VolumeSettings> _volumeSettingsList;
	/// <summary>
	/// Set in Start when SystemAudio is not ready yet, and cleared after the deferred Initialize so
	/// the list is applied only once.
	/// </summary>
	private bool _waitSystemAudioInit;

	private void Initialize()
	{
		foreach (VolumeSettings settings in _volumeSettingsList)
		{
			SystemAudio.SetClipVolumeRatio(settings.Clip, settings.VolumeRatio);
		}
	}

	private void Start()
	{
		if(SystemAudio.IsEnable)
		{
			Initialize();
		}
		else
		{
			_waitSystemAudioInit = true;
		}
	}

	private void Update()
	{
		if(_waitSystemAudioInit && SystemAudio.IsEnable)
		{
			Initialize();
			_waitSystemAudioInit = false;
		}
	}
}
