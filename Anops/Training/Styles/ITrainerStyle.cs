/*
 * Declares a training style that supplies display texts, a minimum point size and a default key
 * mapping, says whether it uses several points, and generates and inserts points for a situation.
 */
using Anops.Configuration;
using System.Windows.Forms;

namespace Anops.Training.Styles
{
    internal interface ITrainerStyle
    {
        string ModeTitle { get; }
        string ModeTooltip { get; }
        string Name { get; }
        bool UsesMultipleTrainingPoints { get; }
        int MinimalTrainingPointSize { get; }
        VirtualKeyBlock DefaultKeymappingFixPoint { get; }

        string KeymappingInfoMessage { get; }

        TrainingPoint GeneratePoint(TrainingSituation situation);
        void InsertPoint(TrainingSituation situation, TrainingPoint trainingPoint);
        /// <summary>
        /// Each input handler returns a bool and reports, through out parameters, an optional shape
        /// and a timeout.
        /// </summary>
        bool OnMouseClick(MouseEventArgs e, out TrainingpointShapes? shape, out int timeout);
        bool OnKeyDown(KeyEventArgs e, out TrainingpointShapes? shape, out int timeout);
        bool OnKeyPress(KeyPressEventArgs e, out TrainingpointShapes? shape, out int timeout);
    }
}
