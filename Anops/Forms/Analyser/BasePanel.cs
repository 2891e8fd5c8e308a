/*
 * Base for analyser panels that draw a training session. Setting Session calls OnSessionChanged,
 * which invalidates the panel, and OnPaint hands the client area to the subclass's Draw only while
 * a session is set. Profile, sessions, situation and trainer style are read from the current
 * profile on every access. Two static helpers map scores to shades.
 */
namespace Anops.Forms.Analyser {
	using System.Drawing;
	using System.Windows.Forms;

	using AltaRix.Generic;

	using Anops.Storage;
	using Anops.Training;
	using Anops.Training.Styles;

	abstract class BasePanel : UserControl {

		public abstract bool IsTrainerSupported { get; }

		public abstract void Draw(Graphics g, Rectangle area);

		private TrainingSession _session;
		public TrainingSession Session {
			get { return this._session; }
			set {
				this._session = value;

				this.OnSessionChanged(System.EventArgs.Empty);
			}
		}

		protected Profile Profile { get { return ProfilesManager.Instance.Current; } }
		protected ITrainingSessions Sessions { get { return Profile.Sessions; } }
		/// <summary>
		/// Looks up the situation stored for the session in the current profile, and gives null
		/// when no session is set.
		/// </summary>
		protected TrainingSituation Situation { get { return Session == null ? null : Profile.Situations[Session]; } }
		protected ITrainerStyle TrainerStyle { get { return Profile.TrainerStyle; } }

		protected static Color ColorFromBrightness(int br) {
			return new HsbColor(168f, 255f - br, 194f + br * 61 / 255.0f).Color;
		}

		protected static Color ColorFromScore(float score) {
			// Maps a score from -10 to 10 onto brightness 0 to 255. A score of 0 gives
			// floor(127.5) = 127, so brightness 128; a score of 10 gives 255 and -10 gives 0.
			return ColorFromBrightness(255 - (int)System.Math.Floor(-255f * score / 20f + 127.5f));
		}

		protected SizeF DrawStringCentered(Graphics g, string s, int centerX, int top, Font font) {
			var format = new StringFormat();

			format.Alignment = StringAlignment.Center;
			format.LineAlignment = StringAlignment.Center;

			SizeF size = g.MeasureString(s, font);

			g.DrawString(s, font, Brushes.Black, new RectangleF(new PointF(centerX - (size.Width / 2), top), size), format);
			format.Dispose();
			
			return size;
		}

		protected override void OnPaint(PaintEventArgs e) {
			if(Session == null) return;

			Draw(e.Graphics, ClientRectangle);
		}

		protected virtual void OnSessionChanged(System.EventArgs e) {
			this.Invalidate();
		}

		protected override void OnSizeChanged(System.EventArgs e) {
			Invalidate();

			base.OnSizeChanged(e);
		}
	}
}
