/*
 * A queue that holds back each training point until five newer ones have arrived, raising
 * PointAvailable for every point pushed out, and can drop incoming points on request.
 */
using System.Collections.Generic;

namespace Anops.Training
{
    internal class TrainingpointQueue : Queue<TrainingPoint>
    {
        private const int QUEUE_LENGTH = 5;

        private int discard = 0;
        public int Discard
        {
            get { return discard; }
            set { discard = value; }
        }

        internal struct PointAvailableArgs
        {
            public TrainingPoint Point;

            public PointAvailableArgs(TrainingPoint Point)
            {
                this.Point = Point;
            }
        }
        public delegate void PointAvailableHandler(object sender, PointAvailableArgs e);
        public event PointAvailableHandler PointAvailable;

        /// <summary>
        /// Hides the base Enqueue, so only calls made through this type apply these rules.
        /// </summary>
        public new void Enqueue(TrainingPoint point)
        {
            // A positive Discard drops that many points, one per call; a negative value drops
            // every point until Discard is set to zero again.
            if (Discard > 0)
            {
                Discard--;
                return;
            }

            if (Discard != 0)
            {
                // ignore all points until Discard == 0
                return;
            }

            base.Enqueue(point);

            // The sixth point enqueued pushes out the first; with no handler the oldest is just
            // dropped.
            while (this.Count > QUEUE_LENGTH)
            {
                if (PointAvailable != null)
                    PointAvailable(this, new PointAvailableArgs(this.Dequeue()));
                else
                    this.Dequeue();
            }
        }
    }
}
