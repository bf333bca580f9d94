using org.ElvoMex.Core;

namespace SolreTec.Common.Tools.Indexing
{
	// Binder for one place: setting Index unbinds the old place's handlers (if bound) and binds the new one's.
	public abstract class AIndexedBinder : Binder, IIndexed
	{
		private int _index = -1;
		private bool _bound;

		public int Index
		{
			get => _index;
			set
			{
				if (_bound && _index == value) return;
				if (_bound) Unbind();
				_index = value;
				Bind();
				_bound = true;
			}
		}

		protected AIndexedBinder()
		{
			AddDestroy(UnbindOnDestroy);
		}

		protected virtual void Bind()
		{
		}

		protected virtual void Unbind()
		{
		}

		private void UnbindOnDestroy()
		{
			if (_bound && Model != null) Unbind();
			_bound = false;
		}
	}
}
