using org.ElvoMex.Core.FiniteStateMachine;
using org.ElvoMex.Core.Model;

namespace SolreTec.Common.SingleGames
{
	// Main FSM "Init": asks for the game info once, then changes to "Ready" as soon as CheckGameReady().
	public abstract class SInit : FsmState
	{
		protected DynamicModel Model { get; }

		public bool InfoRequested { get; set; }
		public bool InfoApplied { get; set; }

		public override string StateName => "Init";

		protected SInit(DynamicModel model)
		{
			Model = model;
			AddEnter(() => InfoRequested = InfoApplied = false);
			AddUpdate(UpdateThis);
		}

		public abstract void RequestGameInfo();

		public virtual bool CheckGameReady() => InfoApplied;

		private void UpdateThis()
		{
			if (!InfoRequested)
			{
				InfoRequested = true;
				RequestGameInfo();
			}
			if (CheckGameReady())
				Parent.Change("Ready");
		}
	}
}
