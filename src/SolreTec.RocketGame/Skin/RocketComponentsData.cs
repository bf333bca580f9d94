/*
 * An asset that maps each element type, as an int, to its sprite list. Initialize must run before
 * lookups because it builds _componentsMap from the serialized list. CountComponentsByElement
 * checks for a missing map, but ContainsKey and GetSpriteElement use the map directly.
 */
using System.Collections.Generic;
using org.ElvoMex.Core;
using UnityEngine;

namespace SolreTec.RocketGame.Skin
{
    [CreateAssetMenu(menuName = "ZalmeNo/Skin/ComponentsCollection", fileName = "SkinComponentsCollection")]
    
    public class RocketComponentsData : ScriptableObject
    {
        [SerializeField] private List<ComponentElements> _componentElements;
        private Dictionary<int, List<Sprite>> _componentsMap;
    
        public void Initialize()
        {
            GenerateComponentsMap();
        }
        
        private void GenerateComponentsMap()
        {
            // The map is rebuilt from scratch on each call. Dictionary.Add throws if two entries
            // share a Type.
            _componentsMap = new();
            foreach (var element in _componentElements)
            {
                _componentsMap.Add((int)element.Type, element.Sprites);
            }
        }
    
        public int CountComponentsByElement(int indexElement)
        {
            // A missing map or key logs an error and reports zero components.
            if (_componentsMap == null || !_componentsMap.ContainsKey(indexElement))
            {
                Debug.LogError($"IndexElement {indexElement} is not exist in the ComponentsMap!");
                return 0;
            }

            return _componentsMap[indexElement].Count;
        }
    
        public bool ContainsKey(int elementType)
        {
            return _componentsMap.ContainsKey(elementType);
        }
        
        public Sprite GetSpriteElement(int elementType, int indexSprite)
        {
            // The range check treats types as numbered 0 to Count-1. Example: with 3 entries, type
            // 3, or a sprite index past its list, logs a message and returns type 0's first
            // sprite.
            if (elementType < 0 || elementType >= _componentsMap.Count || indexSprite >= _componentsMap[elementType].Count)
            {
                Log.Debug($"Incorrect ElementType -={elementType}=- or indexSprite -={indexSprite}=- ");
                return _componentsMap[0][0];
            }
            return _componentsMap[elementType][indexSprite];
        }
    }
}
