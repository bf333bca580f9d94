/*
 * Animates one Plinko ball along a precomputed path of grid objects and settles its bet when it
 * lands. BeginDrop resets the ball and queues segments on the shared Path in order: an entry arc,
 * one arc per path step (sometimes split into a bounce off a neighbouring nail), then either a cup
 * hit with a fade-out or a long fall off the board. Each segment hits the object being left, and
 * the public Mult and bonus methods let other code change the shown amount and shine. On landing
 * the result is checked, logged to the place's last bets and announced through events.
 */
using System;
using System.Collections.Generic;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Path;
using org.ElvoMex.Core.Utils;
using SolreTec.Common;
using SolreTec.Plinko.Data;
using SolreTec.Plinko.Gameplay;
using SolreTec.Plinko.Views.GridObjects;
using SolreTec.Plinko.Views.GridObjects.Cups;
using SolreTec.Common.Internal.Middleware; 
using SolreTec.Common.Tools.Indexing;
using TMPro;
using UnityEngine;
using Random = UnityEngine.Random;

namespace SolreTec.Plinko.Views.Balls
{
    public class PlinkoBall : AIndexedBinder
    {
        [SerializeField] Transform _ballRotation;
        /// <summary>
        /// Bounds for the random spin speed picked per segment; UpdateRotation multiplies it by
        /// 100, so 3 to 6 means 300 to 600 degrees per second.
        /// </summary>
        [SerializeField] float _minRotation = 3;
        [SerializeField] float _maxRotation = 6;
        [SerializeField] float _shineScaleTime = 0.5f;
        [SerializeField] [Space] RectTransform _ballShineContainer;
        /// <summary>
        /// Shine scales indexed by bonus level: index 0 is the reset scale and the last entry caps
        /// IncreaseBonus, so at least one entry is needed.
        /// </summary>
        [SerializeField] Vector3[] _ballShineScaleStages;
        [SerializeField] AnimationCurve _shineScaleCurve;
        [SerializeField] [Space] TMP_Text _ballCurrentBetText;
        [Header("Animation options")]
        [SerializeField] BallAnimationOptions[] _downAnimationOptions;
        [SerializeField] BallAnimationOptions[] _sideAnimationOptions;
        [SerializeField] BallAnimationOptions _bounceAnimationOptions;
        [SerializeField] BallAnimationOptions _startAnimationOptions;
        [Header("End ball animation options")]
        [SerializeField] AnimationCurve _betTextPosAnim;
        [Header("Debug")]
        private MwPlinkoBet _betData;
        public MwPlinkoBet BetData => _betData;

        #region Private values
        PathfinderItem[] _ballPath;
        /// <summary>
        /// Child IIndexed components that receive this ball's Index, gathered once.
        /// </summary>
        List<IIndexed> _indexedList = new();

        DateTime _startDropTime;
        float _rotationSpeed;
        /// <summary>
        /// Amount shown on the ball: it starts at the bet, the Mult methods change it, and it is
        /// compared with TotalWin on landing.
        /// </summary>
        long _ballCurrentBet;
        int _ballCurrentBonus;
        const float ADD_WIN_TIME = 0.6f;
        const float ADD_WIN_DELAY = 0.25f;
        const float END_BALL_ANIM_TIME = 1f;
        bool _indexedInited;
        
        Vector3 _startPos;
        Vector3 _midPoint;
        Vector3 _endPos;
        /// <summary>
        /// Progress through the current segment; a bounce's two parts map to 0..0.55 and 0.55..1.
        /// </summary>
        float _currentSegmentT;
        #endregion

        #region Unity Lifecycle

        public PlinkoBall()
        {
            // Registers the spin step so it runs with each update's delta time.
            AddUpdate(UpdateRotation);
        }

        void TryInitIndexed()
        {
            if (_indexedInited)
                return;
            // Inactive children are included, and the search also returns the ball's own
            // component, which is removed so only children are re-indexed.
            GetComponentsInChildren(true, _indexedList);
            _indexedList.Remove(this);
            _indexedInited = true;
        }

