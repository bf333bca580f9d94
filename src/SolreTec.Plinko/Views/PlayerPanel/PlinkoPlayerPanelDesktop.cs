/*
 * Adds desktop input feedback and border layout to the player panel. Besides the base bindings, it
 * listens for this slot's device button event and plays a click animation when the button is
 * released. When bound with borders configured, it sizes them from the model's maximum player
 * count, this slot's index, the parent area's width and the panel's own width.
 */
using SolreTec.Common.Device;
using org.ElvoMex.Tools;
using org.ElvoMex.Tools.Anims.AnimCore;
using SolreTec.SingleGameCommon.Players;
using UnityEngine;

namespace SolreTec.Plinko.Views.PlayerPanel
{
    public class PlinkoPlayerPanelDesktop : PlinkoPlayerPanel
    {
        [SerializeField] private AxAnim _clickAnim;
        [SerializeField] private PlayerBorders _playerBorders;
        private RectTransform _playerRect;

        public PlinkoPlayerPanelDesktop()
        {
            AddAwake(InitComponents);
        }

        protected override void Bind()
        {
            base.Bind();
            Model.EventManager.Bind<ECustomInputCode, bool>(CommonUtils.Event(Index, "DeviceBtn"), OnDeviceEvent);
            // Runs only when borders are assigned and the parent is a RectTransform, whose width
            // becomes the area width.
            if (_playerBorders != null && transform.parent is RectTransform area) SetBorderSettings(Model.GetInt("MaxPlayerCount"), Index, area.rect.width);
        }

        protected override void Unbind()
        {
            base.Unbind();
            Model.EventManager.UnBind<ECustomInputCode,bool>(CommonUtils.Event(Index, "DeviceBtn"), OnDeviceEvent);
        }

        private void InitComponents()
        {
            _playerRect = GetComponent<RectTransform>();
        }

        public void SetBorderSettings(int playerAll, int indexThis, float areaWidth)
        { 
            // Uses _playerRect from InitComponents, so Awake must have run first.
            _playerBorders.SetBorderSettings(playerAll, indexThis, areaWidth, _playerRect.rect.width);
        }
        
        
        protected void OnDeviceEvent(ECustomInputCode code, bool down)
        {
            if (!down && _clickAnim != null) _clickAnim.Play();
        }
    }
}
