using UnityEngine;

namespace org.ElvoMex.Tools.Lists
{
	// An items list that calls UpdateList at start and whenever the model field Field changes.
	public abstract class ItemsListPoolReactive<TItem, TData> : ItemsListPool<TItem, TData> where TItem : Component, IPoolableItem<TData>
	{
		protected abstract string Field { get; }

		protected abstract void UpdateList();

		protected override void BindOnStart()
		{
			base.BindOnStart();
			AutoBind(Constants.OnChanged(Field), UpdateList);
			UpdateList();
		}
	}
}
