// Stand-in for Mando's LiveVariablesSystem: the remote config, pushed from the console.
using UnityEngine;

namespace Mando
{
	public class LiveVariablesSystem : MonoBehaviour
	{
		private static LiveVariablesSystem _instance = null;

		public readonly LiveVariables LiveVariables = new LiveVariables();

		public event System.Action OnLiveVariablesUpdated;

		public static LiveVariablesSystem Instance { get { return _instance; } }

		private void Awake()
		{
			_instance = this;
		}

		private void OnDestroy()
		{
			_instance = null;
		}

		public void ReceiveUpdate(object[] names)
		{
			foreach (object name in names)
			{
				LiveVariables.Set(name.ToString());
			}
			if (OnLiveVariablesUpdated != null)
			{
				OnLiveVariablesUpdated();
			}
		}
	}
}
