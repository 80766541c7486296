// Stand-in for Mando's MenuTransitionManager: logs the transitions, draws none.
namespace Mando
{
	public class MenuTransitionManager
	{
		public enum EMenuTransition
		{
			DEFAULT,
			INVISIBLE_POPUP
		}

		public static readonly MenuTransitionManager Instance = new MenuTransitionManager();

		private EMenuTransition _transition;

		public void SetTransition(EMenuTransition transition)
		{
			_transition = transition;
		}

		public void PlayTransition(string stageName)
		{
			MandoDebug.Log("[MenuTransitionManager] " + stageName + " : " + _transition);
			_transition = EMenuTransition.DEFAULT;
		}
	}
}
