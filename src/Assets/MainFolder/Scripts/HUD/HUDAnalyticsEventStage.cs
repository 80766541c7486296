/*
 * Menu stage with an Instance set in Awake and nulled in OnDestroy, plus a CurrentFilter that
 * defaults to ALL, the enum's first value.
 */
using UnityEngine;
using Mando;

public class HUDAnalyticsEventStage : MenuStage
{
	public enum EEventFilter
	{
		ALL,
		PROGRESS
	}

	private static HUDAnalyticsEventStage _instance = null;

	public EEventFilter CurrentFilter { get; set; }

	public static HUDAnalyticsEventStage Instance { get { return _instance; } }

	private void Awake()
	{
		_instance = this;
	}

	private void OnDestroy()
	{
		_instance = null;
	}
}
