using System.Collections.Generic;

namespace org.ElvoMex.Core.Model
{
	public class GameModel : DynamicModel
	{
		// The running game's model (set by the game's GameMain); Binder.Model reads it.
		public static DynamicModel Current { get; set; }

		public GameModel(Dictionary<string, object> values)
		{
			foreach (var pair in values) Set(pair.Key, pair.Value);
		}
	}
}
