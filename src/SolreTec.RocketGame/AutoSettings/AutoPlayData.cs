/*
 * Tracks one auto-play session. Limits are set through the properties, and AddRound, AddBet and
 * AddWin feed the running totals. Each of those three returns IsComplete at once, so the caller
 * learns after every update whether to stop.
 */
namespace SolreTec.RocketGame.AutoSettings
{
    public class AutoPlayData
    {
        public int DurationRounds { get; set; }

        public long StopIfDecrease { get; set; }

        public long StopIfIncrease { get; set; }

        public long StopIfSingleWin { get; set; }
        
        public int AutoGrabRate { get; set; }
        
        /// <summary>
        /// True only above 100: a rate of 100 gives false and 101 gives true.
        /// </summary>
        public bool AutoGrabEnabled => AutoGrabRate > 100;
        private long _sumBet;
        private long _sumWin;
        /// <summary>
        /// Starts at 0, so wins of zero or less never become the maximum.
        /// </summary>
        private long _maxWin;
        private int _rounds;

        public int Rounds => _rounds;
        
        public bool AddRound(int rounds)
        {
            _rounds += rounds;
            return IsComplete();
        }

        public bool AddBet(long bet)
        {
            _sumBet += bet;
            return IsComplete();
        }

        public bool AddWin(long win)
        {
            _sumWin += win;

            if (win > _maxWin)
            {
                _maxWin = win;
            }
            
            return IsComplete();
        }

        public bool IsComplete()
        {
            // The round limit is checked first. With DurationRounds left at 0, the session counts
            // as complete immediately, because 0 >= 0.
            if (_rounds >= DurationRounds)
            {
                return true;
            }
            
            // A limit of zero turns that check off. Example: bets 500, wins 200 and StopIfDecrease
            // 300 give a net loss of 300, which is at least 300, so the session is complete.
            if (StopIfDecrease != 0 && _sumBet > _sumWin && _sumBet - _sumWin >= StopIfDecrease)
            {
                return true;
            }
            
            if (StopIfIncrease != 0 && _sumWin > _sumBet && _sumWin - _sumBet >= StopIfIncrease)
            {
                return true;
            }
            
            // Compares the single largest win against the limit, not the sum of wins.
            if (StopIfSingleWin != 0 && _maxWin >= StopIfSingleWin)
            {
                return true;
            }
            
            return false;
        }
    }
}
