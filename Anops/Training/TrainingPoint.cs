using System;
using System.Drawing;
using System.Globalization;
using Anops.Storage;
using Anops.Configuration;
using AltaRix.Generic.Algorithmns;

namespace Anops.Training
{
	/// <summary>
	/// A single stimulus presentation: where it appeared in fractional field coordinates, how it
	/// looked, and whether and how fast it was recognised.
	/// </summary>
	[Serializable]
	class TrainingPoint
	{
		readonly TrainingpointShapes shape = TrainingpointShapes.Dot;
		TimeSpan reactionTime = TimeSpan.Zero;

		readonly float contrast, size;
		PointF angle;
		SlotLocation location;
		TrainingpointShapes? seenshape;
		DateTime timestamp;

		/// <summary>
		/// Erstellt einen neuen Trainingspunkt.
		/// </summary>
		/// <param name="angleX">Winkelkoordinate x</param>
		/// <param name="angleY">Winkelkoordinate y</param>
		/// <param name="variation">Füge eine Zufallsabweichung um diese Dezimalstelle hinzu.</param>
		/// <param name="shape">Stil des Testpunktes.</param>
		public TrainingPoint(int angleX, int angleY, float variation, TrainingpointShapes shape)
		{
			this.shape = shape;

			contrast = ProfilesManager.Instance.Current.Settings.TrainingPoint.Contrast;
			size = ProfilesManager.Instance.Current.Settings.TrainingPoint.Size;

			// Each coordinate gets a random offset in [0, variation), so the point stays inside
			// the slot floor(angleX), floor(angleY) for variation up to 1.
			angle = new PointF(angleX + NextRandom(variation), angleY + NextRandom(variation));
			this.timestamp = DateTime.Now;
		}

		/// <summary>
		/// Rebuilds a stored point; reactionTime is taken as whole milliseconds, and an empty
		/// recognizedShape means nothing was seen.
		/// </summary>
		public TrainingPoint(DateTime timestamp, double angleX, double angleY, int reactionTime, float contrast, float size, string shape, string recognizedShape)
		{
			this.shape = (TrainingpointShapes) Enum.Parse(typeof(TrainingpointShapes), shape);
			this.contrast = contrast;
			this.size = size;

			angle = new PointF((float) angleX, (float) angleY);
			this.timestamp = timestamp;
			this.reactionTime = new TimeSpan(0, 0, 0, 0, reactionTime);
			this.seenshape = string.IsNullOrEmpty(recognizedShape) ? null : (TrainingpointShapes?) Enum.Parse(typeof(TrainingpointShapes), recognizedShape);
		}

		/// <summary>
		/// Create a traningPoint from a string from database
		/// </summary>
		/// <param name="data"></param>
		public TrainingPoint(string[] data)
		{
			// The record needs at least timestamp, X, Y and reaction time; lines starting with "#"
			// are comments and are rejected.
			if (data.Length < 4)
			{
				throw new ArgumentOutOfRangeException();
			}
			if (data[0].StartsWith("#"))
			{
				throw new ArgumentOutOfRangeException();
			}

			this.timestamp = DateTime.ParseExact(data[0], "yyyyMMddHHmmss", CultureInfo.InvariantCulture);

			this.angle = new PointF((float) double.Parse(data[1], CultureInfo.InvariantCulture.NumberFormat), (float) double.Parse(data[2], CultureInfo.InvariantCulture.NumberFormat));

			switch (data.Length)
			{
				// Four-field records hold the reaction time in seconds, have Y mirrored, and carry
				// no contrast or size, so both become 1.0.
				case 4:
					// Seconds to ticks: 0.45 s gives 4,500,000 ticks; anything over one second is
					// treated as not recognised.
					reactionTime = new TimeSpan((long) Math.Round(Math.Abs(double.Parse(data[3], CultureInfo.InvariantCulture.NumberFormat)*TimeSpan.TicksPerSecond)));
					if (reactionTime.Ticks > TimeSpan.TicksPerSecond)
					{
						reactionTime = new TimeSpan(0);
					}
					angle = new PointF(angle.X, -angle.Y);
					contrast = 1.0f;
					size = 1.0f;
					break;
				// Eight-field records match the layout written by ToString, with reaction time in
				// milliseconds.
				case 8:
					reactionTime = new TimeSpan(0, 0, 0, 0, int.Parse(data[3], CultureInfo.InvariantCulture.NumberFormat));
					contrast = (float) double.Parse(data[4], CultureInfo.InvariantCulture.NumberFormat);
					size = (float) double.Parse(data[5], CultureInfo.InvariantCulture.NumberFormat);
					shape = (TrainingpointShapes) Enum.Parse(typeof(TrainingpointShapes), data[6], true);
					if (data[7].Equals("null", StringComparison.InvariantCultureIgnoreCase))
					{
						seenshape = null;
					}
					else
					{
						seenshape = (TrainingpointShapes?) Enum.Parse(typeof(TrainingpointShapes), data[7], true);
					}

					break;
				default:
					// Any other field count is rejected.
					throw new NotImplementedException();
			}
		}

