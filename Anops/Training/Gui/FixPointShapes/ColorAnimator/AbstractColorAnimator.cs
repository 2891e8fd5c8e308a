using System.Drawing;
using Anops.Configuration.Storage;

namespace Anops.Training.Gui.FixPointShapes.ColorAnimator
{
    /// <summary>
    /// Bietet ein einfaches abstraktes Gerüst um ColorAnimators zu erstellen.
    /// </summary>
    public abstract class AbstractColorAnimator : IColorAnimator, IConfigurationSerializable
    {
        private string title;
        private string description;

        /// <summary>
        /// Gibt die aktuelle Farbe des Animators abhängig vom gegebenen Schritt zurück.
        /// </summary>
        /// <param name="currentStep">Aktueller Schritt.</param>
        /// <param name="totalSteps">Anzahl Schritte im Fixpunkt.</param>
        /// <returns>die aktuelle Farbe des Fixpunkts.</returns>
        public abstract Color getColor(int currentStep, int totalSteps);

        /// <summary>
        /// Gibt die Farbe des Aufmerksamkeitsanimators unabhängig vom aktuellen Schritt zurück.
        /// </summary>
        /// <returns>die Farbe des Aufmerksamkeitsanimators</returns>
        public abstract Color getCheckAttractionColor();

        /// <summary>
        /// Erstellt einen neuen AbstractColorAnimator
        /// </summary>
        /// <param name="title">Der Titel dieses Animators (kurz)</param>
        /// <param name="description">Die Beschreibung dieses Animatos (lang)</param>
        public AbstractColorAnimator(string title, string description)
        {
            this.title = title;
            this.description = description;
        }

        /// <summary>
        /// Die lange Beschreibung dieses ColorAnimators.
        /// </summary>
        public string Description
        {
            get { return description; }
        }

        /// <summary>
        /// Der Titel dieses ColorAnimators.
        /// </summary>
        public string Title
        {
            get { return title; }
        }

        /// <summary>
        /// Empty by default, so animators without settings need no override.
        /// </summary>
        public virtual void Serialize(IConfigurationStorage storage)   {}

        public virtual void Deserialize(IConfigurationStorage storage) {}
    }
}
