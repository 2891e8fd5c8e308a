/*
 * A slider with a label docked to its right that shows the slider's value as text from
 * FormatValue. Each slider change refreshes the label, then raises ValueChanged with this control
 * as sender.
 */
using System;
using System.Windows.Forms;

namespace Anops.Forms.Configuration.Controls {
	/// <summary>
	/// Slider that shows its current value, formatted by <see cref="FormatValue"/>, beside it.
	/// </summary>
	internal class SizeBar : UserControl {
		private TrackBar trackBar;
		private Label valueLabel;

		public SizeBar() {
			InitializeComponent();
			// The label is set here because the handler runs only when the value changes, so it
			// would stay empty until the first move.
			valueLabel.Text = FormatValue(trackBar.Value);
		}

		/// <summary>
		/// Raised when the slider's value changes.
		/// </summary>
		public event EventHandler ValueChanged;

		public int Minimum {
			get { return trackBar.Minimum; }
			set { trackBar.Minimum = value; }
		}

		public int Maximum {
			get { return trackBar.Maximum; }
			set { trackBar.Maximum = value; }
		}

		public int Value {
			get { return trackBar.Value; }
			set { trackBar.Value = value; }
		}

		/// <summary>
		/// Formats the <paramref name="value"/> of the control.
		/// </summary>
		/// <param name="value">Value to format</param>
		protected virtual string FormatValue(int value) {
			return value.ToString();
		}

		/// <summary>
		/// The label is updated before subscribers are notified, so they already see the new text.
		/// </summary>
		private void trackBar_ValueChanged(object sender, EventArgs e) {
			valueLabel.Text = FormatValue(trackBar.Value);

			if (ValueChanged != null)
				ValueChanged(this, e);
		}

		private void InitializeComponent() {
			this.trackBar = new TrackBar();
			this.valueLabel = new Label();
			((System.ComponentModel.ISupportInitialize)(this.trackBar)).BeginInit();
			this.SuspendLayout();
			// 
			// trackBar
			// 
			this.trackBar.Dock = DockStyle.Fill;
			this.trackBar.Name = "trackBar";
			this.trackBar.TabIndex = 0;
			this.trackBar.ValueChanged += new EventHandler(this.trackBar_ValueChanged);
			// 
			// valueLabel
			// 
			this.valueLabel.Dock = DockStyle.Right;
			this.valueLabel.Name = "valueLabel";
			this.valueLabel.Size = new System.Drawing.Size(50, 45);
			this.valueLabel.TabIndex = 1;
			this.valueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// SizeBar
			// 
			this.Controls.Add(this.trackBar);
			this.Controls.Add(this.valueLabel);
			this.Name = "SizeBar";
			this.Size = new System.Drawing.Size(250, 45);
			((System.ComponentModel.ISupportInitialize)(this.trackBar)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
