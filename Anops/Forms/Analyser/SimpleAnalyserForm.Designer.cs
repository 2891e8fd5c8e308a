namespace Anops.Forms.Analyser
{
    partial class SimpleAnalyserForm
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

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.sessionLabel = new System.Windows.Forms.Label();
            this.sessionBox = new System.Windows.Forms.ComboBox();
            this.summaryLabel = new System.Windows.Forms.Label();
            this.summaryBox = new System.Windows.Forms.ComboBox();
            this.compactPanel = new Anops.Forms.Analyser.VisualField.VisualFieldCompactPanel();
            this.timeBar = new Anops.Forms.Analyser.TimeBar();
            this.closeButton = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.sessionLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.sessionBox, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.summaryLabel, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.summaryBox, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.compactPanel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.timeBar, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.closeButton, 3, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(10);
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 300F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(704, 720);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // sessionLabel
            // 
            this.sessionLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.sessionLabel.AutoSize = true;
            this.sessionLabel.Name = "sessionLabel";
            this.sessionLabel.TabIndex = 0;
            this.sessionLabel.Text = "&Sitzung:";
            // 
            // sessionBox
            // 
            this.sessionBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sessionBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sessionBox.Name = "sessionBox";
            this.sessionBox.TabIndex = 1;
            this.sessionBox.SelectedIndexChanged += new System.EventHandler(this.sessionBox_SelectedIndexChanged);
            // 
            // summaryLabel
            // 
            this.summaryLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.summaryLabel.AutoSize = true;
            this.summaryLabel.Name = "summaryLabel";
            this.summaryLabel.TabIndex = 2;
            this.summaryLabel.Text = "&Aufmerksamkeit:";
            // 
            // summaryBox
            // 
            this.summaryBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.summaryBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.summaryBox.Items.AddRange(new object[] {
            "Keine",
            "Diese Sitzung",
            "Diese und die drei Sitzungen davor",
            "Die letzten 7 Tage",
            "Die letzten 30 Tage"});
            this.summaryBox.Name = "summaryBox";
            this.summaryBox.TabIndex = 3;
            this.summaryBox.SelectedIndexChanged += new System.EventHandler(this.summaryBox_SelectedIndexChanged);
            // 
            // compactPanel
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.compactPanel, 4);
            this.compactPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.compactPanel.IncludeScreenSize = true;
            this.compactPanel.Name = "compactPanel";
            this.compactPanel.TabIndex = 4;
            // 
            // timeBar
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.timeBar, 4);
            this.timeBar.BackColor = System.Drawing.SystemColors.Window;
            this.timeBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.timeBar.Margin = new System.Windows.Forms.Padding(10);
            this.timeBar.Name = "timeBar";
            this.timeBar.TabIndex = 5;
            // 
            // closeButton
            // 
            this.closeButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.closeButton.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 6;
            this.closeButton.Text = "S&chließen";
            this.closeButton.UseVisualStyleBackColor = true;
            // 
            // SimpleAnalyserForm
            // 
            this.AcceptButton = this.closeButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(704, 720);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MinimizeBox = false;
            this.Name = "SimpleAnalyserForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Übungsergebnisse";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label sessionLabel;
        internal System.Windows.Forms.ComboBox sessionBox;
        private System.Windows.Forms.Label summaryLabel;
        internal System.Windows.Forms.ComboBox summaryBox;
        internal Anops.Forms.Analyser.VisualField.VisualFieldCompactPanel compactPanel;
        internal Anops.Forms.Analyser.TimeBar timeBar;
        private System.Windows.Forms.Button closeButton;
    }
}
