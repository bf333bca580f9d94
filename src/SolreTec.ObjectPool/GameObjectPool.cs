using System.Collections.Generic;
using UnityEngine;

namespace SolreTec.ObjectPool
{
	// Pool of inactive clones of a prefab under a parent: Rent activates one (cloning when empty), Return deactivates it.
	public class GameObjectPool<T> where T : Component
	{
		private readonly T _prefab;
		private readonly Transform _parent;
		private readonly Stack<T> _free = new();

		public GameObjectPool(T prefab, Transform parent)
		{
			_prefab = prefab;
			_parent = parent;
		}

		// Preloads `count` inactive instances now (Unity spreads this over frames, `perFrame` a frame; the stand-in needs not).
		public void PreloadAsync(int count, int perFrame)
		{
			while (_free.Count < count) _free.Push(Create());
		}

		public T Rent()
		{
			var item = _free.Count > 0 ? _free.Pop() : Create();
			item.gameObject.SetActive(true);
			return item;
		}

		public void Return(T item)
		{
			item.gameObject.SetActive(false);
			if (!_free.Contains(item)) _free.Push(item);
		}

		private T Create()
		{
			var item = Object.Instantiate(_prefab, _parent);
			item.gameObject.SetActive(false);
			return item;
		}
	}
}
