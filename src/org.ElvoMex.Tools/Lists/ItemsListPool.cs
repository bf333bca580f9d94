using System.Collections.Generic;
using org.ElvoMex.Core;
using UnityEngine;

namespace org.ElvoMex.Tools.Lists
{
	// Shows a list of data as items cloned from _prefab under _container; items are reused, extra ones deactivated.
	public class ItemsListPool<TItem, TData> : Binder where TItem : Component, IPoolableItem<TData>
	{
		[SerializeField] private TItem _prefab;
		[SerializeField] private Transform _container;

		private readonly List<TItem> _items = new();

		protected void RefreshList(IList<TData> data)
		{
			for (var i = 0; i < data.Count; i++)
			{
				if (i == _items.Count) _items.Add(Instantiate(_prefab, _container ? _container : transform));
				_items[i].GameObject.SetActive(true);
				_items[i].SetData(data[i], i);
			}
			for (var i = data.Count; i < _items.Count; i++) _items[i].GameObject.SetActive(false);
		}
	}
}
