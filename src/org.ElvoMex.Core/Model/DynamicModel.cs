using System;
using System.Collections.Generic;
using org.ElvoMex.Core.Events;
using org.ElvoMex.Tools;

namespace org.ElvoMex.Core.Model
{
	// Values by key; Set raises Constants.OnChanged(key) with the new value on EventManager.
	public class DynamicModel
	{
		private readonly Dictionary<string, object> _values = new();

		public EventManager EventManager { get; } = new EventManager();

		public bool Has(string key) => _values.ContainsKey(key);

		public T Get<T>(string key, T defaultValue = default)
		{
			if (!_values.TryGetValue(key, out var value)) return defaultValue;
			if (value is T typed) return typed;
			if (value is IConvertible && typeof(T).IsPrimitive) return (T)Convert.ChangeType(value, typeof(T));
			return defaultValue;
		}

		public bool GetBool(string key, bool defaultValue = false) => Get(key, defaultValue);
		public long GetLong(string key, long defaultValue = 0) => Get(key, defaultValue);
		public int GetInt(string key, int defaultValue = 0) => Get(key, defaultValue);
		public string GetString(string key, string defaultValue = null) => Get(key, defaultValue);

		public void Set<T>(string key, T value)
		{
			_values[key] = value;
			EventManager.Invoke(Constants.OnChanged(key), value);
		}

		// Re-raises the change event with the stored value (e.g. after a list was changed in place).
		public void Refresh(string key) => EventManager.Invoke(Constants.OnChanged(key), Get<object>(key));
	}
}
