using SolreTec.UnityExtensions;
using UnityEngine;

namespace SolreTec.Plinko.Generator
{
	[ExecuteInEditMode]
	public class NailsGeneratorTriangle : MonoBehaviour
	{
	}
}
