/*
 * Collects training points into one session. A point fits when the builder is empty, or when it
 * shares the first point's contrast and size, is not earlier than begin, and comes at most TIMEOUT
 * seconds after end. Insert applies the same checks by throwing, then widens begin and end.
 * ToSession builds a session from the id, begin and the span from begin to end. The constructor
 * that takes a session copies its id and times but no contrast or size, so the first inserted
 * point fixes those.
 */
using System;

namespace Anops.Training
{
    class TrainingSessionBuilder
    {
        /// <summary>
        /// Measured in whole seconds and compared against the gap after end in IsAfter.
        /// </summary>
        public const int TIMEOUT = 600;// 10 Minuten

        private readonly Guid id = Guid.NewGuid();
        private DateTime? begin, end;
        private float? pointContrast, pointSize;

        public TrainingSessionBuilder()
        {
            this.IsEmpty = true;
        }

        /// <summary>
        /// Constructor for timeout checking, the parameter source is used as a reference
        /// </summary>
        public TrainingSessionBuilder(TrainingSession source)
        {
            this.id = source.Id;
            this.begin = source.Begin;
            this.end = source.End;
            this.IsEmpty = false;
        }

        public bool IsEmpty
        {
          get; private set; 
        }

        public bool Fits(TrainingPoint pt)
        {
            return this.IsEmpty || 
              (this.IsSuited(pt) && 
              !this.IsBefore(pt) && 
              !this.IsAfter(pt));
        }

        public void Insert(TrainingPoint pt)
        {
          if (this.IsBefore(pt))
            throw new ArgumentOutOfRangeException("Trainingspunkt zu früh!");

          if (this.IsAfter(pt))
            throw new ArgumentOutOfRangeException("Timeout");

          if (!this.IsSuited(pt))
            throw new ArgumentException("Ungültige Trainingspunkt-Parameter");

          // Contrast and size are set by the first inserted point and never change afterwards.
          if(!this.pointContrast.HasValue)
          {
            this.pointContrast = pt.Contrast;
            this.pointSize = pt.Size;
          }

          if (this.IsEmpty)
          {
            this.begin = pt.Timestamp;
            this.end = pt.Timestamp;
          }
          else
          {
            if (pt.Timestamp < this.begin)
              this.begin = pt.Timestamp;
            if (pt.Timestamp > this.end)
              this.end = pt.Timestamp;
          }
          this.IsEmpty = false;
        }

        public bool IsAfter(TrainingPoint pt)
        {
            return !this.IsEmpty &&
              (pt.Timestamp - this.end).Value.Ticks / TimeSpan.TicksPerSecond > TIMEOUT;
        }

        public bool IsBefore(TrainingPoint pt)
        {
          return !this.IsEmpty && pt.Timestamp < this.begin;
        }

        public bool IsSuited(TrainingPoint pt)
        {
          if(this.pointContrast.HasValue)
          {
            return this.pointContrast == pt.Contrast && 
              this.pointSize == pt.Size;
          }
          return true;
        }

        public TrainingSession ToSession()
        {
          if (!this.IsEmpty)
            return new TrainingSession(this.id, this.begin.Value, (this.end - this.begin).Value);
          else
            throw new NotSupportedException();
        }
    }
}
