using System;
using System.Collections.Generic;

namespace Anops.Training
{
    [Serializable]
    internal struct SlotArea
    {
        public SlotLocation Min;
        public SlotLocation Max;

        /// <summary>
        /// An empty slot area - one that has a size of zero.
        /// </summary>
        public static SlotArea Empty = new SlotArea(0, 0, 0, 0);
        /// <summary>
        ///  An arbitrary minimal size that has been chosen, could be reduced further
        /// </summary>
        public static SlotArea Minimal = new SlotArea(-15,-15,14,14);

        public SlotArea(int minx, int miny, int maxx, int maxy)
        {
            this.Min = new SlotLocation(minx, miny);
            this.Max = new SlotLocation(maxx, maxy);
        }

        public int Height
        {
            get
            {
                // Both bounds are inclusive, so Min.Y equal to Max.Y gives a height of 1.
                return this.Max.Y - this.Min.Y + 1;
            }
        }

        public int Width
        {
            get
            {
                // Both bounds are inclusive, so Min.X equal to Max.X gives a width of 1.
                return this.Max.X - this.Min.X + 1;
            }
        }

        public static IEnumerable<SlotLocation> Slots(int minX, int minY, int maxX, int maxY)
        {
            for (int x = minX; x <= maxX; x++)
            {
                for (int y = minY; y <= maxY; y++)
                {
                    yield return new SlotLocation(x, y);
                }
            }
        }

        public SlotArea Clone()
        {
            return new SlotArea(this.Min.X, this.Min.Y, this.Max.X, this.Max.Y);
        }

        /// <summary>
        /// Widens the bounds just enough to cover the given slot; Empty starts out covering (0, 0).
        /// New bounds are set, so copies of this area, such as Empty, keep theirs.
        /// </summary>
        public void Include(int x, int y)
        {
            this.Min = new SlotLocation(Math.Min(this.Min.X, x), Math.Min(this.Min.Y, y));
            this.Max = new SlotLocation(Math.Max(this.Max.X, x), Math.Max(this.Max.Y, y));
        }

        /// <summary>
        /// Yields every location in the inclusive bounds, column by column; nothing is yielded when
        /// Min exceeds Max on either axis.
        /// </summary>
        public IEnumerable<SlotLocation> Slots()
        {
            for (int x = Min.X; x <= Max.X; x++)
            {
                for (int y = Min.Y; y <= Max.Y; y++)
                {
                    yield return new SlotLocation(x, y);
                }
            }
        }
    }
}
