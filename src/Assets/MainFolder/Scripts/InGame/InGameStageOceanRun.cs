/*
 * Component serving its level count and main character, both set as serialized fields, through
 * read-only properties, with the awakened instance reachable through Instance until any instance
 * is destroyed.
 */
using UnityEngine;

public class InGameStageOceanRun : MonoBehaviour
{
	private static InGameStageOceanRun _instance = null;

	[SerializeField] private int _totalNumberOfLevels;
	[SerializeField] private MainCharacter _mainCharacter;

	public static InGameStageOceanRun Instance { get { return _instance; } }

	public int TotalNumberOfLevels { get { return _totalNumberOfLevels; } }

	public MainCharacter MainCharacter { get { return _mainCharacter; } }

	private void Awake()
	{
		_instance = this;
	}

	private void OnDestroy()
	{
		_instance = null;
	}
}