        protected override void Bind()
        {
            base.Bind();
            TryInitIndexed();
            // Pushes the ball's Index down to every child collected above.
            foreach (IIndexed indexed in _indexedList)
                indexed.Index = Index;
        }

        #endregion

        /// <summary>
        /// Precondition: ballFlyPath has at least one item; with exactly one, only the entry arc
        /// and the final step are queued.
        /// </summary>
        public void BeginDrop(MwPlinkoBet bet, PathfinderItem[] ballFlyPath, Vector3 startPos, Quaternion startRot, float startRotationSpeed, Action onDropEnd)
        {
            _betData = bet;
            _ballPath = ballFlyPath;
            _startDropTime = DateTime.Now;

            // The bet's place becomes the Index used in the event names raised on landing.
            Index = bet.Place;
            SetBet(bet.Bet);
            ResetBonus();
            transform.SetPositionAndRotation(startPos, startRot);
            _rotationSpeed = startRotationSpeed;
            
            // Drops anything still queued from a previous drop and restores the text and scale the
            // end animation fades out, so a reused ball starts visible.
            Path.StopPath();
            SetEndBallAnimProgress(0f);
            QueueFirst(startPos);
            // Segment i goes from item i to item i+1, so Length-1 segments follow the entry arc.
            for (int i = 0; i < _ballPath.Length - 1; i++)
                QueueNextPart(i);
            QueueLast(onDropEnd);
        }
        
        void QueueFirst(Vector3 startPos)
        {
            AGridObject from = _ballPath[0].GridObject;
            Vector3 endPos = from.GetTopHitPos();
            // With no following step the ball aims at the first object's top; otherwise at a
            // random side chosen by the next step's direction.
            if (_ballPath.Length > 1)
            {
                endPos = _ballPath[1].Direction switch
                {
                    PathfinderItem.Directions.Right => from.GetRandomRightHitPos(),
                    PathfinderItem.Directions.BottomRight => from.GetRandomRightHitPos(),
                    PathfinderItem.Directions.BottomLeft => from.GetRandomLeftHitPos(),
                    PathfinderItem.Directions.Left => from.GetRandomLeftHitPos(),
                    _ => from.GetTopHitPos()
                };
            }
            // Arc control point: MidpointX_Normalized places x between start and end, and
            // MidpointY lifts it; e.g. start (0,10), end (4,6), 0.5 and 2 give (2,12).
            _midPoint = new Vector3(Mathf.Lerp(startPos.x, endPos.x, _startAnimationOptions.MidpointX_Normalized), startPos.y + _startAnimationOptions.MidpointY, 0);

            // The entry arc is shorter when the first object sits in row 0.
            float duration = _ballPath[0].GridPos.y < 1 ? 0.16f : 0.24f;
            EasingPath.EasingLinear(Path, duration, 0, 1, t =>
            {
                transform.position = QuadraticBezierLerp(startPos, _midPoint, endPos, t);
            });
        }

        /// <summary>
        /// Ball ended drop event.
        /// </summary>
        void OnBallDropEnd()
        {
            if (_betData is null)
                return;
            // A mismatch between TotalWin and the amount built up on the ball is only logged;
            // TotalWin stays the value used below.
            if (_betData.TotalWin != _ballCurrentBet)
            {
                Log.Error($"Different bet result on animation and in data. Need = {_betData.TotalWin}, on ball = {_ballCurrentBet}");
            }
            AddNewBetToStatistic();
            // Zero or negative wins stop after the statistic is recorded; a win animates a balance
            // offset over 0.6 s after a 0.25 s delay and shows the win, both through events keyed
            // by Index.
            if (_betData.TotalWin <= 0) return;
            Model.EventManager.Invoke(CommonUtils.Event(Index,"AnimateBalanceOffsetChangeWithDelay"), EPlinkoBalanceOffset.TakeWin, _betData.TotalWin, Index, ADD_WIN_TIME, ADD_WIN_DELAY);
            Model.EventManager.Invoke(CommonUtils.Event(Index,"ShowWin"), _betData);
        }

