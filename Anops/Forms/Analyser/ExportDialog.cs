/*
 * Collects the export options for sessions. One radio group chooses which sessions to export and
 * another chooses weekly or monthly grouping, and callers read both back through ExportArea and
 * ReportFrequency after the dialog closes. The export button opens a save dialog for a PDF path,
 * and only confirming that dialog closes this one with OK. FileName is therefore meaningful only
 * after an OK result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Anops.Forms.Analyser
{
    /// <summary>
    /// Asks which sessions to export and how to group them, then for the PDF file to write.
    /// </summary>
    internal class ExportDialog : Form
    {
        private GroupBox areaGroupBox;
        private RadioButton everythingRadioButton;
        private RadioButton selectionOnlyRadioButton;
        private GroupBox frequencyGroupBox;
        private RadioButton weeklyRadioButton;
        private RadioButton monthlyRadioButton;
        private Button exportButton;
        private Button cancelButton;
        private SaveFileDialog saveFileDialog;

        public ExportDialog()
        {
            InitializeComponent();
        }

        public ExportArea ExportArea
        {
            // Everything is checked when the dialog opens, so this gives Everything unless the
            // user picks the selection option.
            get { return selectionOnlyRadioButton.Checked ? ExportArea.SelectionOnly : ExportArea.Everything; }
        }

        public ReportFrequency ReportFrequency
        {
            get { return monthlyRadioButton.Checked ? ReportFrequency.Monthly : ReportFrequency.Weekly; }
        }

        /// <summary>
        /// The PDF file chosen when the dialog was confirmed.
        /// </summary>
        public string FileName
        {
            get { return saveFileDialog.FileName; }
        }

        /// <summary>
        /// The dialog closes with OK only once a file has been chosen.
        /// </summary>
        private void exportButton_Click(object sender, EventArgs e)
        {
            // Cancelling the file dialog leaves this dialog open with its choices kept.
            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
                this.DialogResult = DialogResult.OK;
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.areaGroupBox = new GroupBox();
            this.everythingRadioButton = new RadioButton();
            this.selectionOnlyRadioButton = new RadioButton();
            this.frequencyGroupBox = new GroupBox();
            this.weeklyRadioButton = new RadioButton();
            this.monthlyRadioButton = new RadioButton();
            this.exportButton = new Button();
            this.cancelButton = new Button();
            this.saveFileDialog = new SaveFileDialog();
            this.areaGroupBox.SuspendLayout();
            this.frequencyGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // areaGroupBox
            // 
            this.areaGroupBox.Controls.Add(this.everythingRadioButton);
            this.areaGroupBox.Controls.Add(this.selectionOnlyRadioButton);
            this.areaGroupBox.Location = new Point(12, 12);
            this.areaGroupBox.Name = "areaGroupBox";
            this.areaGroupBox.Size = new Size(260, 70);
            this.areaGroupBox.TabIndex = 0;
            this.areaGroupBox.TabStop = false;
            this.areaGroupBox.Text = "Sitzungen";
            // 
            // everythingRadioButton
            // 
            this.everythingRadioButton.AutoSize = true;
            this.everythingRadioButton.Checked = true;
            this.everythingRadioButton.Location = new Point(10, 20);
            this.everythingRadioButton.Name = "everythingRadioButton";
            this.everythingRadioButton.TabIndex = 0;
            this.everythingRadioButton.TabStop = true;
            this.everythingRadioButton.Text = "&Alle Sitzungen";
            this.everythingRadioButton.UseVisualStyleBackColor = true;
            // 
            // selectionOnlyRadioButton
            // 
            this.selectionOnlyRadioButton.AutoSize = true;
            this.selectionOnlyRadioButton.Location = new Point(10, 43);
            this.selectionOnlyRadioButton.Name = "selectionOnlyRadioButton";
            this.selectionOnlyRadioButton.TabIndex = 1;
            this.selectionOnlyRadioButton.Text = "Nur die a&usgewählten Sitzungen";
            this.selectionOnlyRadioButton.UseVisualStyleBackColor = true;
            // 
            // frequencyGroupBox
            // 
            this.frequencyGroupBox.Controls.Add(this.weeklyRadioButton);
            this.frequencyGroupBox.Controls.Add(this.monthlyRadioButton);
            this.frequencyGroupBox.Location = new Point(12, 88);
            this.frequencyGroupBox.Name = "frequencyGroupBox";
            this.frequencyGroupBox.Size = new Size(260, 70);
            this.frequencyGroupBox.TabIndex = 1;
            this.frequencyGroupBox.TabStop = false;
            this.frequencyGroupBox.Text = "Zusammenfassung";
            // 
            // weeklyRadioButton
            // 
            this.weeklyRadioButton.AutoSize = true;
            this.weeklyRadioButton.Checked = true;
            this.weeklyRadioButton.Location = new Point(10, 20);
            this.weeklyRadioButton.Name = "weeklyRadioButton";
            this.weeklyRadioButton.TabIndex = 0;
            this.weeklyRadioButton.TabStop = true;
            this.weeklyRadioButton.Text = "&Wöchentlich";
            this.weeklyRadioButton.UseVisualStyleBackColor = true;
            // 
            // monthlyRadioButton
            // 
            this.monthlyRadioButton.AutoSize = true;
            this.monthlyRadioButton.Location = new Point(10, 43);
            this.monthlyRadioButton.Name = "monthlyRadioButton";
            this.monthlyRadioButton.TabIndex = 1;
            this.monthlyRadioButton.Text = "&Monatlich";
            this.monthlyRadioButton.UseVisualStyleBackColor = true;
            // 
            // exportButton
            // 
            this.exportButton.Location = new Point(91, 170);
            this.exportButton.Name = "exportButton";
            this.exportButton.Size = new Size(90, 23);
            this.exportButton.TabIndex = 2;
            this.exportButton.Text = "&Exportieren...";
            this.exportButton.UseVisualStyleBackColor = true;
            this.exportButton.Click += new EventHandler(this.exportButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(187, 170);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(85, 23);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "Abbrechen";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "pdf";
            this.saveFileDialog.Filter = "PDF-Dateien|*.pdf|Alle Dateien|*.*";
            this.saveFileDialog.Title = "Exportieren nach...";
            // 
            // ExportDialog
            // 
            this.AcceptButton = this.exportButton;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(284, 205);
            this.Controls.Add(this.areaGroupBox);
            this.Controls.Add(this.frequencyGroupBox);
            this.Controls.Add(this.exportButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Exportieren";
            this.areaGroupBox.ResumeLayout(false);
            this.areaGroupBox.PerformLayout();
            this.frequencyGroupBox.ResumeLayout(false);
            this.frequencyGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
