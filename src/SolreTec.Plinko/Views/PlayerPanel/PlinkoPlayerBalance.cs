/*
 * Shows and animates the balance of one player slot, chosen by Index. Balance, currency, offset
 * storage and the update-block flag are all read from model fields keyed by that index. Changing
 * Index moves every event subscription from the old slot's keys to the new one. Offset animations
 * arrive as indexed events carrying an EPlinkoBalanceOffset value and are forwarded, with the enum
 * cast to int, to the reset and change animations. AnimateBalanceOffsetChange spreads an amount
 * over the animation step by step and then settles any remainder, so the offset changes by the
 * full amount.
 */
using System;
using SolreTec.Common.GameComponents.BalanceOffsetLogic;
using SolreTec.Common.GameComponents.Players;
using SolreTec.Common.Tools.Indexing;
using SolreTec.Plinko.Data;
using org.ElvoMex.Core.Path;
using org.ElvoMex.Tools;

namespace SolreTec.Plinko.Views.PlayerPanel
{
    public class PlinkoPlayerBalance : PlayerBalance, IIndexed
    {
        /// <summary>
        /// -1 means no slot yet; the setter unbinds only after a real index has been bound.
        /// </summary>
        private int _index = -1;

        public int Index
        {
            get => _index;
            set
            {
                // Assigning the same index again does nothing, so the same handlers are never
                // bound twice.
                if (_index == value) return;
                // Unbinding has to happen before _index changes, because UnBind builds its keys
                // from the current Index.
                if (_index >= 0) UnBind();
                _index = value;
                Bind();
            }
        }

        protected override long Balance => Model.GetLong(CommonUtils.Field(Index, "Balance"));

        protected override string Currency => Model.GetString(CommonUtils.Field(Index, "Currency"));

        protected override BalanceOffsetStorage BalanceOffsetStorage =>
            Model.Get<BalanceOffsetStorage>(CommonUtils.FieldBalance(Index, "BalanceOffsetStorage"));

        protected override bool OuterBalanceBlock => Model.GetBool(CommonUtils.Field(Index, "BalanceUpdateBlock"));

        protected override void SendStatsChangeBalance(long newBalance)
        {
            base.SendStatsChangeBalance(newBalance);
            // Also raises OnLocalBalanceChange with this slot's index, so listeners can tell which
            // player's balance changed.
            Model.EventManager.Invoke("OnLocalBalanceChange", Index, newBalance);
        }

        protected override void Bind()
        {
            base.Bind();
            Model.EventManager.Bind(org.ElvoMex.Tools.Constants.OnChanged(CommonUtils.Field(Index, "Balance")), OnBalanceChanged);
            Model.EventManager.Bind<EPlinkoBalanceOffset, int, float>(CommonUtils.Event(Index,"OnAnimateBalanceOffsetReset"), OnAnimateBalanceOffsetResetEvent);
            Model.EventManager.Bind<EPlinkoBalanceOffset, int, float, float>(CommonUtils.Event(Index,"OnAnimateBalanceOffsetResetWithDelay"), OnAnimateBalanceOffsetResetEventWithDelay);
            Model.EventManager.Bind<EPlinkoBalanceOffset, long, int, float>(CommonUtils.Event(Index,"AnimateBalanceOffsetChange"), OnAnimateBalanceOffsetChangeEvent);
            Model.EventManager.Bind<EPlinkoBalanceOffset, long, int, float, float>(CommonUtils.Event(Index,"AnimateBalanceOffsetChangeWithDelay"), OnAnimateBalanceOffsetChangeEventWithDelay);
        }

        protected override void UnBind()
        {
            base.UnBind();
            Model.EventManager.UnBind(org.ElvoMex.Tools.Constants.OnChanged(CommonUtils.Field(Index, "Balance")),  OnBalanceChanged);            
            Model.EventManager.UnBind<EPlinkoBalanceOffset, int, float>(CommonUtils.Event(Index,"OnAnimateBalanceOffsetReset"), OnAnimateBalanceOffsetResetEvent);
            Model.EventManager.UnBind<EPlinkoBalanceOffset, int, float, float>(CommonUtils.Event(Index,"OnAnimateBalanceOffsetResetWithDelay"), OnAnimateBalanceOffsetResetEventWithDelay);            
            Model.EventManager.UnBind<EPlinkoBalanceOffset, long, int, float>(CommonUtils.Event(Index,"AnimateBalanceOffsetChange"), OnAnimateBalanceOffsetChangeEvent);            
            Model.EventManager.UnBind<EPlinkoBalanceOffset, long, int, float, float>(CommonUtils.Event(Index,"AnimateBalanceOffsetChangeWithDelay"), OnAnimateBalanceOffsetChangeEventWithDelay);            
        }

