using System.Collections.Generic;
using org.ElvoMex.Core.FiniteStateMachine;
using org.ElvoMex.Core.Model;
using SolreTec.Common.Internal.Client;

namespace SolreTec.Common
{
	// What the running game is made of; GameMain fills it in Awake.
	public class GameSettings
	{
		public static GameSettings Current { get; set; }

		public DynamicModel Model { get; set; }
		public FSM Fsm { get; set; }
		public IGameClient Client { get; set; }
		// Player FSM by place (from 1).
		public Dictionary<int, FSM> Players { get; } = new Dictionary<int, FSM>();
	}
}
