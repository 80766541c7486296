// Stand-in for Mando's LiveVariables: the variables that the remote config has pushed.
using System.Collections.Generic;

namespace Mando
{
	public class LiveVariables
	{
		private HashSet<string> _names = new HashSet<string>();

		public void Set(string name)
		{
			_names.Add(name);
		}

		public bool IsVariableExist(string name)
		{
			return _names.Contains(name);
		}
	}
}
