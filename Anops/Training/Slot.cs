/*
 * Stores a training slot's statistics in one float array of seven entries, addressed by the IDX
 * constants. The integer properties cast to and from float. Clone and the copying constructor
 * duplicate the array, so a copy can change without affecting its parent. Setting Score also
 * counts the assignment in Scorings.
 */
using System;

namespace Anops.Training
{
    [System.Serializable]
    internal class Slot
    {
        public const float DEFAULT_SCORE = 0.0f;
        public const float MAXIMAL_SCORE = 10.0f;

        private const int IDX_EXT_RANGE_SCORE = 6;
        private const int IDX_RANGE_SCORE = 5;
        private const int IDX_RECOGNIZED_SHAPES = 3;
        private const int IDX_RECOGNIZED_TESTS = 4;
        private const int IDX_SCORE = 1;
        private const int IDX_SCORINGS = 2;
        private const int IDX_TESTS = 0;

        private readonly float[] values;

        public Slot() 
        {
            // A new array starts all zero, so every count and the score begin at 0.
            this.values = new float[7];
            this.values[IDX_SCORE] = Slot.DEFAULT_SCORE;
        }

        public Slot( Slot parent )
        {
            // Cloning a float array copies the values, so the two slots share no state.
            this.values = (float[]) parent.values.Clone();
        }

        /// <summary>
        /// Derived from RecognizedTests minus RecognizedShapes. For example, 8 recognised tests and
        /// 5 recognised shapes give 3. Nothing here keeps the result from going negative.
        /// </summary>
        public int NotRecognizedShapes
        {
            get
            {
                return this.RecognizedTests - this.RecognizedShapes;
            }
        }

        public int NotRecognizedTests
        {
            get
            {
                return this.Tests - this.RecognizedTests;
            }
        }

        public int RecognizedShapes
        {
            get
            {
                return (int) this.values[IDX_RECOGNIZED_SHAPES];
            }
            set
            {
                this.values[IDX_RECOGNIZED_SHAPES] = value;
            }
        }

        public int RecognizedTests
        {
            get
            {
                return (int) this.values[IDX_RECOGNIZED_TESTS];
            }
            set
            {
                this.values[IDX_RECOGNIZED_TESTS] = value;
            }
        }

        public float Score
        {
            get
            {
                return this.values[IDX_SCORE];
            }
            set
            {
                // Clamps the score to the range -10 to 10, so 12.5 is stored as 10. Every
                // assignment increments Scorings, even one that is clamped or leaves the score
                // unchanged.
                this.values[IDX_SCORE] = Math.Min( Slot.MAXIMAL_SCORE, Math.Max( -Slot.MAXIMAL_SCORE, value ) );
                this.Scorings++;
            }
        }

        public int Scorings
        {
            get
            {
                return (int)this.values[IDX_SCORINGS];
            }
            // The private setter means Scorings only changes through assignments to Score.
            private set
            {
                this.values[IDX_SCORINGS] = value;
            }
        }

        public int Tests
        {
            get
            {
                return (int) this.values[IDX_TESTS];
            }
            set
            {
                this.values[IDX_TESTS] = value;
            }
        }
        public Slot Clone()
        {
            return new Slot( this );
        }          
    }
}
