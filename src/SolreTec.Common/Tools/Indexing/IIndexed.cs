namespace SolreTec.Common.Tools.Indexing
{
	// A component that belongs to one place (player index).
	public interface IIndexed
	{
		int Index { get; set; }
	}
}
