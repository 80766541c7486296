/*
 * Connects to the carnival service during system initialization. Each prize it returns is turned
 * into five lives, then the prizes are reported as delivered, retrying until the server accepts.
 * It also reports finished activities: the app-open timer in Update and the static CompleteARun
 * and GetOnePuzzlePiece read an activity id from build config. If that id matches the server's
 * current activity, they request its completion, again retrying on failure. _attemptingConnection
 * stays true from a connect call until that result sequence ends.
 */
using UnityEngine;
using System.Collections.Generic;
using Mando;

public class OceanRunCarnival : SystemInitializer
{
	/// <summary>
	/// Seconds the app must stay open for the app-open activity. On resume the timer is reset only
	/// after it has passed this value, so the activity can fire again.
	/// </summary>
	static readonly float _appOpenTimeRequirement = 60;

	bool _attemptingConnection = false;
	bool _checkingCurrentActivity = false;

	float _time;

	public override string Name
	{
		get { return "OceanRunCarnival"; }
	}

	protected override void OnInit(System.Action finishCallback)
	{
		// finishCallback runs only when a connect result arrives; if Connect returns early, it is
		// never invoked.
		MandoDebug.Log("[OceanRunCarnival] OnInit");
		Connect(finishCallback);
	}

	void OnApplicationPause(bool pauseStatus)
	{
		if (!pauseStatus)
		{
			MandoDebug.Log("[OceanRunCarnival] OnApplicationResume");
			if (_time > _appOpenTimeRequirement)
			{
				_time = 0;
			}
		}
	}

	void Connect(System.Action callback)
	{
		if (!SamsungCarnivalSystem.Instance.IsEnabled || _attemptingConnection)
		{
			MandoDebug.LogWarning("[OceanRunCarnival] Already attempting connection.");
			return;
		}

		// Being already logged in only logs a warning; the connection attempt still goes ahead.
		if (SamsungCarnivalSystem.Instance.IsLoggedIn)
		{
			MandoDebug.LogWarning("[OceanRunCarnival] Connect should not be connected right now...");			
		}

		_attemptingConnection = true;
		// The init callback runs after ConnectCallback returns, whatever the result; prize
		// delivery may still be pending at that point.
		SamsungCarnivalSystem.Instance.Connect((ESamsungCarnivalResult result, List<SamsungCarnivalPrize> prizes) => { ConnectCallback(result, prizes); callback(); });
	}
	
	/// <summary>
	/// This overload runs only when the service is enabled and logged in, and it does not check
	/// _attemptingConnection.
	/// </summary>
	void Connect()
	{
		if (!SamsungCarnivalSystem.Instance.IsEnabled || !SamsungCarnivalSystem.Instance.IsLoggedIn)
		{
			MandoDebug.LogError("[OceanRunCarnival] Connect : Not connected!");
			return;
		}

		_attemptingConnection = true;
		SamsungCarnivalSystem.Instance.Connect(ConnectCallback);
	}

	void ConnectCallback(ESamsungCarnivalResult result, List<SamsungCarnivalPrize> prizes)
	{
		if (result != ESamsungCarnivalResult.SUCCESS)
		{
			MandoDebug.LogError("[OceanRunCarnival] ConnectCallback returned an error");
			_attemptingConnection = false;
			return;
		}

		// With no prizes, the attempt ends here and the current activity is requested with an
		// empty handler.
		if (prizes == null || prizes.Count == 0)
		{
			_attemptingConnection = false;

			SamsungCarnivalSystem.Instance.GetCurrentCarnivalActivity(delegate (ESamsungCarnivalResult res, SamsungCarnivalActivity currentActivity) { });

			return;
		}

		MandoDebug.Log("[OceanRunCarnival] Giving prizes!");
		foreach (SamsungCarnivalPrize prize in prizes)
		{
			// Each prize gives five lives regardless of its id, and the save is written after each
			// one. Example: three prizes give 15 lives.
			GivePrize(prize.id);
		}

		// _attemptingConnection stays true until DeliverPrizesCallback sees a success.
		MarkPrizesDelivered(prizes);
	}

