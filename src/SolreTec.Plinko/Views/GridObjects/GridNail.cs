/*
 * A nail peg that animates when a ball strikes it; when flagged as x2, it also doubles the ball's
 * bet, raises its bonus and shows extra effects.
 */
using SolreTec.Plinko.Views.Balls;
using UnityEngine;
using UnityEngine.UI;
using org.ElvoMex.Tools.Anims.AnimCore;

namespace SolreTec.Plinko.Views.GridObjects
{
    public class GridNail : AGridObject
    {
        [SerializeField] private Image _hitImage;
        [SerializeField] private AxAnim _hitAnim;

        [Space]
        [SerializeField] private GameObject _x2Effect;
        [SerializeField] private AxAnim _x2hitAnim;
        [SerializeField] private GameObject _x2Text;
        [SerializeField] private bool _isX2;

        [SerializeField] private float _ballHitDistance = 20.6f;
        
        public bool IsX2 => _isX2;


        private GridNail()
        {
            // Queues UpdateX2Visuals with AddAwake, so the effect and text visibility follow
            // _isX2.
            AddAwake(UpdateX2Visuals);
        }

        public override void Hit(PlinkoBall ball)
        {
            if (_isX2)
            {
                ball.MultBet(2);
                ball.IncreaseBonus();
                _x2hitAnim.Play();
            }
            
            _hitAnim.Play();
        }

        /// <summary>
        /// Rotates a point _ballHitDistance above the nail by angle degrees around Z, then converts
        /// it from the hit image's local space to world space; an angle of 90 puts the point to the
        /// left.
        /// </summary>
        public override Vector3 GetHitPos(float angle)
        {
            Vector3 unrotatedPos = new Vector3(0f, _ballHitDistance, 0f);
            return _hitImage.transform.TransformPoint(Quaternion.AngleAxis(angle, Vector3.forward) * unrotatedPos);
        }

        
        private void UpdateX2Visuals()
        {
            _x2Effect.SetActive(_isX2);
            _x2Text.SetActive(_isX2);
        }
    }
}
