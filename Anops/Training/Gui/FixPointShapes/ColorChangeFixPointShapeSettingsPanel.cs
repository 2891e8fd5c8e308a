/*
 * Edits a ColorChangeFixPointShapeSettings model through a panel of controls. The constructor
 * fills the shape list and the animator combo. After that, each control event calls
 * updateModelFromUi, which writes the controls into the private settings field. Assigning Settings
 * goes the other way: updateUiFromModel pushes the model into the controls, and ignoreUpdates
 * keeps the resulting control events from writing back. SettingChanged marks the panel dirty and
 * raises SettingsChangedHandler, which lets the owner check SettingsChanged and clear it with
 * ResetSettingsChangedFlag.
 */
using Anops.Configuration;
using Anops.Training.Gui.FixPointShapes.ColorAnimator;
using System;
using System.Windows.Forms;
namespace Anops.Training.Gui.FixPointShapes
{
    public partial class ColorChangeFixPointShapeSettingsPanel : UserControl
    {
        /// <summary>
        /// Supplies the animator titles shown in the combo and turns a title back into an animator
        /// in updateModelFromUi.
        /// </summary>
        private ColorAnimatorFacade colorAnimatorFacade = new ColorAnimatorFacade();
        /// <summary>
        /// Starts as a default-constructed model until the Settings setter replaces it.
        /// </summary>
        private ColorChangeFixPointShapeSettings settings = new ColorChangeFixPointShapeSettings();
        public ColorChangeFixPointShapeSettingsPanel() {
            InitializeComponent();

            // Replaces the designer's fixed items with shape names. Both update methods map them
            // back with GeometricShapes.byName, so each shape's ToString must be a name byName
            // accepts.
            shapeSelection.Items.Clear();
            foreach (GeometricShape shape in GeometricShapes.getShapes()) {
                shapeSelection.Items.Add(shape.ToString());
            }

            colorAnimatorSelection.Items.Clear();
            foreach(string animatorTitle in colorAnimatorFacade.getAnimatorTitles()) {
                colorAnimatorSelection.Items.Add(animatorTitle);
            }
            // Needs at least one animator title. Setting the index fires the designer-wired
            // handlers, so updateModelFromUi runs once on the default model. SettingChanged is not
            // bound yet, so this does not mark the panel dirty.
            colorAnimatorSelection.SelectedIndex = 0;  //Use first animator by default

            // For non-professional registrations the combo is only hidden. The model still takes
            // its animator from the combo's current selection.
            applyLicenseRestrictionUi();

            {   //bind settings
                // These are added after the designer's handlers, and handlers run in subscription
                // order. So the model has already been updated when SettingsChangedHandler is
                // raised.
                shapeSelection.SelectedValueChanged += new System.EventHandler(SettingChanged);
                randomizeShapeChange.CheckedChanged += new System.EventHandler(SettingChanged);
                shapeChangeIntervalTime.ValueChanged += new System.EventHandler(SettingChanged);
                colorAnimatorSelection.SelectedValueChanged += new System.EventHandler(SettingChanged);
            }
        }

        #region change monitoring

        public event EventHandler SettingsChangedHandler;

        private void SettingChanged(object sender, EventArgs args) {
            SettingsChanged = true;
            if (SettingsChangedHandler != null) {
                SettingsChangedHandler(this, args);
            }
        }

        #endregion
        private void applyLicenseRestrictionUi() {
            if (!SystemSettings.Current.Registration.IsProfessional) {
                this.label3.Visible = false;
                this.colorAnimatorSelection.Visible = false;
            }
        }

        /// <summary>
        /// Returns a new object built from the internal model, never the field itself.
        /// </summary>
        public ColorChangeFixPointShapeSettings Settings {
            get {
                return new ColorChangeFixPointShapeSettings(settings);
            }
            set {
                // The order matters. Pushing the model into the controls fires SettingChanged,
                // which ignoreUpdates does not block. Clearing the flag afterwards leaves a
                // freshly loaded panel marked unchanged.
                settings = new ColorChangeFixPointShapeSettings(value);
                updateUiFromModel();
                SettingsChanged = false;
            }
        }

        public bool SettingsChanged { get; private set; }

        public void ResetSettingsChangedFlag() {
            SettingsChanged = false;
        }

