/*
 * Declares a grid of slots indexed by x and y, with per-slot score and emptiness queries.
 */
using Anops.Configuration;

namespace Anops.Training
{
    internal interface ISlotMatrix
    {
        Slot this[int x, int y] { get; }
        float GetSlotScore(int x, int y);
        bool IsSlotEmpty(int x, int y);
    }
}
