/*
 * Describes one training session by id, start and length, with equality and hash based only on the
 * id. AttractionDuration replays the current profile's events between Begin and End to sum the
 * time the player stayed attracted.
 */
using System;
using AltaRix.SQLite;
using LA = AltaRix;
using Anops.Storage.Database;
using Anops.Storage;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace Anops.Training
{
	internal class TrainingSession
	{
		public readonly DateTime Begin;
		public readonly TimeSpan Duration;
		public readonly Guid Id;

		public TrainingSession(Guid id, DateTime begin, TimeSpan duration)
		{
			this.Id = id;
			this.Begin = begin;
			this.Duration = duration;
		}

		public TimeSpan AttractionDuration
		{
			get
			{
				// The session counts as attracted from Begin; each AttractionLost adds the span
				// since the last mark, while AttractionRestored only moves the mark. Example:
				// Begin 10:00, lost 10:05, restored 10:07, End 10:20 gives 5 + 13 = 18 minutes.
				DateTime lastTimestamp = Begin;
				bool isAttracted = true;
				TimeSpan attractedTime = new TimeSpan();
				ProfilesManager.Instance.Current.Events.ForEach(Begin, End,
					delegate(DateTime timestamp, String text)
					{
						if (text.Equals("AttractionLost"))
						{
							// A second loss without a restore between them adds nothing.
							if (isAttracted)
								attractedTime += (timestamp - lastTimestamp);
							isAttracted = false;
							lastTimestamp = timestamp;
						}
						else if (text.Equals("AttractionRestored"))
						{
							isAttracted = true;
							lastTimestamp = timestamp;
						}
					});

				// Closes the final attracted stretch up to End; without it, a session with no loss
				// event would count zero.
				if (isAttracted)
				{
					attractedTime += (End - lastTimestamp);
				}

				return attractedTime;
			}
		}

		public DateTime End
		{
			get
			{
				return Begin + Duration;
			}	
		}

		public override bool Equals(object obj)
		{
			if (obj is TrainingSession)
			{
				return Id.Equals( ((TrainingSession)obj).Id );
			}
			else
			{
				return false;
			}
		}

		public override int GetHashCode()
		{
			return Id.GetHashCode();
		}

		public string ToLongString()
		{
			return Begin.ToShortDateString() + " " + Begin.ToShortTimeString() + " Uhr bis "
				+ End.ToShortTimeString() + " Uhr ( " + (int)(Math.Round(Duration.TotalMinutes)) + " Minuten )";
		}

		public override string ToString()
		{
			return String.Format("{0} {1} Uhr ({2} Min.)",
				Begin.ToShortDateString(), Begin.ToShortTimeString(), (int)(Math.Round(Duration.TotalMinutes)));
		}
	}	
}
