// Stand-in for Samsung's Carnival service, a server: its activities and prizes, in memory.
using System.Collections.Generic;
using System.Linq;

namespace Mando
{
	public class SamsungCarnivalSystem
	{
		public static SamsungCarnivalSystem Instance;

		private List<SamsungCarnivalActivity> _activitiesToComplete;
		private List<SamsungCarnivalPrize> _prizesToDeliver;

		public SamsungCarnivalSystem(string[] activityIds, string[] prizeIds)
		{
			_activitiesToComplete = activityIds.Select(id => new SamsungCarnivalActivity { id = id }).ToList();
			_prizesToDeliver = prizeIds.Select(id => new SamsungCarnivalPrize { id = id }).ToList();
		}

		public bool IsEnabled { get { return true; } }

		public bool IsLoggedIn { get; private set; }

		public void Connect(System.Action<ESamsungCarnivalResult, List<SamsungCarnivalPrize>> callback)
		{
			IsLoggedIn = true;
			callback(ESamsungCarnivalResult.SUCCESS, new List<SamsungCarnivalPrize>(_prizesToDeliver));
		}

		public void MarkPrizesDelivered(List<SamsungCarnivalPrize> prizes, System.Action<ESamsungCarnivalResult> callback)
		{
			_prizesToDeliver.RemoveAll(prizes.Contains);
			callback(ESamsungCarnivalResult.SUCCESS);
		}

		public void GetCurrentCarnivalActivity(System.Action<ESamsungCarnivalResult, SamsungCarnivalActivity> callback)
		{
			if (_activitiesToComplete.Count == 0)
			{
				callback(ESamsungCarnivalResult.ERROR, null);
				return;
			}
			callback(ESamsungCarnivalResult.SUCCESS, _activitiesToComplete[0]);
		}

		public void RequestCurrentCarnivalActivityCompletion(System.Action<ESamsungCarnivalResult> callback)
		{
			_prizesToDeliver.Add(new SamsungCarnivalPrize { id = _activitiesToComplete[0].id });
			_activitiesToComplete.RemoveAt(0);
			callback(ESamsungCarnivalResult.SUCCESS);
		}
	}
}
