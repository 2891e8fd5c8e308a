namespace Anops.Forms.Configuration
{
	partial class SettingsForm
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
			this.tabControl = new System.Windows.Forms.TabControl();
			this.trainingPage = new System.Windows.Forms.TabPage();
			this.trainingTable = new System.Windows.Forms.TableLayoutPanel();
			this.label1 = new System.Windows.Forms.Label();
			this.contrastBar = new Anops.Forms.Configuration.Controls.SizeBar();
			this.label2 = new System.Windows.Forms.Label();
			this.pointSizeBar = new Anops.Forms.Configuration.Controls.PointSizeBar();
			this.label3 = new System.Windows.Forms.Label();
			this.sessionDurationBox = new Anops.Training.Gui.SessionDurationBox();
			this.fixPointPage = new System.Windows.Forms.TabPage();
			this.fixPointTable = new System.Windows.Forms.TableLayoutPanel();
			this.label4 = new System.Windows.Forms.Label();
			this.fixPointShapeBox = new Anops.Forms.Configuration.Controls.FixPointShapeBox();
			this.label5 = new System.Windows.Forms.Label();
			this.fixPointSizeBar = new Anops.Forms.Configuration.Controls.PointSizeBar();
			this.label6 = new System.Windows.Forms.Label();
			this.positionXBox = new System.Windows.Forms.NumericUpDown();
			this.label7 = new System.Windows.Forms.Label();
			this.positionYBox = new System.Windows.Forms.NumericUpDown();
			this.label8 = new System.Windows.Forms.Label();
			this.checkIntervalBox = new System.Windows.Forms.NumericUpDown();
			this.keysPage = new System.Windows.Forms.TabPage();
			this.keysTable = new System.Windows.Forms.TableLayoutPanel();
			this.trainingPointLabel = new System.Windows.Forms.Label();
			this.trainingPointKeyBox = new Anops.Forms.Configuration.Controls.KeyBlockBox();
			this.trainingPointOLabel = new System.Windows.Forms.Label();
			this.trainingPointOKeyBox = new Anops.Forms.Configuration.Controls.KeyBlockBox();
			this.trainingPointXLabel = new System.Windows.Forms.Label();
			this.trainingPointXKeyBox = new Anops.Forms.Configuration.Controls.KeyBlockBox();
			this.label9 = new System.Windows.Forms.Label();
			this.fixPointKeyBox = new Anops.Forms.Configuration.Controls.KeyBlockBox();
			this.buttonPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.cancelButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
			this.tabControl.SuspendLayout();
			this.trainingPage.SuspendLayout();
			this.trainingTable.SuspendLayout();
			this.fixPointPage.SuspendLayout();
			this.fixPointTable.SuspendLayout();
			this.keysPage.SuspendLayout();
			this.keysTable.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.positionXBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.positionYBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkIntervalBox)).BeginInit();
			this.buttonPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.trainingPage);
			this.tabControl.Controls.Add(this.fixPointPage);
			this.tabControl.Controls.Add(this.keysPage);
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(640, 485);
			this.tabControl.TabIndex = 0;
			// 
			// trainingPage
			// 
			this.trainingPage.Controls.Add(this.trainingTable);
			this.trainingPage.Name = "trainingPage";
			this.trainingPage.Padding = new System.Windows.Forms.Padding(3);
			this.trainingPage.Size = new System.Drawing.Size(632, 459);
			this.trainingPage.TabIndex = 0;
			this.trainingPage.Text = "Training";
			this.trainingPage.UseVisualStyleBackColor = true;
			// 
			// trainingTable
			// 
			this.trainingTable.ColumnCount = 2;
			this.trainingTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.trainingTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.trainingTable.Controls.Add(this.label1, 0, 0);
			this.trainingTable.Controls.Add(this.contrastBar, 1, 0);
			this.trainingTable.Controls.Add(this.label2, 0, 1);
			this.trainingTable.Controls.Add(this.pointSizeBar, 1, 1);
			this.trainingTable.Controls.Add(this.label3, 0, 2);
			this.trainingTable.Controls.Add(this.sessionDurationBox, 1, 2);
			this.trainingTable.Dock = System.Windows.Forms.DockStyle.Fill;
			this.trainingTable.Name = "trainingTable";
			this.trainingTable.Padding = new System.Windows.Forms.Padding(6);
			this.trainingTable.RowCount = 4;
			this.trainingTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.trainingTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.trainingTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.trainingTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.trainingTable.Size = new System.Drawing.Size(626, 453);
			this.trainingTable.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label1.AutoSize = true;
			this.label1.Name = "label1";
			this.label1.TabIndex = 0;
			this.label1.Text = "Kontrast der Trainingspunkte:";
			// 
			// contrastBar
			// 
			this.contrastBar.Dock = System.Windows.Forms.DockStyle.Fill;
			this.contrastBar.Maximum = 10;
			this.contrastBar.Minimum = 1;
			this.contrastBar.Name = "contrastBar";
			this.contrastBar.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label2.AutoSize = true;
			this.label2.Name = "label2";
			this.label2.TabIndex = 2;
			this.label2.Text = "Größe der Trainingspunkte:";
			// 
			// pointSizeBar
			// 
			this.pointSizeBar.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pointSizeBar.Maximum = 30;
			this.pointSizeBar.Minimum = 1;
			this.pointSizeBar.Name = "pointSizeBar";
			this.pointSizeBar.TabIndex = 3;
			// 
			// label3
			// 
			this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label3.AutoSize = true;
			this.label3.Name = "label3";
			this.label3.TabIndex = 4;
			this.label3.Text = "Dauer einer Übungssitzung:";
			// 
			// sessionDurationBox
			// 
			this.sessionDurationBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.sessionDurationBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.sessionDurationBox.Name = "sessionDurationBox";
			this.sessionDurationBox.TabIndex = 5;
			// 
			// fixPointPage
			// 
			this.fixPointPage.Controls.Add(this.fixPointTable);
			this.fixPointPage.Name = "fixPointPage";
			this.fixPointPage.Padding = new System.Windows.Forms.Padding(3);
			this.fixPointPage.Size = new System.Drawing.Size(632, 459);
			this.fixPointPage.TabIndex = 1;
			this.fixPointPage.Text = "Fixationspunkt";
			this.fixPointPage.UseVisualStyleBackColor = true;
			// 
			// fixPointTable
			// 
			this.fixPointTable.ColumnCount = 2;
			this.fixPointTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.fixPointTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.fixPointTable.Controls.Add(this.label4, 0, 0);
			this.fixPointTable.Controls.Add(this.fixPointShapeBox, 1, 0);
			this.fixPointTable.Controls.Add(this.label5, 0, 1);
			this.fixPointTable.Controls.Add(this.fixPointSizeBar, 1, 1);
			this.fixPointTable.Controls.Add(this.label6, 0, 2);
			this.fixPointTable.Controls.Add(this.positionXBox, 1, 2);
			this.fixPointTable.Controls.Add(this.label7, 0, 3);
			this.fixPointTable.Controls.Add(this.positionYBox, 1, 3);
			this.fixPointTable.Controls.Add(this.label8, 0, 4);
			this.fixPointTable.Controls.Add(this.checkIntervalBox, 1, 4);
			this.fixPointTable.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fixPointTable.Name = "fixPointTable";
			this.fixPointTable.Padding = new System.Windows.Forms.Padding(6);
			this.fixPointTable.RowCount = 6;
			this.fixPointTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.fixPointTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.fixPointTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.fixPointTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.fixPointTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.fixPointTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.fixPointTable.Size = new System.Drawing.Size(626, 453);
			this.fixPointTable.TabIndex = 0;
			// 
			// label4
			// 
			this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label4.AutoSize = true;
			this.label4.Name = "label4";
			this.label4.TabIndex = 0;
			this.label4.Text = "Form:";
			// 
			// fixPointShapeBox
			// 
			this.fixPointShapeBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fixPointShapeBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fixPointShapeBox.Name = "fixPointShapeBox";
			this.fixPointShapeBox.TabIndex = 1;
			this.fixPointShapeBox.SelectedIndexChanged += new System.EventHandler(this.fixPointShapeBox_SelectedIndexChanged);
			// 
			// label5
			// 
			this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label5.AutoSize = true;
			this.label5.Name = "label5";
			this.label5.TabIndex = 2;
			this.label5.Text = "Größe:";
			// 
			// fixPointSizeBar
			// 
			this.fixPointSizeBar.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fixPointSizeBar.Maximum = 30;
			this.fixPointSizeBar.Minimum = 1;
			this.fixPointSizeBar.Name = "fixPointSizeBar";
			this.fixPointSizeBar.TabIndex = 3;
			// 
			// label6
			// 
			this.label6.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label6.AutoSize = true;
			this.label6.Name = "label6";
			this.label6.TabIndex = 4;
			this.label6.Text = "Position waagrecht (% der Breite):";
			// 
			// positionXBox
			// 
			this.positionXBox.Value = new decimal(new int[] { 50, 0, 0, 0 });
			this.positionXBox.Name = "positionXBox";
			this.positionXBox.Size = new System.Drawing.Size(80, 20);
			this.positionXBox.TabIndex = 5;
			// 
			// label7
			// 
			this.label7.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label7.AutoSize = true;
			this.label7.Name = "label7";
			this.label7.TabIndex = 6;
			this.label7.Text = "Position senkrecht (% der Höhe):";
			// 
			// positionYBox
			// 
			this.positionYBox.Value = new decimal(new int[] { 50, 0, 0, 0 });
			this.positionYBox.Name = "positionYBox";
			this.positionYBox.Size = new System.Drawing.Size(80, 20);
			this.positionYBox.TabIndex = 7;
			// 
			// label8
			// 
			this.label8.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label8.AutoSize = true;
			this.label8.Name = "label8";
			this.label8.TabIndex = 8;
			this.label8.Text = "Kontrolle im Mittel alle (Sekunden):";
			// 
			// checkIntervalBox
			// 
			this.checkIntervalBox.Maximum = new decimal(new int[] { 120, 0, 0, 0 });
			this.checkIntervalBox.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.checkIntervalBox.Value = new decimal(new int[] { 10, 0, 0, 0 });
			this.checkIntervalBox.Name = "checkIntervalBox";
			this.checkIntervalBox.Size = new System.Drawing.Size(80, 20);
			this.checkIntervalBox.TabIndex = 9;
			// 
			// keysPage
			// 
			this.keysPage.Controls.Add(this.keysTable);
			this.keysPage.Name = "keysPage";
			this.keysPage.Padding = new System.Windows.Forms.Padding(3);
			this.keysPage.Size = new System.Drawing.Size(632, 459);
			this.keysPage.TabIndex = 2;
			this.keysPage.Text = "Tastenbelegung";
			this.keysPage.UseVisualStyleBackColor = true;
			// 
			// keysTable
			// 
			this.keysTable.ColumnCount = 2;
			this.keysTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.keysTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.keysTable.Controls.Add(this.trainingPointLabel, 0, 0);
			this.keysTable.Controls.Add(this.trainingPointKeyBox, 1, 0);
			this.keysTable.Controls.Add(this.trainingPointOLabel, 0, 1);
			this.keysTable.Controls.Add(this.trainingPointOKeyBox, 1, 1);
			this.keysTable.Controls.Add(this.trainingPointXLabel, 0, 2);
			this.keysTable.Controls.Add(this.trainingPointXKeyBox, 1, 2);
			this.keysTable.Controls.Add(this.label9, 0, 3);
			this.keysTable.Controls.Add(this.fixPointKeyBox, 1, 3);
			this.keysTable.Dock = System.Windows.Forms.DockStyle.Fill;
			this.keysTable.Name = "keysTable";
			this.keysTable.Padding = new System.Windows.Forms.Padding(6);
			this.keysTable.RowCount = 5;
			this.keysTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.keysTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.keysTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.keysTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.keysTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.keysTable.Size = new System.Drawing.Size(626, 453);
			this.keysTable.TabIndex = 0;
			// 
			// trainingPointLabel
			// 
			this.trainingPointLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.trainingPointLabel.AutoSize = true;
			this.trainingPointLabel.Name = "trainingPointLabel";
			this.trainingPointLabel.TabIndex = 0;
			this.trainingPointLabel.Text = "Trainingspunkt gesehen:";
			// 
			// trainingPointKeyBox
			// 
			this.trainingPointKeyBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.trainingPointKeyBox.Name = "trainingPointKeyBox";
			this.trainingPointKeyBox.TabIndex = 1;
			// 
			// trainingPointOLabel
			// 
			this.trainingPointOLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.trainingPointOLabel.AutoSize = true;
			this.trainingPointOLabel.Name = "trainingPointOLabel";
			this.trainingPointOLabel.TabIndex = 2;
			this.trainingPointOLabel.Text = "O-Trainingspunkt gesehen:";
			// 
			// trainingPointOKeyBox
			// 
			this.trainingPointOKeyBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.trainingPointOKeyBox.Name = "trainingPointOKeyBox";
			this.trainingPointOKeyBox.TabIndex = 3;
			// 
			// trainingPointXLabel
			// 
			this.trainingPointXLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.trainingPointXLabel.AutoSize = true;
			this.trainingPointXLabel.Name = "trainingPointXLabel";
			this.trainingPointXLabel.TabIndex = 4;
			this.trainingPointXLabel.Text = "X-Trainingspunkt gesehen:";
			// 
			// trainingPointXKeyBox
			// 
			this.trainingPointXKeyBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.trainingPointXKeyBox.Name = "trainingPointXKeyBox";
			this.trainingPointXKeyBox.TabIndex = 5;
			// 
			// label9
			// 
			this.label9.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label9.AutoSize = true;
			this.label9.Name = "label9";
			this.label9.TabIndex = 6;
			this.label9.Text = "Fixationspunkt-Änderung gesehen:";
			// 
			// fixPointKeyBox
			// 
			this.fixPointKeyBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fixPointKeyBox.Name = "fixPointKeyBox";
			this.fixPointKeyBox.TabIndex = 7;
			// 
			// buttonPanel
			// 
			this.buttonPanel.AutoSize = true;
			this.buttonPanel.Controls.Add(this.cancelButton);
			this.buttonPanel.Controls.Add(this.okButton);
			this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.buttonPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.buttonPanel.Name = "buttonPanel";
			this.buttonPanel.Padding = new System.Windows.Forms.Padding(3);
			this.buttonPanel.TabIndex = 1;
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(90, 25);
			this.cancelButton.TabIndex = 1;
			this.cancelButton.Text = "Abbrechen";
			// 
			// okButton
			// 
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(90, 25);
			this.okButton.TabIndex = 0;
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// SettingsForm
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(640, 520);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.buttonPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SettingsForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Übungseinstellungen";
			this.tabControl.ResumeLayout(false);
			this.trainingPage.ResumeLayout(false);
			this.trainingTable.ResumeLayout(false);
			this.trainingTable.PerformLayout();
			this.fixPointPage.ResumeLayout(false);
			this.fixPointTable.ResumeLayout(false);
			this.fixPointTable.PerformLayout();
			this.keysPage.ResumeLayout(false);
			this.keysTable.ResumeLayout(false);
			this.keysTable.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.positionXBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.positionYBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkIntervalBox)).EndInit();
			this.buttonPanel.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage trainingPage;
		private System.Windows.Forms.TableLayoutPanel trainingTable;
		private System.Windows.Forms.Label label1;
		private Anops.Forms.Configuration.Controls.SizeBar contrastBar;
		private System.Windows.Forms.Label label2;
		internal Anops.Forms.Configuration.Controls.PointSizeBar pointSizeBar;
		private System.Windows.Forms.Label label3;
		internal Anops.Training.Gui.SessionDurationBox sessionDurationBox;
		private System.Windows.Forms.TabPage fixPointPage;
		private System.Windows.Forms.TableLayoutPanel fixPointTable;
		private System.Windows.Forms.Label label4;
		internal Anops.Forms.Configuration.Controls.FixPointShapeBox fixPointShapeBox;
		private System.Windows.Forms.Label label5;
		private Anops.Forms.Configuration.Controls.PointSizeBar fixPointSizeBar;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.NumericUpDown positionXBox;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.NumericUpDown positionYBox;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.NumericUpDown checkIntervalBox;
		private System.Windows.Forms.TabPage keysPage;
		private System.Windows.Forms.TableLayoutPanel keysTable;
		private System.Windows.Forms.Label trainingPointLabel;
		internal Anops.Forms.Configuration.Controls.KeyBlockBox trainingPointKeyBox;
		private System.Windows.Forms.Label trainingPointOLabel;
		private Anops.Forms.Configuration.Controls.KeyBlockBox trainingPointOKeyBox;
		private System.Windows.Forms.Label trainingPointXLabel;
		private Anops.Forms.Configuration.Controls.KeyBlockBox trainingPointXKeyBox;
		private System.Windows.Forms.Label label9;
		internal Anops.Forms.Configuration.Controls.KeyBlockBox fixPointKeyBox;
		private System.Windows.Forms.FlowLayoutPanel buttonPanel;
		private System.Windows.Forms.Button cancelButton;
		internal System.Windows.Forms.Button okButton;
	}
}
