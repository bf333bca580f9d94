/*
 * Animates this object's local position between two serialized points whenever the bool event
 * named by _eventName fires. True moves from start to finish and false moves back, over
 * _animationDuration with linear progress from 0 to 1 run on the inherited Path.
 */
using org.ElvoMex.Core;
using org.ElvoMex.Core.Path;
using UnityEngine;

namespace SolreTec.Plinko
{
    public class ObjectPosMover : Binder
    {
        [SerializeField] private string _eventName;
        [SerializeField] private Vector3 _startPosition;
        [SerializeField] private Vector3 _finishPosition;
        [SerializeField] private float _animationDuration;
        
        protected override void BindOnStart()
        {
            AutoBind<bool>(_eventName, MoveObject);
        }

        private void MoveObject(bool value)
        {
            var startPos = value ? _startPosition : _finishPosition;
            var finishPos = value ? _finishPosition: _startPosition;
            
            // Any running path is stopped before the new one starts. The new tween always begins
            // at the fixed endpoint rather than the current position, so a reversal mid-move snaps
            // to that endpoint first.
            Path.StopPath();
            
            EasingPath.EasingLinear(Path, _animationDuration, 0, 1, progress =>
            {
                transform.localPosition = Vector3.Lerp(startPos, finishPos, progress);
            });
        }
    }
}