		/// <summary>
		/// Farbe die verwendet wird um den Trainingspunkt darzustellen.
		/// </summary>
		public Color Color
		{
			get
			{
				// Contrast 0 gives alpha 0 and RGB (33, 74); contrast 1 gives opaque white.
				// Contrast outside 0..1 leaves the 0..255 range and FromArgb throws.
				return Color.FromArgb(
					(int) (255f*Contrast),
					(int) (33f + Contrast*222f),
					(int) (74f + Contrast*181f));
			}
		}

		/// <summary>
		/// Kontrast des Trainingspunktes, welcher für die Glaukomerkennung notwendig ist.
		/// </summary>
		public float Contrast
		{
			get { return contrast; }
		}

		/// <summary>
		/// Ausgangswinkel des Trainingspunktes in Fraktionalen Koordinaten.
		/// </summary>
		public PointF FractionalAngle
		{
			get { return angle; }
		}

		/// <summary>
		/// Ausgangswinkel des Trainingspunktes in SlotKoordinaten.
		/// </summary>
		public SlotLocation Location
		{
			get
			{
				if (location == null)
				{
					// Floor, not truncation, so -0.3 falls into slot -1 rather than 0; computed
					// once and cached.
					location = new SlotLocation((int) Math.Floor(angle.X), (int) Math.Floor(angle.Y));
				}
				return location;
			}
		}

		public bool OxMode
		{
			get { return !shape.Equals(TrainingpointShapes.Dot); }
		}

		/// <summary>
		/// Zeit die zur Erkennung benötigt wurde, hier 0 falls der Testpunkt nicht erkannt wurde.
		/// </summary>
		public TimeSpan ReactionTime
		{
			get { return reactionTime; }
		}

		public TrainingpointShapes? SeenShape
		{
			get { return seenshape; }
		}

		public TrainingpointShapes Shape
		{
			get { return shape; }
		}

		/// <summary>
		/// Größe der Trainingspunktes, welcher für die Glaukomerkennung notwendig ist.
		/// </summary>
		public float Size
		{
			get { return size; }
		}

		/// <summary>
		/// Zeitpunkt als der Trainingspunkt dargestellt wurde.
		/// </summary>
		public DateTime Timestamp
		{
			get { return timestamp; }
		}

		/// <summary>
		/// Gibt an ob der Trainingspunkt erkannt wurde.
		/// </summary>
		public bool WasRecognized
		{
			// A zero reaction time is the marker for "not recognised", both in memory and in the
			// stored text.
			get { return reactionTime.Ticks != 0; }
		}

		public bool WasShapeRecognized
		{
			get { return WasRecognized && shape.Equals(seenshape); }
		}

		public float NextRandom(float variation)
		{
			float val = ((float) RandomNumbers.NextDouble())*variation;
			// Repeats the draw until the result is strictly below variation, so rounding to float
			// cannot reach the upper bound.
			while (val == variation)
			{
				val = ((float) RandomNumbers.NextDouble())*variation;
			}
			return val;
		}

		public void SetRecognized(TrainingpointShapes? seenShape)
		{
			if (seenShape != null)
			{
				// Reaction time runs from construction to the response, so the point must be
				// created when it is shown.
				this.reactionTime = DateTime.Now - timestamp;
			}
			else
			{
				this.reactionTime = TimeSpan.Zero;
			}

			this.seenshape = seenShape;
		}

		/// <summary>
		/// Writes the eight-field layout read back by the string[] constructor; "0.#" keeps only
		/// one decimal, so precision is lost on a round trip.
		/// </summary>
		public override string ToString()
		{
			string[] fields = new string[]
								{
									timestamp.ToString("yyyyMMddHHmmss"),
									FractionalAngle.X.ToString("0.#", CultureInfo.InvariantCulture.NumberFormat),
									FractionalAngle.Y.ToString("0.#", CultureInfo.InvariantCulture.NumberFormat),
									Convert.ToString((int) reactionTime.TotalMilliseconds),
									Contrast.ToString("0.#", CultureInfo.InvariantCulture.NumberFormat),
									Size.ToString("0.#", CultureInfo.InvariantCulture.NumberFormat),
									this.Shape.ToString(),
									(reactionTime.Ticks == 0) ? "null" : this.SeenShape.ToString()
								};

			return string.Join(",", fields);
		}
	}
}
