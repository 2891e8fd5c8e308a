/*
 * Lists the shapes available for drawing animations, including a custom option.
 */
namespace Anops.Training.Gui
{
    public enum AnimationDrawingShape
    {
        Dot,
        Circle,
        Rectangle,
        Cross,
        Custom
    }
}
