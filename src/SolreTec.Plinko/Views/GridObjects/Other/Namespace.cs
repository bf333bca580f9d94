// namespace imported by PlinkoPathfinder.cs; nothing in it is used
namespace SolreTec.Plinko.Views.GridObjects.Other
{
}
