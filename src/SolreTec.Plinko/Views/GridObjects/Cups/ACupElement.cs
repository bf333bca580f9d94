/*
 * Defines the base for cup visuals that react to a cup color, and a serializable pairing of one
 * ECupColor with a value of any type, used as lookup entries set in the inspector.
 */
using UnityEngine;

namespace SolreTec.Plinko.Views.GridObjects.Cups
{
    public abstract class ACupElement : MonoBehaviour
    {
        public abstract void SetColor(ECupColor color);
    }
    
    [System.Serializable]
    public class CupColorData<T>
    {
        [SerializeField] protected ECupColor _type;
        [SerializeField] protected T _data;
        
        public ECupColor Type => _type;
        public T Data => _data;

        public CupColorData()
        {
        }
        
        public CupColorData(ECupColor type, T data)
        {
            _type = type;
            _data = data;
        }
    }
}