        private void OnAnimateBalanceOffsetResetEvent(EPlinkoBalanceOffset balanceOffsetType, int place, float timeTextAnim) =>
            AnimateBalanceOffsetReset((int)balanceOffsetType, place, timeTextAnim);
        
        private void OnAnimateBalanceOffsetResetEventWithDelay(EPlinkoBalanceOffset balanceOffsetType, int place, float timeTextAnim, float delay) =>
            AnimateBalanceOffsetReset((int)balanceOffsetType, place, timeTextAnim, delay);
        
        private void OnAnimateBalanceOffsetChangeEvent(EPlinkoBalanceOffset balanceOffsetType, long amount, int place, float timeTextAnim) =>
            AnimateBalanceOffsetChange((int)balanceOffsetType, amount, place, timeTextAnim);

        private void OnAnimateBalanceOffsetChangeEventWithDelay(EPlinkoBalanceOffset balanceOffsetType, long amount, int place, float timeTextAnim, float delay) =>
            AnimateBalanceOffsetChange((int)balanceOffsetType, amount, place, timeTextAnim, delay);

        /// <summary>
        /// Animates the change of the current balance offset linearly over the given animation time.
        /// </summary>
        /// <param name="balanceOffsetType">Type of balance offset.</param>
        /// <param name="amount">The value by which the current balance offset will change.</param>
        /// <param name="place">Index of the balance offset to target.</param>
        /// <param name="timeTextAnim">Duration of the animation.</param>
        /// <param name="delay">Delay before the animation starts.</param>
        public void AnimateBalanceOffsetChange(
            int balanceOffsetType,
            long amount,
            int place,
            float timeTextAnim,
            float delay = 0f)
        {
            // A disabled or inactive component ignores the request, and none of the amount reaches
            // the offset storage.
            if (!isActiveAndEnabled) return;
            
            var amountLeft = amount;
            var lastProgress = 0f;
            // Zero and negative amounts both take the false branch, where clamping with Max keeps
            // the running total from overshooting downward.
            var sign = amount > 0;
            var animatePath = CreateNewPath();
            
            // Kept in _balanceAddAnimations until the completion step removes it.
            _balanceAddAnimations.Add(animatePath);
            if (delay > 0)
                animatePath.Wait(delay);
            EasingPath.EasingLinear(
                animatePath.Action(() =>
                {
                    if (_animBalanceBack != null) _animBalanceBack.Play();
                    _tBalanceAnim.ColorAnim(timeTextAnim);
                    _tBalanceAnim.ScaleAnim(timeTextAnim * .2f, timeTextAnim * .2f, timeTextAnim * .6f, 1.1f);
                }),
                timeTextAnim, 0, 1, 
                (f) =>
                {
                    // Each step adds only the progress since the previous step, and truncation to
                    // long drops fractions. With amount 100 and steps at 0.305, 0.61 and 1, the
                    // steps add 30, 30 and 39, and the final action adds the remaining 1.
                    var currentDif = (long)((f - lastProgress) * amount);
                    if (sign)
                    {
                        // Clamping stops the applied total from passing the requested amount when
                        // rounding runs ahead.
                        currentDif = Math.Min(currentDif, amountLeft);
                    }
                    else
                    {
                        currentDif = Math.Max(currentDif, amountLeft);
                    }
                    lastProgress = f;
                    amountLeft -= currentDif;
                    BalanceOffsetStorage.ChangeBalanceOffset(balanceOffsetType, currentDif, place);
                }
            )
            .Action(() =>
            {
                // Adds whatever truncation left over, so the offset changes by exactly the amount
                // in total.
                BalanceOffsetStorage.ChangeBalanceOffset(balanceOffsetType, amountLeft, place);
                _balanceAddAnimations.Remove(animatePath);
            }).Stop(() =>
            {
                // The same remainder is passed to the Stop handler, so the outstanding part is
                // still applied if the path ends early.
                BalanceOffsetStorage.ChangeBalanceOffset(balanceOffsetType, amountLeft, place);
            }, true);
        }
    }
}
