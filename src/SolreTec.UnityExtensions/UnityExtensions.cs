// Namespace imported by first-commit files (NailsGeneratorTriangle, NailsGeneratorRectangle); nothing in it is used.
namespace SolreTec.UnityExtensions
{
}
