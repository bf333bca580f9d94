/*
 * Switches a player's top panel to the child that matches the current state, with a vertical scale
 * animation around the swap. SetState queues its steps on the shared Path in order: closing the
 * old panel, activating the matching child, then opening. The swap therefore happens while the
 * container is collapsed. Setting Empty closes the container and deactivates every listed child
 * unless one is typed Empty.
 */
using System;
using System.Collections.Generic;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Path;
using org.ElvoMex.Tools;
using org.ElvoMex.Core.Utils;
using SolreTec.Plinko.Base;
using UnityEngine;

namespace SolreTec.Plinko.Views.PlayerPanel
{
    public class PlinkoPlayerTopPanel : MonoBehaviourTool, IPlinkoPlayerStateSubscriber
    {
        [Serializable]
        private class PlinkoPlayerTopPanelItem
        {
            public EPlinkoPlayerStateType PanelType;
            public GameObject Panel;
        }

        [SerializeField] private List<PlinkoPlayerTopPanelItem> panels;
        [SerializeField] private GameObject _topPanelContainer;
        [SerializeField] private AnimationCurve _openAnim;
        [SerializeField] private AnimationCurve _closeAnim;
        [SerializeField] private float _timeAnim;

        private EPlinkoPlayerStateType _currentTopPanel;

        public PlinkoPlayerTopPanel()
        {
            AddAwake(AwakeThis);
        }

        private void AwakeThis()
        {
            // Starts at the close curve's end value, the collapsed look.
            SetScaleY(_closeAnim.Evaluate(1));
        }
        
        public void SetState(EPlinkoPlayerStateType panelType, bool hard)
        {
            if (!hard && panelType == _currentTopPanel)
                return;
            
            // Stopping first drops any unfinished transition, so the queued steps start from the
            // current state.
            Path.StopPath();
            if (panelType == _currentTopPanel)
            {
                // A hard refresh of the same state snaps to collapsed instead of animating closed,
                // then replays the open animation.
                Path.Action(() => SetScaleY(_closeAnim.Evaluate(1)));
            }
            else
            {
                if (_currentTopPanel != EPlinkoPlayerStateType.Empty)
                    AnimClose();
            }
            
            // Queued after the close animation, so the children switch only once the container has
            // closed.
            Path.Action(() => OpenPanel(panelType));
            if (panelType != EPlinkoPlayerStateType.Empty)
                AnimOpen();
            _currentTopPanel = panelType;
        }

        private void OpenPanel(EPlinkoPlayerStateType panelType)
        {
            foreach (var panel in panels)
            {
                panel.Panel.SetActive(panel.PanelType == panelType);
            }
        }

        private void AnimOpen()
        {
            EasingPath.EasingLinear(Path, _timeAnim, 0, 1, (f) => { SetScaleY(_openAnim.Evaluate(f)); });
        }

        private void AnimClose()
        {
            EasingPath.EasingLinear(Path, _timeAnim, 0, 1, (f) => { SetScaleY(_closeAnim.Evaluate(f)); });
        }

        private void SetScaleY(float value)
        {
            _topPanelContainer.transform.localScale = _topPanelContainer.transform.localScale.SetY(value);
        }
    }
}
