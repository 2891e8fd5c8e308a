/*
 * Enumerates the three shapes a training point can take.
 */
namespace Anops.Training
{
    public enum TrainingpointShapes
    {
        Circle,
        Cross,
        Dot
    }
}
