/*
 * Represents one object on the plinko grid, holding a serialized grid coordinate and a
 * by-direction lookup of neighbouring pathfinder items. The lookup is built from NearArray once,
 * either in Awake or on the first read of Near, whichever comes first. Every hit-point helper
 * passes an angle from a fixed range to the virtual GetHitPos, so a subclass changes all of them
 * by overriding that one method.
 */
using System;
using System.Collections.Generic;
using SolreTec.Plinko.Gameplay;
using org.ElvoMex.Core;
using static SolreTec.Plinko.Gameplay.PathfinderItem;
using SolreTec.Plinko.Views.Balls;
using UnityEngine;

namespace SolreTec.Plinko.Views.GridObjects
{
    public class AGridObject : MonoBehaviourTool
    {
        [SerializeField] private Vector2Int _position;

        [SerializeField] internal PathfinderItem[] NearArray;
        
        /// <summary>
        /// Filled once from NearArray; if two items share a direction, the later one in the array
        /// replaces the earlier.
        /// </summary>
        private Dictionary<Directions, PathfinderItem> _near;
        private bool _nearInited;
        
        public Vector2Int Position => _position;

        public IReadOnlyDictionary<Directions, PathfinderItem> Near
        {
            get
            {
                if (!_nearInited)
                {
                    InitNear();
                }

                return _near;
            }
        }

        private void InitNear()
        {
            if (_nearInited)
                return;
            _near = new Dictionary<Directions, PathfinderItem>(NearArray.Length);
            foreach (var item in NearArray)
            {
                _near[item.Direction] = item;
            }

            _nearInited = true;
        }

        public AGridObject()
        {           
            AddAwake(AwakeThis);
        }

        private void AwakeThis()
        {
            InitNear();
        }

        public virtual void Hit(PlinkoBall ball)
        {
        }

        /// <summary>
        /// The base version ignores the angle and returns the object's world position; overrides
        /// decide how an angle maps to a point.
        /// </summary>
        public virtual Vector3 GetHitPos(float angle)
        {
            return transform.position;
        }

        public Vector3 GetTopHitPos()
        {
            return GetHitPos(0);
        }

        public Vector3 GetRandomRightHitPos()
        {
            return GetHitPos(UnityEngine.Random.Range(-35f, 0f));
        }

        public Vector3 GetRandomLeftHitPos()
        {
            return GetHitPos(UnityEngine.Random.Range(0f, 35f));
        }

        /// <summary>
        /// Negative angles serve the right side and positive the left, as in the helpers above; a
        /// right-side bounce draws an angle between -165 and -80 degrees.
        /// </summary>
        public Vector3 GetRightSideBouncePos()
        {
            return GetHitPos(UnityEngine.Random.Range(-165f, -80f));
        }

        public Vector3 GetLeftSideBouncePos()
        {
            return GetHitPos(UnityEngine.Random.Range(80f, 165f));
        }
    }
}
