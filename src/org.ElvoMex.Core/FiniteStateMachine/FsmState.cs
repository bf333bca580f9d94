/*
 * Collects enter, exit and update actions in registration order. FSM.Change calls RunExit and
 * RunEnter, and FSM.Update calls RunUpdate. Each run works on a copy of its list, so an action
 * added during a run first executes on the next run.
 */
using System;
using System.Collections.Generic;
using org.ElvoMex.Core.Events;

namespace org.ElvoMex.Core.FiniteStateMachine
{
	// A named state of an FSM: enter/exit/update actions and events that reach it while it is the current state.
	public abstract class FsmState
	{
		private readonly List<Action> _enter = new();
		private readonly List<Action> _exit = new();
		private readonly List<Action> _update = new();

		/// <summary>
		/// Defaults to the class name; FSM.Add keys states by this name, so a later state with the
		/// same name replaces the earlier one.
		/// </summary>
		public virtual string StateName => GetType().Name;

		public FSM Parent { get; internal set; }

		internal EventManager Events { get; } = new EventManager();

		protected void AddEnter(Action action) => _enter.Add(action);
		protected void AddExit(Action action) => _exit.Add(action);
		protected void AddUpdate(Action action) => _update.Add(action);

		protected void Bind(string name, Action handler) => Events.Bind(name, handler);
		protected void Bind<T1, T2>(string name, Action<T1, T2> handler) => Events.Bind(name, handler);

		internal void RunEnter() => Run(_enter);
		internal void RunExit() => Run(_exit);
		internal void RunUpdate() => Run(_update);

		private static void Run(List<Action> actions)
		{
			foreach (var action in actions.ToArray()) action();
		}
	}
}
