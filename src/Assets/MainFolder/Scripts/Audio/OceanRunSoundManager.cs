/*
 * Component that exposes its last awakened instance through Instance, which is set to null when
 * any instance is destroyed, and holds a sound effect flag.
 */
using UnityEngine;

public class OceanRunSoundManager : MonoBehaviour
{
	private static OceanRunSoundManager _instance = null;

	public bool SoundEffectEnabled = true;

	public static OceanRunSoundManager Instance { get { return _instance; } }

	private void Awake()
	{
		_instance = this;
	}

	private void OnDestroy()
	{
		_instance = null;
	}
}
