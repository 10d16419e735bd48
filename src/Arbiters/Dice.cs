using System;


namespace PrideRel.Core.Arbiters
{
    /// <summary>
    /// Random roller shared through Instance. Tests can fix the result of every roll.
    /// </summary>
    public sealed class Dice
    {
        private int _overriddenDiceResult;
        readonly Random random = new Random();

        /// <summary>
        ///  Gets an Instance that references a singleton instance of this class
        /// </summary>
        public static Dice Instance
        {
            get
            {
                return Nested.instance;
            }
        }

        /// <summary>
        /// The nested class delays creating the instance until Instance is first read.
        /// </summary>
        class Nested
        {
            // Explicit static constructor to tell C# compiler
            // not to mark type as beforefieldinit
            static Nested()
            {
            }

            internal static readonly Dice instance = new Dice();
        }

        public Dice ()
        {
            _overriddenDiceResult = 0;
        } 

        /// <summary>
        /// Zero cannot be forced, because zero means "no override".
        /// </summary>
        public void SetDiceResult(int result)
        {
            _overriddenDiceResult = result;
        }

        public void ClearDiceResult()
        {
            _overriddenDiceResult = 0;
        }

        public int RollDice ( int range )
        {
            if ( _overriddenDiceResult != 0 )
                return _overriddenDiceResult;

            // The upper bound of Next is exclusive, so range 6 gives 1 to 6. A negative range
            // throws.
            return random.Next( 1, range + 1);            
        }
    }
}
