/*
 * Fades a win panel in when the player enters the WinInfo state and out when leaving it, by
 * driving a CanvasGroup's alpha along the shared Path. _currentProgress records the current alpha,
 * so an interrupted fade resumes from where it stopped instead of jumping. Disabling the component
 * resets it to fully hidden.
 */
using org.ElvoMex.Core;
using org.ElvoMex.Core.Path;
using SolreTec.Plinko.Base;
using UnityEngine;

namespace SolreTec.Plinko.Views.PlayerPanel
{
    public class PlinkoPlayerWebWinPanel : MonoBehaviourTool, IPlinkoPlayerStateSubscriber
    {
        [SerializeField]
        private CanvasGroup _canvasGroup;
        [SerializeField]
        private float _timeAnim;

        private EPlinkoPlayerStateType _currentPanelState;
        private float _currentProgress;

        public PlinkoPlayerWebWinPanel ()
        {
            AddAwake(AwakeThis);
            AddDisable(OnDisableThis);
        }

        private void AwakeThis()
        {
            SetAlpha(_currentProgress);
        }
        
        public void SetState(EPlinkoPlayerStateType panelType, bool hard)
        {
            // The hard flag is not used here, so repeating the current state does nothing.
            if (panelType == _currentPanelState)
                return;
            // While inactive only the state is recorded; a fade starts with the next state change
            // after reactivation.
            if (gameObject.activeInHierarchy)
            {
                Path.StopPath();
                // A change between two states other than WinInfo changes nothing visible.
                if (_currentPanelState == EPlinkoPlayerStateType.WinInfo)
                {
                    AnimHide();
                }
                else if (panelType == EPlinkoPlayerStateType.WinInfo)
                {
                    AnimShow();
                }
            }

            _currentPanelState = panelType;
        }

        private void AnimShow()
        {
            var startValue = _currentProgress;
            // Duration scales with the distance left: with _timeAnim 0.5 and alpha at 0.4, a
            // fade-in takes 0.3 seconds and a fade-out takes 0.2.
            var animTime = _timeAnim * (1 - startValue);
            EasingPath.EasingLinear(Path, animTime, startValue, 1f, (f) =>
            {
                SetAlpha(f);
                _currentProgress = f;
            });
        }

        private void AnimHide()
        {
            var startValue = _currentProgress;
            var animTime = _timeAnim * startValue;
            EasingPath.EasingLinear(Path, animTime, startValue, 0, (f) =>
            {
                SetAlpha(f);
                _currentProgress = f;
            });
        }

        private void SetAlpha(float value)
        {
            _canvasGroup.alpha = value;
        }
        
        private void OnDisableThis()
        {
            Path.StopPath();
            _currentProgress = 0;
            SetAlpha(_currentProgress);
        }
    }
}
