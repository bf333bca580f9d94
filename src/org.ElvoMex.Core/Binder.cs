/*
 * Each AutoBind records a closure that unbinds the same handler from the same EventManager it was
 * bound to, so a later change of GameModel.Current does not redirect the unbinding. UnbindAll runs
 * these closures on destroy and empties the list.
 */
using System;
using System.Collections.Generic;
using org.ElvoMex.Core.Model;

namespace org.ElvoMex.Core
{
	// Component bound to the running game's model: BindOnStart runs in Start, AutoBind handlers are unbound on destroy.
	public class Binder : MonoBehaviourTool
	{
		private readonly List<Action> _unbinds = new();

		/// <summary>
		/// Read from the static current model on every access.
		/// </summary>
		public DynamicModel Model => GameModel.Current;

		public Binder()
		{
			AddStart(BindOnStart);
			AddDestroy(UnbindAll);
		}

		protected virtual void BindOnStart()
		{
		}

		protected void AutoBind(string eventName, Action handler)
		{
			var events = Model.EventManager;
			events.Bind(eventName, handler);
			_unbinds.Add(() => events.UnBind(eventName, handler));
		}

		protected void AutoBind<T>(string eventName, Action<T> handler)
		{
			var events = Model.EventManager;
			events.Bind(eventName, handler);
			_unbinds.Add(() => events.UnBind(eventName, handler));
		}

		private void UnbindAll()
		{
			foreach (var unbind in _unbinds) unbind();
			_unbinds.Clear();
		}
	}
}
