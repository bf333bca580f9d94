/*
 * Keeps a list of delegates in binding order for each event name. Bind and UnBind add or remove
 * one entry. Invoke boxes its arguments and hands them to Raise, which chooses each handler's call
 * path by its delegate type.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace org.ElvoMex.Core.Events
{
	// Named events with 0..5 typed arguments. Invoke runs the parameterless handlers of the name and the handlers
	// whose arity matches and whose parameter types accept the values.
	public class EventManager
	{
		/// <summary>
		/// A list stays in the dictionary after Remove empties it; Raise treats an empty list like
		/// a missing name.
		/// </summary>
		private readonly Dictionary<string, List<Delegate>> _handlers = new();

		public void Bind(string name, Action handler) => Add(name, handler);
		public void Bind<T>(string name, Action<T> handler) => Add(name, handler);
		public void Bind<T1, T2>(string name, Action<T1, T2> handler) => Add(name, handler);
		public void Bind<T1, T2, T3>(string name, Action<T1, T2, T3> handler) => Add(name, handler);
		public void Bind<T1, T2, T3, T4>(string name, Action<T1, T2, T3, T4> handler) => Add(name, handler);
		public void Bind<T1, T2, T3, T4, T5>(string name, Action<T1, T2, T3, T4, T5> handler) => Add(name, handler);

		public void UnBind(string name, Action handler) => Remove(name, handler);
		public void UnBind<T>(string name, Action<T> handler) => Remove(name, handler);
		public void UnBind<T1, T2>(string name, Action<T1, T2> handler) => Remove(name, handler);
		public void UnBind<T1, T2, T3>(string name, Action<T1, T2, T3> handler) => Remove(name, handler);
		public void UnBind<T1, T2, T3, T4>(string name, Action<T1, T2, T3, T4> handler) => Remove(name, handler);
		public void UnBind<T1, T2, T3, T4, T5>(string name, Action<T1, T2, T3, T4, T5> handler) => Remove(name, handler);

		public void Invoke(string name) => Raise(name);
		public void Invoke<T>(string name, T a) => Raise(name, a);
		public void Invoke<T1, T2>(string name, T1 a, T2 b) => Raise(name, a, b);
		public void Invoke<T1, T2, T3>(string name, T1 a, T2 b, T3 c) => Raise(name, a, b, c);
		public void Invoke<T1, T2, T3, T4>(string name, T1 a, T2 b, T3 c, T4 d) => Raise(name, a, b, c, d);
		public void Invoke<T1, T2, T3, T4, T5>(string name, T1 a, T2 b, T3 c, T4 d, T5 e) => Raise(name, a, b, c, d, e);

		private void Add(string name, Delegate handler)
		{
			// A null handler is ignored; the same handler bound twice is stored twice and runs
			// twice per Invoke.
			if (handler == null) return;
			if (!_handlers.TryGetValue(name, out var list)) _handlers[name] = list = new List<Delegate>();
			list.Add(handler);
		}

		private void Remove(string name, Delegate handler)
		{
			// List.Remove drops only the first equal delegate, so a handler bound twice needs two
			// UnBind calls.
			if (_handlers.TryGetValue(name, out var list)) list.Remove(handler);
		}

		private void Raise(string name, params object[] args)
		{
			if (!_handlers.TryGetValue(name, out var list) || list.Count == 0) return;
			// Iterating a copy lets handlers bind or unbind during the call; such changes take
			// effect from the next Invoke.
			foreach (var handler in list.ToArray())
			{
				// A parameterless Action runs whatever arguments are passed, so Invoke(name, x)
				// also reaches handlers bound with no parameters.
				if (handler is Action action) action();
				else if (Accepts(handler.GetType().GetMethod("Invoke").GetParameters(), args)) Call(handler, args);
			}
		}

		private static bool Accepts(ParameterInfo[] parameters, object[] args)
		{
			if (parameters.Length != args.Length) return false;
			for (var i = 0; i < args.Length; i++)
			{
				var type = parameters[i].ParameterType;
				// A null argument fits only reference and Nullable parameters; for example, null
				// skips a handler taking int but calls one taking int?.
				if (args[i] == null ? type.IsValueType && Nullable.GetUnderlyingType(type) == null : !type.IsInstanceOfType(args[i]))
					return false;
			}
			return true;
		}

		private static void Call(Delegate handler, object[] args)
		{
			try
			{
				handler.DynamicInvoke(args);
			}
			catch (TargetInvocationException e) when (e.InnerException != null)
			{
				// Rethrows the handler's own exception with its original stack instead of the
				// reflection wrapper.
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}
	}
}