        /// <summary>
        /// True only while updateUiFromModel runs, so a half-loaded UI is never written back into
        /// the model.
        /// </summary>
        private bool ignoreUpdates;

        //Update the model from current UI selection
        private void updateModelFromUi() {
            if (ignoreUpdates) { return; }
            if (settings == null) { return; }

            settings.ChangeShapeIntervalSeconds = shapeChangeIntervalTime.Value;
            settings.ColorAnimator = colorAnimatorFacade.getAnimatorForTitle(colorAnimatorSelection.Text);

            settings.RandomizeShapes = randomizeShapeChange.Checked;
            // Keeps at least one shape selected. If every box is unchecked, item 0 is checked
            // again before the list is copied.
            if (shapeSelection.CheckedItems.Count == 0) {
                shapeSelection.SetItemChecked(0, true);
                shapeSelection.Invalidate();
            }
            // Rebuilt from scratch in list order on every call.
            settings.SelectedShapes.Clear();
            foreach (string selectedShape in shapeSelection.CheckedItems) {
                GeometricShape shape = GeometricShapes.byName(selectedShape);
                settings.SelectedShapes.Add(shape);
            }

            updateUiFromUi();
        }

        private void updateUiFromUi() {
            colorAnimationDescription.Text = settings.ColorAnimator.Description;
            this.shapeChangeTime.Text = shapeChangeIntervalTime.Value.ToString();
            colorRangeForm.Animator = settings.ColorAnimator;
        }


        //update the UI from current model
        private void updateUiFromModel() {
            ignoreUpdates = true;
            // The TrackBar only accepts 1 to 30 (designer Minimum and Maximum). A stored interval
            // outside that range throws ArgumentOutOfRangeException.
            this.shapeChangeIntervalTime.Value = settings.ChangeShapeIntervalSeconds;
            this.shapeChangeTime.Text = shapeChangeIntervalTime.Value.ToString();
            // Matches by title string without breaking, so the last match wins. If no title
            // matches, the combo keeps its old selection, but the description and the preview
            // still show the model's animator.
            for (int animatorIndex = 0; animatorIndex < colorAnimatorSelection.Items.Count; animatorIndex++) {
                if (colorAnimatorSelection.Items[animatorIndex].Equals(settings.ColorAnimator.Title)) {
                    colorAnimatorSelection.SelectedIndex = animatorIndex;
                }
            }
            colorAnimationDescription.Text = settings.ColorAnimator.Description;
            colorRangeForm.Animator = settings.ColorAnimator;
            randomizeShapeChange.Checked = settings.RandomizeShapes;
            for (int i = 0; i < shapeSelection.Items.Count; i++) {
                string shapeName = shapeSelection.Items[i].ToString();
                GeometricShape shape = GeometricShapes.byName(shapeName);
                bool shapeSelected = settings.SelectedShapes.Contains(shape);
                shapeSelection.SetItemChecked(i, shapeSelected);
            }
            if (shapeSelection.CheckedItems.Count == 0) {
                shapeSelection.SetItemChecked(0, true);
            }
            ignoreUpdates = false;
        }

        #region UI events

        private void shapeSelection_SelectedIndexChanged(object sender, EventArgs e) {
        }

        private void shapeSelection_SelectedValueChanged(object sender, EventArgs e) {
            updateModelFromUi();
        }

        private void shapeChangeIntervalTime_ValueChanged(object sender, EventArgs e) {
            updateModelFromUi();
        }

        private void randomizeShapeChange_CheckedChanged(object sender, EventArgs e) {
            updateModelFromUi();
        }

        /// <summary>
        /// One combo change raises several of these events, so updateModelFromUi can run more than
        /// once for it. Each run rebuilds the same state.
        /// </summary>
        private void colorAnimatorSelection_SelectedIndexChanged(object sender, EventArgs e) {
            updateModelFromUi();
        }

        private void colorAnimatorSelection_SelectionChangeCommitted(object sender, EventArgs e) {
            updateModelFromUi();
        }

        private void colorAnimatorSelection_SelectedValueChanged(object sender, EventArgs e) {
            updateModelFromUi();
        }

        private void shapeChangeIntervalTime_Scroll(object sender, EventArgs e) {
            updateModelFromUi();
        }

        private void label5_Click(object sender, EventArgs e) {

        }
        #endregion

    }
}