        void AddNewBetToStatistic()
        {
            // Profit is the net result, e.g. a bet of 100 with TotalWin 150 records 50, and a loss
            // of that bet records -100.
            var newItem = new LastBetStatisticalData
            {
                Time = _startDropTime,
                Bet = _betData.Bet,
                PayKf = _betData.TotalKf,
                Profit = _betData.TotalWin - _betData.Bet
            };
            
            // The per-place list is expected to already exist in the model; it is edited in place
            // and then refreshed under the same key.
            List<LastBetStatisticalData> lastBetStatisticalDatas = Model.Get(CommonUtils.Field(_betData.Place, "LastBets"), (List<LastBetStatisticalData>)null);
            lastBetStatisticalDatas.Add(newItem);
            // Sorted newest first by drop start time, so trimming from the end removes the oldest
            // and at most 20 remain.
            lastBetStatisticalDatas.Sort((one, other) => other.Time.CompareTo(one.Time));
            while (lastBetStatisticalDatas.Count > 20)
                lastBetStatisticalDatas.RemoveAt(lastBetStatisticalDatas.Count - 1);
            
            Model.Refresh(CommonUtils.Field(_betData.Place, "LastBets"));
        }

        void QueueOnBallEnd(Action onDropEnd)
        {
            // Queues, in order: stop spinning and settle the bet, a one-second fade driven by
            // SetEndBallAnimProgress, then the caller's callback.
            EasingPath.EasingLinear(Path.Action(() =>
            {
                _rotationSpeed = 0;
                OnBallDropEnd();
            }), END_BALL_ANIM_TIME, 0, 1, SetEndBallAnimProgress).Action(onDropEnd);
        }

        void SetEndBallAnimProgress(float progress)
        {
            // Progress 0 gives full alpha and scale 1; progress 1 hides the text and shrinks the
            // ball to 0; e.g. 0.25 gives 0.75.
            float aVal = Mathf.Clamp01(1 - progress);
            _ballCurrentBetText.transform.localPosition = _ballCurrentBetText.transform.localPosition.SetY(_betTextPosAnim.Evaluate(progress));
            _ballCurrentBetText.alpha = aVal;
            _ballRotation.transform.localScale = new Vector3(aVal, aVal, aVal);
        }

        public void SetBet(long bet)
        {
            _ballCurrentBet = bet;
            UpdateBetText();
        }

        public void MultBet(long mult)
        {
            _ballCurrentBet *= mult;
            UpdateBetText();
        }
        
        /// <summary>
        /// Treats mult as hundredths and multiplies before dividing; integer division truncates,
        /// e.g. 333 × 150 / 100 = 499.
        /// </summary>
        public void MultBetOnEnd(long mult)
        {
            _ballCurrentBet *= mult;
            _ballCurrentBet /= 100;
            UpdateBetText();
        }

        void UpdateBetText()
        {
            _ballCurrentBetText.text = GameUtils.FormatValue(_ballCurrentBet, string.Empty, string.Empty);
        }

        public void ResetBonus()
        {
            _ballCurrentBonus = 0;
            _ballShineContainer.localScale = _ballShineScaleStages[0];
        }

        public void IncreaseBonus()
        {
            // Clamped to the last stage: with three stages the bonus goes 0, 1, 2, and later calls
            // return without animating.
            int nextBonus = Math.Min(_ballShineScaleStages.Length - 1, _ballCurrentBonus + 1);
            if (nextBonus <= _ballCurrentBonus)
                return;
            _ballCurrentBonus = nextBonus;
           
            ShowScaleAnim();
        }
        
