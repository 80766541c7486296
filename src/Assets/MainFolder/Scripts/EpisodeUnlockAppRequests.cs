/*
 * Component with an Instance set in Awake and nulled in OnDestroy, holding the sender ids of
 * received requests.
 */
using UnityEngine;
using System.Collections.Generic;
using Mando;

public class EpisodeUnlockAppRequests : MonoBehaviour
{
	private static EpisodeUnlockAppRequests _instance = null;

	private List<string> _receivedRequestSenderIds = new List<string>();

	public static EpisodeUnlockAppRequests Instance { get { return _instance; } }

	private void Awake()
	{
		_instance = this;
	}

	private void OnDestroy()
	{
		_instance = null;
	}

	public void FillRequestForDebug()
	{
		// Clearing first means repeated calls leave exactly the three debug ids, with no
		// duplicates.
		_receivedRequestSenderIds.Clear();
		_receivedRequestSenderIds.AddRange(new string[] { "100000001", "100000002", "100000003" });
		MandoDebug.Log("[EpisodeUnlockAppRequests] FillRequestForDebug : requests from " + string.Join(", ", _receivedRequestSenderIds.ToArray()));
	}
}
