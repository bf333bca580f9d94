/*
 * Item a pool fills by SetData with data and index.
 */
using UnityEngine;

namespace org.ElvoMex.Tools.Lists
{
	public interface IPoolableItem<TData>
	{
		GameObject GameObject { get; }
		void SetData(TData data, int index);
	}
}
