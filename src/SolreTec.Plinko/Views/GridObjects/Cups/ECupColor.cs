namespace SolreTec.Plinko.Views.GridObjects.Cups
{
	// ordered from the board centre to its edges (NailsGeneratorTriangle colours cups by position)
	public enum ECupColor
	{
		Yellow,
		Orange,
		Red
	}
}