	void GivePrize(string id)
	{
		MandoDebug.Log("[OceanRunCarnival] Giving 5 lives.");
		HighLevelGameFlow.GiveLives(5);
		UserSettingsSystem.Instance.Save();
	}
	
	void MarkPrizesDelivered(List<SamsungCarnivalPrize> prizes)
	{
		SamsungCarnivalSystem.Instance.MarkPrizesDelivered(prizes, (ESamsungCarnivalResult result) => { DeliverPrizesCallback(result, prizes); });
	}
	
	void DeliverPrizesCallback(ESamsungCarnivalResult result, List<SamsungCarnivalPrize> prizes)
	{
		if (result != ESamsungCarnivalResult.SUCCESS)
		{
			MandoDebug.LogError("[OceanRunCarnival] Unable to mark the prizes as delivered on the server! Attempting again.");
			// Retries right away with the same list; _attemptingConnection stays true until the
			// server reports success.
			MarkPrizesDelivered(prizes); // try again
		}
		else
		{
			MandoDebug.Log("[OceanRunCarnival] Prizes marked as delivered on the server!");
			_attemptingConnection = false;
		}
	}

	void Update()
	{
		// Captured before deltaTime is added, so the activity fires only on the frame the timer
		// crosses 60. Example: 59.99 plus 0.02 fires once, and later frames do not.
		bool appOpenRequirements = _time < _appOpenTimeRequirement;
		_time += Time.deltaTime;

		if (appOpenRequirements && _time >= _appOpenTimeRequirement)
		{
			ActivityFinished(PlatformBridge.Instance.GetBuildConfigVariable("mando.samsungcarnival.activity.appOpenedFor60Seconds"));
		}
	}

	public static void CompleteARun()
	{
		ActivityFinished(PlatformBridge.Instance.GetBuildConfigVariable("mando.samsungcarnival.activity.completeARun"));
	}

	public static void GetOnePuzzlePiece()
	{
		ActivityFinished(PlatformBridge.Instance.GetBuildConfigVariable("mando.samsungcarnival.activity.getOnePuzzlePiece"));
	}

	/// <summary>
	/// Does nothing unless the service is enabled and logged in. Completion is requested only if
	/// finishedActivity equals the id of the server's current activity.
	/// </summary>
	static void ActivityFinished(string finishedActivity)
	{
		if (!SamsungCarnivalSystem.Instance.IsEnabled || !SamsungCarnivalSystem.Instance.IsLoggedIn)
		{
			return;
		}

		SamsungCarnivalSystem.Instance.GetCurrentCarnivalActivity(delegate (ESamsungCarnivalResult res, SamsungCarnivalActivity currentActivity) { CurrentActivityCallback(finishedActivity, res, currentActivity); });
	}

	static void CurrentActivityCallback(string finishedActivity, ESamsungCarnivalResult result, SamsungCarnivalActivity activity)
	{
		if (result != ESamsungCarnivalResult.SUCCESS)
		{
			MandoDebug.LogError("[OceanRunCarnival] GetCurrentCarnivalActivity returned an error.");
			return;
		}

		if (finishedActivity == activity.id)
		{
			MandoDebug.Log("[OceanRunCarnival] Finished current activity " + finishedActivity);
			SamsungCarnivalSystem.Instance.RequestCurrentCarnivalActivityCompletion(FinishCurrentActivityCallback);
		}
	}

	static void FinishCurrentActivityCallback(ESamsungCarnivalResult result)
	{
		if (result != ESamsungCarnivalResult.SUCCESS)
		{
			MandoDebug.LogError("[OceanRunCarnival] Unable to mark the current Activity as completed on the server! Attempting again.");
			// Retries right away with the same callback until the server accepts.
			SamsungCarnivalSystem.Instance.RequestCurrentCarnivalActivityCompletion(FinishCurrentActivityCallback); // try again.
		}
		else
		{
			// After success, the current activity is requested again with an empty handler.
			SamsungCarnivalSystem.Instance.GetCurrentCarnivalActivity(delegate (ESamsungCarnivalResult res, SamsungCarnivalActivity currentActivity) { });
		}
	}
}
