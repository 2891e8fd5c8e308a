using Anops.Training.Gui.FixPointShapes.ColorAnimator;
namespace Anops.Training.Gui.FixPointShapes
{
    partial class ColorChangeFixPointShapeSettingsPanel
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.colorAnimationDescription = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.randomizeShapeChange = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.shapeChangeIntervalTime = new System.Windows.Forms.TrackBar();
            this.colorAnimatorSelection = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.shapeSelection = new System.Windows.Forms.CheckedListBox();
            this.shapeChangeTime = new System.Windows.Forms.Label();
            this.colorRangeForm = new ColorRangeForm();
            this.label5 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shapeChangeIntervalTime)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.Controls.Add(this.colorAnimationDescription, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.randomizeShapeChange, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.shapeChangeIntervalTime, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.colorAnimatorSelection, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.shapeSelection, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.shapeChangeTime, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.colorRangeForm, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 7);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 8;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(585, 286);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // colorAnimationDescription
            // 
            this.colorAnimationDescription.AutoSize = true;
            this.colorAnimationDescription.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tableLayoutPanel1.SetColumnSpan(this.colorAnimationDescription, 3);
            this.colorAnimationDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.colorAnimationDescription.Location = new System.Drawing.Point(3, 190);
            this.colorAnimationDescription.Name = "colorAnimationDescription";
            this.colorAnimationDescription.Size = new System.Drawing.Size(579, 1);
            this.colorAnimationDescription.TabIndex = 8;
            this.colorAnimationDescription.Text = "<Beschreibung>";
            this.colorAnimationDescription.Visible = false;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(116, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Fixationspunkt-Formen:";
            // 
            // randomizeShapeChange
            // 
            this.randomizeShapeChange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.randomizeShapeChange.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.randomizeShapeChange, 2);
            this.randomizeShapeChange.Location = new System.Drawing.Point(423, 88);
            this.randomizeShapeChange.Name = "randomizeShapeChange";
            this.randomizeShapeChange.Size = new System.Drawing.Size(159, 17);
            this.randomizeShapeChange.TabIndex = 1;
            this.randomizeShapeChange.Text = "zufällige Abfolge der Formen";
            this.randomizeShapeChange.UseVisualStyleBackColor = true;
            this.randomizeShapeChange.CheckedChanged += new System.EventHandler(this.randomizeShapeChange_CheckedChanged);
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 129);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(227, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Zeit zwischen Formänderungen (in Sekunden):";
            // 
            // shapeChangeIntervalTime
            // 
            this.shapeChangeIntervalTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.shapeChangeIntervalTime.AutoSize = false;
            this.shapeChangeIntervalTime.Location = new System.Drawing.Point(236, 121);
            this.shapeChangeIntervalTime.Maximum = 30;
            this.shapeChangeIntervalTime.Minimum = 1;
            this.shapeChangeIntervalTime.Name = "shapeChangeIntervalTime";
            this.shapeChangeIntervalTime.Size = new System.Drawing.Size(296, 29);
            this.shapeChangeIntervalTime.TabIndex = 4;
            this.shapeChangeIntervalTime.Value = 10;
            this.shapeChangeIntervalTime.Scroll += new System.EventHandler(this.shapeChangeIntervalTime_Scroll);
            this.shapeChangeIntervalTime.ValueChanged += new System.EventHandler(this.shapeChangeIntervalTime_ValueChanged);
            // 
            // colorAnimatorSelection
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.colorAnimatorSelection, 2);
            this.colorAnimatorSelection.Dock = System.Windows.Forms.DockStyle.Top;
            this.colorAnimatorSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.colorAnimatorSelection.DropDownWidth = 200;
            this.colorAnimatorSelection.FormattingEnabled = true;
            this.colorAnimatorSelection.Location = new System.Drawing.Point(236, 166);
            this.colorAnimatorSelection.Name = "colorAnimatorSelection";
            this.colorAnimatorSelection.Size = new System.Drawing.Size(346, 21);
            this.colorAnimatorSelection.TabIndex = 7;
            this.colorAnimatorSelection.SelectedIndexChanged += new System.EventHandler(this.colorAnimatorSelection_SelectedIndexChanged);
            this.colorAnimatorSelection.SelectionChangeCommitted += new System.EventHandler(this.colorAnimatorSelection_SelectionChangeCommitted);
            this.colorAnimatorSelection.SelectedValueChanged += new System.EventHandler(this.colorAnimatorSelection_SelectedValueChanged);
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 170);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(210, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Farbwechsel-Modus  des Fixationspunktes:";
            // 
            // shapeSelection
            // 
            this.shapeSelection.CheckOnClick = true;
            this.tableLayoutPanel1.SetColumnSpan(this.shapeSelection, 2);
            this.shapeSelection.ColumnWidth = 1;
            this.shapeSelection.Dock = System.Windows.Forms.DockStyle.Right;
            this.shapeSelection.FormattingEnabled = true;
            this.shapeSelection.Items.AddRange(new object[] {
            "Punkt",
            "Kreis",
            "Kreuz"});
            this.shapeSelection.Location = new System.Drawing.Point(304, 3);
            this.shapeSelection.MinimumSize = new System.Drawing.Size(4, 79);
            this.shapeSelection.Name = "shapeSelection";
            this.shapeSelection.Size = new System.Drawing.Size(278, 79);
            this.shapeSelection.TabIndex = 2;
            this.shapeSelection.SelectedIndexChanged += new System.EventHandler(this.shapeSelection_SelectedIndexChanged);
            this.shapeSelection.SelectedValueChanged += new System.EventHandler(this.shapeSelection_SelectedValueChanged);
            // 
            // shapeChangeTime
            // 
            this.shapeChangeTime.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.shapeChangeTime.AutoSize = true;
            this.shapeChangeTime.Location = new System.Drawing.Point(550, 129);
            this.shapeChangeTime.Name = "shapeChangeTime";
            this.shapeChangeTime.Size = new System.Drawing.Size(19, 13);
            this.shapeChangeTime.TabIndex = 9;
            this.shapeChangeTime.Text = "10";
            // 
            // colorRangeForm
            // 
            this.colorRangeForm.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.colorRangeForm.Animator = new LabLuminance50AAnimator();
            this.colorRangeForm.Location = new System.Drawing.Point(236, 194);
            this.colorRangeForm.Name = "colorRangeForm";
            this.colorRangeForm.Size = new System.Drawing.Size(296, 89);
            this.colorRangeForm.TabIndex = 10;
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 219);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(144, 39);
            this.label5.TabIndex = 11;
            this.label5.Text = "äußerer Kreis: Farbanimation \r\n\r\ninnerer Kreis: Kontrollfarbe ";
            this.label5.Click += new System.EventHandler(this.label5_Click);
            // 
            // ColorChangeFixPointShapeSettingsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel1);
            this.MinimumSize = new System.Drawing.Size(8, 255);
            this.Name = "ColorChangeFixPointShapeSettingsPanel";
            this.Size = new System.Drawing.Size(585, 286);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shapeChangeIntervalTime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox randomizeShapeChange;
        private System.Windows.Forms.CheckedListBox shapeSelection;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label colorAnimationDescription;
        private ColorRangeForm colorRangeForm;
        private System.Windows.Forms.TrackBar shapeChangeIntervalTime;
        private System.Windows.Forms.ComboBox colorAnimatorSelection;
        private System.Windows.Forms.Label shapeChangeTime;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
    }
}
