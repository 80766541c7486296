// Stand-in for Mando's SystemInitializer: a system that the start-up initializes.
using UnityEngine;

namespace Mando
{
	public abstract class SystemInitializer : MonoBehaviour
	{
		public abstract string Name { get; }

		protected abstract void OnInit(System.Action finishCallback);

		public void Init(System.Action finishCallback)
		{
			OnInit(finishCallback);
		}
	}
}