        void ShowScaleAnim()
        {
            // Starts from the current scale, so a stage change mid-animation continues from where
            // the shine is. It runs on a new path, apart from the drop queue. LerpUnclamped lets
            // the curve overshoot the target.
            Vector3 startScale = _ballShineContainer.localScale;
            Vector3 endScale = _ballShineScaleStages[_ballCurrentBonus];
            EasingPath.EasingLinear(CreateNewPath(), _shineScaleTime, 0, 1, progress =>
            {
                float t = _shineScaleCurve.Evaluate(progress);
                _ballShineContainer.localScale = Vector3.LerpUnclamped(startScale, endScale, t);
            });
        }

        #region Spine Tricks
        
        void UpdateRotation(float deltaTime)
        {
            // Adds speed × 100 degrees per second to the current z angle; a speed of 0 stops the
            // spin.
            if(_rotationSpeed != 0)
                _ballRotation.rotation = Quaternion.Euler(0, 0, _ballRotation.eulerAngles.z + _rotationSpeed*100*deltaTime);
        }
        
        #endregion

        #region Balls Part Queues

        public void QueueNextPart(int currentPathID)
        {
            // Range(0, 3) returns 0, 1 or 2, so a bounce is tried two times in three, and only
            // when two more path items exist.
            if (Random.Range(0, 3) > 0 && _ballPath.Length > currentPathID+2)
            {
                // && binds tighter than ||: either the ball goes down-right past a non-X2 nail on
                // its right and then turns left or down, or the mirror case on the left.
                if (_ballPath[currentPathID + 1].IsBottomRight && 
                    _ballPath[currentPathID].GridObject.Near[PathfinderItem.Directions.Right].GridObject is GridNail rightNail && rightNail != null && !rightNail.IsX2 &&
                    (_ballPath[currentPathID + 2].IsLeftOrDown) ||
                    
                    _ballPath[currentPathID + 1].IsBottomLeft &&
                    _ballPath[currentPathID].GridObject.Near[PathfinderItem.Directions.Left].GridObject is GridNail leftNail && leftNail != null && !leftNail.IsX2 &&
                    _ballPath[currentPathID + 2].IsRightOrDown)
                {
                    AddBouncePart(currentPathID);
                    return;
                }
            }
            
            AGridObject from = _ballPath[currentPathID].GridObject;
            AGridObject to = _ballPath[currentPathID + 1].GridObject;
            PathfinderItem.Directions dir = _ballPath[currentPathID + 1].Direction;
            // Left and Right moves use side options; every other direction uses down options.
            BallAnimationOptions srcPart = dir switch
            {
                PathfinderItem.Directions.Right => _sideAnimationOptions[Random.Range(0, _sideAnimationOptions.Length)],
                PathfinderItem.Directions.Left => _sideAnimationOptions[Random.Range(0, _sideAnimationOptions.Length)],
                _ => _downAnimationOptions[Random.Range(0, _downAnimationOptions.Length)]
            };

            // Each segment's length varies randomly by ±10%.
            float duration = srcPart.Duration * Random.Range(0.9f, 1.1f);
            // Endpoints are computed when the action runs, not when it is queued, so each arc
            // starts from wherever the previous segment left the ball.
            EasingPath.EasingLinear(Path.Action(() =>
            {
                from.Hit(this);
                _startPos = transform.position;
                _endPos = to.GetTopHitPos();
                // The landing point depends on the step after this one: a side hit position when
                // it heads right or left, otherwise the top.
                if (_ballPath.Length > currentPathID + 2)
                {
                    _endPos = _ballPath[currentPathID + 2].Direction switch
                    {
                        PathfinderItem.Directions.Right => to.GetRandomRightHitPos(),
                        PathfinderItem.Directions.BottomRight => to.GetRandomRightHitPos(),
                        PathfinderItem.Directions.BottomLeft => to.GetRandomLeftHitPos(),
                        PathfinderItem.Directions.Left => to.GetRandomLeftHitPos(),
                        _ => to.GetTopHitPos()
                    };
                }
                _midPoint = new Vector3(Mathf.Lerp(_startPos.x, _endPos.x, srcPart.MidpointX_Normalized), _startPos.y + srcPart.MidpointY, 0);
                _rotationSpeed = Random.Range(_minRotation, _maxRotation);
                // Rightward moves spin with a negative speed, i.e. clockwise about z.
                if (dir == PathfinderItem.Directions.Right || dir == PathfinderItem.Directions.BottomRight || dir == PathfinderItem.Directions.TopRight)
                    _rotationSpeed *= -1;
            }), duration, 0, 1, t =>
            {
                _currentSegmentT = t;
                transform.position = QuadraticBezierLerp(_startPos, _midPoint, _endPos, t);
            });
        }

