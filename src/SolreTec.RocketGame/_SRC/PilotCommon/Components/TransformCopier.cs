/*
 * Each frame, snaps this object's world position to the target's and copies the target's local
 * scale, capped per axis by _maxScale.
 */
using UnityEngine;

namespace SolreTec.RocketGame._SRC.PilotCommon.Components
{
    public class TransformCopier : MonoBehaviour
    {
        [SerializeField] private Transform _target;
        [SerializeField] private Vector3 _maxScale = new (1, 1, 1);

        private Transform _transform;
        
        public void Start()
        {
            _transform = transform;
        }

        private void Update()
        {
            _transform.position = _target.position;
            // Per-axis minimum: target scale (2, 0.5, 1) with cap (1, 1, 1) gives (1, 0.5, 1).
            _transform.localScale = Vector3.Min(_target.localScale, _maxScale);
        }
    }
}
