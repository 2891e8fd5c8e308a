/*
 * Registers nine colour animators in a dictionary keyed by each animator's Title. Callers can list
 * those titles or fetch an animator by one of them. The same animator instance is returned every
 * time its title is requested.
 */
using System.Collections.Generic;

namespace Anops.Training.Gui.FixPointShapes.ColorAnimator
{
    public class ColorAnimatorFacade
    {
        private Dictionary<string, IColorAnimator> animators = new Dictionary<string, IColorAnimator>();

        /// <summary>
        /// Dictionary.Add throws ArgumentException on a duplicate key, so the nine titles must be
        /// distinct or construction fails.
        /// </summary>
        public ColorAnimatorFacade()
        {
            IColorAnimator animator = new LabLuminance50AAnimator();
            this.animators.Add(animator.Title, animator);

            animator = new LabLuminance50BAnimator();
            this.animators.Add(animator.Title, animator);

            animator = new LabLuminance50CAnimator();
            this.animators.Add(animator.Title, animator);

            animator = new LabLuminance65AAnimator();
            this.animators.Add(animator.Title, animator);

            animator = new LabLuminance65BAnimator();
            this.animators.Add(animator.Title, animator);

            animator = new LabLuminance65CAnimator();
            this.animators.Add(animator.Title, animator);

            animator = new LabLuminance80AAnimator();
            this.animators.Add(animator.Title, animator);

            animator = new LabLuminance80BAnimator();
            this.animators.Add(animator.Title, animator);

            animator = new LabLuminance80CAnimator();
            this.animators.Add(animator.Title, animator);
        }

        public List<string> getAnimatorTitles()
        {
            // Returns a new list, so callers can change it without touching the dictionary.
            // Dictionary does not specify key order, so the titles need not come back in
            // registration order.
            return new List<string>(this.animators.Keys);
        }

        public IColorAnimator getAnimatorForTitle(string title)
        {
            IColorAnimator animator = null;
            // An unknown title leaves animator at null and returns it instead of throwing. A null
            // title makes TryGetValue throw ArgumentNullException.
            this.animators.TryGetValue(title, out animator);

            return animator;
        }
    }
}
