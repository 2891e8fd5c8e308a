/*
 * Holds a map slot as two integer coordinates and lazily lists every slot strictly within a
 * Euclidean radius of it.
 */
using System;
using System.Collections.Generic;

namespace Anops.Training
{
	/// <summary>
	/// A slot on a map specified by two integers.
	/// </summary>
	[Serializable]
	internal class SlotLocation
	{
		public int X;
		public int Y;

		public SlotLocation(int x, int y)
		{
			X = x;
			Y = y;
		}

		public IEnumerable<SlotLocation> SlotsInRadius(int radius)
		{
			for (int x = 0; x <= radius; x++)
			{
				for (int y = 0; y <= radius; y++)
				{
					float rad = (float)Math.Sqrt((x * x) + (y * y));
					// Boundary excluded: with radius 2, offset (1,1) at about 1.41 is kept but
					// (2,0) is dropped; radius 0 yields nothing.
					if (rad < radius)
					{
						yield return new SlotLocation(X + x, Y + y);
						// Mirrors only nonzero offsets, so slots on the axes are not yielded
						// twice.
						if (x != 0)
							yield return new SlotLocation(X - x, Y + y);
						if (y != 0)
						{
							yield return new SlotLocation(X + x, Y - y);
							if (x != 0)
								yield return new SlotLocation(X - x, Y - y);
						}
					}
				}
			}
		}
	}
}
