/*
 * Shows and edits a profile's training settings. LoadFrom copies the profile's settings into the
 * controls, and StoreTo writes them back. Contrast and sizes sit on sliders as tenths. The shape
 * box decides whether the colour-change panel shows and whether the fix point key can be chosen
 * freely. LoadFrom must run before StoreTo or KeyConflict, because it sets multipleTrainingPoints.
 * The OK button closes the dialog only after KeyConflict finds no clash.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Anops.Configuration;
using Anops.Forms.Configuration.Controls;
using Anops.Storage;
using Anops.Training.Gui;
using Anops.Training.Gui.FixPointShapes;
using Anops.Training.Styles;

namespace Anops.Forms.Configuration
{
	/// <summary>
	/// Lets the user set how the current profile trains: points, fix point, keys and session length.
	/// </summary>
	internal partial class SettingsForm : Form
	{
		private readonly GameKeySelector gameKeySelector;
		internal readonly ColorChangeFixPointShapeSettingsPanel colorChangePanel;
		private bool multipleTrainingPoints;

		public SettingsForm()
		{
			InitializeComponent();

			gameKeySelector = new GameKeySelector(fixPointShapeBox);
			colorChangePanel = new ColorChangeFixPointShapeFactory().newSettingsPanel();
			colorChangePanel.Dock = DockStyle.Fill;
			fixPointTable.Controls.Add(colorChangePanel, 0, 5);
			fixPointTable.SetColumnSpan(colorChangePanel, 2);
			// Runs the shape handler once so the panel's visibility and the key box match the
			// shape selected at start.
			fixPointShapeBox_SelectedIndexChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// Training points are sized in tenths of a degree, no smaller than the profile's style allows.
		/// </summary>
		public void LoadFrom(Profile profile)
		{
			Settings settings = profile.Settings;
			ITrainerStyle style = profile.TrainerStyle;

			contrastBar.Value = (int)Math.Round(settings.TrainingPoint.Contrast * 10);
			// Minimum is set before Value, and Math.Max raises small stored sizes to it. For
			// example, a size of 0.3 becomes 3, and with a minimum of 5 the slider shows 5.
			pointSizeBar.Minimum = style.MinimalTrainingPointSize;
			pointSizeBar.Value = Math.Max(pointSizeBar.Minimum, (int)Math.Round(settings.TrainingPoint.Size * 10));
			sessionDurationBox.Value = settings.Session.Timeout;

			fixPointKeyBox.Key = settings.Keymapping.FixPoint;
			fixPointShapeBox.Value = settings.FixPoint.Shape;
			fixPointSizeBar.Value = (int)Math.Round(settings.FixPoint.Size * 10);
			positionXBox.Value = settings.FixPoint.RelativePosition.X;
			positionYBox.Value = settings.FixPoint.RelativePosition.Y;
			checkIntervalBox.Value = settings.FixPoint.Timeout;
			colorChangePanel.Settings = settings.FixPoint.GetSettingsForFixPointShape(typeof(ColorChangeFixPointShape));

			// Cached for StoreTo and KeyConflict. Until LoadFrom runs it stays false, so only the
			// single training point key counts.
			multipleTrainingPoints = style.UsesMultipleTrainingPoints;
			trainingPointLabel.Visible = trainingPointKeyBox.Visible = !multipleTrainingPoints;
			trainingPointOLabel.Visible = trainingPointOKeyBox.Visible = multipleTrainingPoints;
			trainingPointXLabel.Visible = trainingPointXKeyBox.Visible = multipleTrainingPoints;
			trainingPointKeyBox.Key = settings.Keymapping.TrainingPoint;
			trainingPointOKeyBox.Key = settings.Keymapping.TrainingPointO;
			trainingPointXKeyBox.Key = settings.Keymapping.TrainingPointX;
		}

		public void StoreTo(Profile profile)
		{
			Settings settings = profile.Settings;

			// This undoes the tenths scaling of LoadFrom, so a slider value of 5 is stored as 0.5.
			settings.TrainingPoint.Contrast = contrastBar.Value / 10f;
			settings.TrainingPoint.Size = pointSizeBar.Value / 10f;
			settings.Session.Timeout = sessionDurationBox.Value;

			settings.FixPoint.Shape = fixPointShapeBox.Value;
			settings.FixPoint.Size = fixPointSizeBar.Value / 10f;
			settings.FixPoint.RelativePosition = new Point((int)positionXBox.Value, (int)positionYBox.Value);
			settings.FixPoint.Timeout = (int)checkIntervalBox.Value;
			// The colour-change settings are written only while that shape is selected. Otherwise
			// the stored ones stay as they were.
			if (fixPointShapeBox.Value.Equals(ColorChangeFixPointShape.Title))
			{
				settings.FixPoint.SetSettingsForFixPointShape(typeof(ColorChangeFixPointShape), colorChangePanel.Settings);
			}

			// Only the key boxes shown for this style are saved. The hidden mapping keeps its old
			// value.
			if (multipleTrainingPoints)
			{
				settings.Keymapping.TrainingPointO = trainingPointOKeyBox.Key;
				settings.Keymapping.TrainingPointX = trainingPointXKeyBox.Key;
			}
			else
			{
				settings.Keymapping.TrainingPoint = trainingPointKeyBox.Key;
			}
			settings.Keymapping.FixPoint = FixPointKeySelector.Key;
		}

		/// <summary>
		/// The shapes that GameKeySelector names are steered with its keys; the others use the key chosen in the box.
		/// </summary>
		private IKeySelector FixPointKeySelector
		{
			get
			{
				// A non-null key means the chosen shape fixes the key, and that key wins over the
				// box.
				if (gameKeySelector.Key != null)
					return gameKeySelector;
				return fixPointKeyBox;
			}
		}

		/// <summary>
		/// The reason the keys cannot be saved, or null when no two of them conflict.
		/// </summary>
		internal string KeyConflict()
		{
			List<VirtualKeyBlock> keys = new List<VirtualKeyBlock>();
			if (multipleTrainingPoints)
			{
				keys.Add(trainingPointOKeyBox.Key);
				keys.Add(trainingPointXKeyBox.Key);
			}
			else
			{
				keys.Add(trainingPointKeyBox.Key);
			}
			keys.Add(FixPointKeySelector.Key);

			// Compares every pair once, which is two or three keys, and reports the first pair
			// that conflicts.
			for (int i = 0; i < keys.Count; i++)
			{
				for (int j = i + 1; j < keys.Count; j++)
				{
					if (keys[i].Conflicts(keys[j]))
						return "Die Tasten \"" + keys[i].Title + "\" und \"" + keys[j].Title + "\" überschneiden sich." +
							Environment.NewLine + "Bitte wählen Sie für jede Reaktion andere Tasten.";
				}
			}
			return null;
		}

		private void fixPointShapeBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			colorChangePanel.Visible = fixPointShapeBox.Value.Equals(ColorChangeFixPointShape.Title);

			bool keyFixedByShape = gameKeySelector.Key != null;
			// When the shape fixes the key, the box shows that key and is locked, so the user
			// cannot pick another one.
			if (keyFixedByShape)
			{
				fixPointKeyBox.Key = gameKeySelector.Key;
			}
			fixPointKeyBox.Enabled = !keyFixedByShape;
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			string error = KeyConflict();
			// While keys clash, DialogResult is not set, so the form stays open for the user to
			// correct them.
			if (error != null)
			{
				MessageBox.Show(error, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			else
			{
				DialogResult = DialogResult.OK;
			}
		}
	}
}