        public void AddBouncePart(int currentPathID)
        {
            AGridObject from = _ballPath[currentPathID].GridObject;
            AGridObject to = _ballPath[currentPathID + 1].GridObject;
            PathfinderItem.Directions dir = _ballPath[currentPathID + 1].Direction;
            
            // The neighbour nail on the side the ball is heading toward; when called from
            // QueueNextPart it has already been checked to be a non-X2 nail.
            AGridObject bounceTarget;
            if (dir == PathfinderItem.Directions.BottomRight)
                bounceTarget = _ballPath[currentPathID].GridObject.Near[PathfinderItem.Directions.Right].GridObject;
            else
                bounceTarget = _ballPath[currentPathID].GridObject.Near[PathfinderItem.Directions.Left].GridObject;
            
            BallAnimationOptions srcPart = _bounceAnimationOptions;
            float duration = srcPart.Duration * Random.Range(0.9f, 1.1f);
            
            // Both parts share one randomized duration: 55% arcs to the facing side of the
            // neighbour nail and 45% goes on to the next object; e.g. 0.4 s splits into 0.22 s and
            // 0.18 s.
            EasingPath.EasingLinear(EasingPath.EasingLinear(Path.Action(() =>
            {
                from.Hit(this);
                _startPos = transform.position;
                // Heading down-right bounces off the left side of the right neighbour; down-left
                // uses the mirror case.
                if (dir == PathfinderItem.Directions.BottomRight)
                    _endPos = bounceTarget.GetLeftSideBouncePos();
                else
                    _endPos = bounceTarget.GetRightSideBouncePos();
                _midPoint = new Vector3(Mathf.Lerp(_startPos.x, _endPos.x, srcPart.MidpointX_Normalized), _startPos.y + srcPart.MidpointY, 0);
                _rotationSpeed = Random.Range(_minRotation, _maxRotation);
                if (dir == PathfinderItem.Directions.Right || dir == PathfinderItem.Directions.BottomRight || dir == PathfinderItem.Directions.TopRight)
                    _rotationSpeed *= -1;
            }), duration * 0.55f , 0, 1, t =>
            {
                _currentSegmentT = t * 0.55f;
                transform.position = QuadraticBezierLerp(_startPos, _midPoint, _endPos, t);
            }
            ).Action(() =>
            {
                _rotationSpeed *= -1;
                bounceTarget.Hit(this);
                _startPos = transform.position;
                _endPos = to.GetTopHitPos();
                if (_ballPath.Length > currentPathID + 2)
                {
                    _endPos = _ballPath[currentPathID + 2].Direction switch
                    {
                        PathfinderItem.Directions.Right => to.GetRandomRightHitPos(),
                        PathfinderItem.Directions.BottomRight => to.GetRandomRightHitPos(),
                        PathfinderItem.Directions.BottomLeft => to.GetRandomLeftHitPos(),
                        PathfinderItem.Directions.Left => to.GetRandomLeftHitPos(),
                        _ => to.GetTopHitPos()
                    };
                }
                _midPoint = new Vector3(Mathf.Lerp(_startPos.x, _endPos.x, srcPart.MidpointX_Normalized), _startPos.y + srcPart.MidpointY, 0);
                _rotationSpeed = Random.Range(_minRotation, _maxRotation);
                if (dir == PathfinderItem.Directions.Right || dir == PathfinderItem.Directions.BottomRight || dir == PathfinderItem.Directions.TopRight)
                    _rotationSpeed *= -1;
            }), duration*0.45f, 0, 1, t =>
            {
                _currentSegmentT = 0.55f + t * 0.45f;
                transform.position = QuadraticBezierLerp(_startPos, _midPoint, _endPos, t);
            });
        }
        
