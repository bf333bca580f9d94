using System;
using System.Collections.Generic;

namespace org.ElvoMex.Core.FiniteStateMachine
{
	// States by name; Change exits the current state and enters the new one; events go to the current state only.
	public class FSM
	{
		private readonly Dictionary<string, FsmState> _states = new();

		public FsmState Current { get; private set; }

		public string CurrentName => Current?.StateName;

		public void Add(FsmState state)
		{
			state.Parent = this;
			_states[state.StateName] = state;
		}

		public void Change(string stateName)
		{
			if (!_states.TryGetValue(stateName, out var next))
				throw new ArgumentException($"FSM has no state '{stateName}'");
			Current?.RunExit();
			Current = next;
			next.RunEnter();
		}

		public void Update() => Current?.RunUpdate();

		public void Invoke(string name) => Current?.Events.Invoke(name);
		public void Invoke<T>(string name, T a) => Current?.Events.Invoke(name, a);
		public void Invoke<T1, T2>(string name, T1 a, T2 b) => Current?.Events.Invoke(name, a, b);
	}
}
