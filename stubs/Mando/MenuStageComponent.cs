// Stand-in for Mando's MenuStageComponent: a part of a menu stage.
using UnityEngine;

namespace Mando
{
	public class MenuStageComponent : MonoBehaviour
	{
		public virtual void OnEnterStage()
		{
		}

		public virtual void OnLeaveStage()
		{
		}
	}
}