        void QueueLast(Action onDropEnd)
        {
            // The path ends either on a cup or with an Out item, in which case the ball leaves the
            // board.
            PathfinderItem last = _ballPath[^1];
            if (last.Type != PathfinderItem.Types.Out)
            {
                // A last object that isn't a cup only logs an error; the end sequence is still
                // queued, so the callback runs.
                if (last.GridObject as GridCup) 
                {
                    Path.Action(() =>
                    {
                        last.GridObject.Hit(this);
                    });
                }
                else
                {
                    Log.Error($"Error on ball drop. No cup on position {last.GridPos}");
                }
                QueueOnBallEnd(onDropEnd);
                return;
            }
            //define out pos
            PathfinderItem.Directions outDir;
            // The ball falls off to the bottom-right when that neighbour is Out, and otherwise to
            // the bottom-left.
            if (last.GridObject.Near[PathfinderItem.Directions.BottomRight].Type == PathfinderItem.Types.Out)
                outDir = PathfinderItem.Directions.BottomRight;
            else
                outDir = PathfinderItem.Directions.BottomLeft;
            SendOut(last.GridObject, outDir, onDropEnd);
        }

        #endregion

        void SendOut(AGridObject from, PathfinderItem.Directions outDir, Action onDropEnd)
        {
            var srcPart = _downAnimationOptions[Random.Range(0, _downAnimationOptions.Length)];
            
            // The fall takes a random 1.5 to 1.8 s and no fade is queued; the bet is settled and
            // the callback runs after the fall.
            EasingPath.EasingLinear(Path.Action(() =>
            {
                from.Hit(this);
                _startPos = transform.position;
                Vector3 outPos;
                float outOffset = 3f;
                float downOffset = 50f;
                // Every left-hand direction moves 3 units left and every other direction 3 units
                // right; all end 50 units below the start.
                switch (outDir)
                {
                    case PathfinderItem.Directions.BottomLeft:
                        outPos = new Vector3(_startPos.x - outOffset, _startPos.y - downOffset, 0);
                        break;
                    case PathfinderItem.Directions.Left:
                        outPos = new Vector3(_startPos.x - outOffset, _startPos.y - downOffset, 0);
                        break;
                    case PathfinderItem.Directions.TopLeft:
                        outPos = new Vector3(_startPos.x - outOffset, _startPos.y - downOffset, 0);
                        break;
                    default:
                        outPos = new Vector3(_startPos.x + outOffset, _startPos.y - downOffset, 0);
                        break;
                }
                _endPos = outPos;
                _midPoint = new Vector3(Mathf.Lerp(_startPos.x, _endPos.x, srcPart.MidpointX_Normalized), _startPos.y + srcPart.MidpointY, 0);
                _rotationSpeed = Random.Range(_minRotation, _maxRotation);
                if (outDir == PathfinderItem.Directions.Right || outDir == PathfinderItem.Directions.BottomRight || outDir == PathfinderItem.Directions.TopRight)
                    _rotationSpeed *= -1;
             }), Random.Range(1.5f, 1.8f), 0, 1, t =>
            {
                transform.position = QuadraticBezierLerp(_startPos, _midPoint, _endPos, t);
            }).Action(() =>
            { 
                OnBallDropEnd();
                onDropEnd.Invoke();
            });
        }

        #region Helpers

        /// <summary>
        /// Quadratic Bézier by nested lerps: t 0 gives start and t 1 gives end, and the curve bends
        /// toward mid without passing through it; e.g. start 0, mid 2, end 0 at t 0.5 gives 1.
        /// </summary>
        public Vector3 QuadraticBezierLerp(Vector3 start, Vector3 mid, Vector3 end, float t)
        {
            return Vector3.Lerp(Vector3.Lerp(start, mid, t), Vector3.Lerp(mid, end, t), t);
        }

        #endregion
    }
}
