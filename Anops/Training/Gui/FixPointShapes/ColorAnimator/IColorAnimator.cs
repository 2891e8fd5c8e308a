/*
 * Declares a configuration-serializable color animator that gives a color for each animation step
 * and a separate color for attraction checks.
 */
using System.Drawing;
using Anops.Configuration.Storage;

namespace Anops.Training.Gui.FixPointShapes.ColorAnimator
{
	public interface IColorAnimator : IConfigurationSerializable
	{
		string Title { get; }
		string Description { get; }
		Color getColor(int currentStep, int totalSteps);

	    Color getCheckAttractionColor();
	}
}
