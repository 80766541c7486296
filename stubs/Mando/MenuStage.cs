// Stand-in for Mando's MenuStage: a menu screen that is entered and left.
using UnityEngine;

namespace Mando
{
	public class MenuStage : MonoBehaviour
	{
		public bool Active { get; private set; }

		public void EnterStage()
		{
			ChangeStage(true);
		}

		public void LeaveStage()
		{
			ChangeStage(false);
		}

		private void ChangeStage(bool active)
		{
			Active = active;
			MenuTransitionManager.Instance.PlayTransition(gameObject.name);
			foreach (MenuStageComponent component in gameObject.GetComponents<MenuStageComponent>())
			{
				if (active)
				{
					component.OnEnterStage();
				}
				else
				{
					component.OnLeaveStage();
				}
			}
		}
	}
}
