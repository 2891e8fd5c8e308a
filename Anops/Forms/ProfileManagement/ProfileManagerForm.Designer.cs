using Anops.Forms.Controls;

namespace Anops.Forms.ProfileManagement
{
    partial class ProfileManagerForm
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
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.profilesLabel = new SpacerLabel();
            this.profileList = new System.Windows.Forms.ListView();
            this.titleColumn = new System.Windows.Forms.ColumnHeader();
            this.userColumn = new System.Windows.Forms.ColumnHeader();
            this.lastModifiedColumn = new System.Windows.Forms.ColumnHeader();
            this.profileButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.deleteButton = new System.Windows.Forms.Button();
            this.exportButton = new System.Windows.Forms.Button();
            this.importButton = new System.Windows.Forms.Button();
            this.importLogButton = new System.Windows.Forms.Button();
            this.newProfileLabel = new SpacerLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.titleBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.userBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.eyesBox = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.styleBox = new System.Windows.Forms.ComboBox();
            this.createButton = new System.Windows.Forms.Button();
            this.spacer1 = new Spacer();
            this.dialogButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.exportDialog = new System.Windows.Forms.SaveFileDialog();
            this.importDialog = new System.Windows.Forms.OpenFileDialog();
            this.importLogDialog = new System.Windows.Forms.OpenFileDialog();
            this.tableLayoutPanel1.SuspendLayout();
            this.profileButtons.SuspendLayout();
            this.dialogButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.profilesLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.profileList, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.profileButtons, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.newProfileLabel, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.titleBox, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.userBox, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.eyesBox, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.styleBox, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.createButton, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.spacer1, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.dialogButtons, 0, 10);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(7);
            this.tableLayoutPanel1.RowCount = 11;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(584, 501);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // profilesLabel
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.profilesLabel, 2);
            this.profilesLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.profilesLabel.Label = "Profile";
            this.profilesLabel.Name = "profilesLabel";
            this.profilesLabel.TabIndex = 0;
            // 
            // profileList
            // 
            this.profileList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.titleColumn,
            this.userColumn,
            this.lastModifiedColumn});
            this.tableLayoutPanel1.SetColumnSpan(this.profileList, 2);
            this.profileList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.profileList.FullRowSelect = true;
            this.profileList.HideSelection = false;
            this.profileList.MultiSelect = false;
            this.profileList.Name = "profileList";
            this.profileList.TabIndex = 1;
            this.profileList.UseCompatibleStateImageBehavior = false;
            this.profileList.View = System.Windows.Forms.View.Details;
            this.profileList.SelectedIndexChanged += new System.EventHandler(this.profileList_SelectedIndexChanged);
            // 
            // titleColumn
            // 
            this.titleColumn.Text = "Titel";
            this.titleColumn.Width = 220;
            // 
            // userColumn
            // 
            this.userColumn.Text = "Benutzer";
            this.userColumn.Width = 180;
            // 
            // lastModifiedColumn
            // 
            this.lastModifiedColumn.Text = "Letzte Änderung";
            this.lastModifiedColumn.Width = 130;
            // 
            // profileButtons
            // 
            this.profileButtons.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.profileButtons, 2);
            this.profileButtons.Controls.Add(this.deleteButton);
            this.profileButtons.Controls.Add(this.exportButton);
            this.profileButtons.Controls.Add(this.importButton);
            this.profileButtons.Controls.Add(this.importLogButton);
            this.profileButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.profileButtons.Margin = new System.Windows.Forms.Padding(0);
            this.profileButtons.Name = "profileButtons";
            this.profileButtons.TabIndex = 2;
            // 
            // deleteButton
            // 
            this.deleteButton.AutoSize = true;
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.TabIndex = 0;
            this.deleteButton.Text = "&Löschen";
            this.deleteButton.UseVisualStyleBackColor = true;
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // exportButton
            // 
            this.exportButton.AutoSize = true;
            this.exportButton.Name = "exportButton";
            this.exportButton.TabIndex = 1;
            this.exportButton.Text = "&Exportieren...";
            this.exportButton.UseVisualStyleBackColor = true;
            this.exportButton.Click += new System.EventHandler(this.exportButton_Click);
            // 
            // importButton
            // 
            this.importButton.AutoSize = true;
            this.importButton.Name = "importButton";
            this.importButton.TabIndex = 2;
            this.importButton.Text = "&Importieren...";
            this.importButton.UseVisualStyleBackColor = true;
            this.importButton.Click += new System.EventHandler(this.importButton_Click);
            // 
            // importLogButton
            // 
            this.importLogButton.AutoSize = true;
            this.importLogButton.Name = "importLogButton";
            this.importLogButton.TabIndex = 3;
            this.importLogButton.Text = "&Trainingsprotokoll importieren...";
            this.importLogButton.UseVisualStyleBackColor = true;
            this.importLogButton.Click += new System.EventHandler(this.importLogButton_Click);
            // 
            // newProfileLabel
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.newProfileLabel, 2);
            this.newProfileLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newProfileLabel.Label = "Neues Profil";
            this.newProfileLabel.Name = "newProfileLabel";
            this.newProfileLabel.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Name = "label1";
            this.label1.TabIndex = 4;
            this.label1.Text = "Titel:";
            // 
            // titleBox
            // 
            this.titleBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.titleBox.Name = "titleBox";
            this.titleBox.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Name = "label2";
            this.label2.TabIndex = 6;
            this.label2.Text = "Benutzer:";
            // 
            // userBox
            // 
            this.userBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userBox.Name = "userBox";
            this.userBox.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Name = "label3";
            this.label3.TabIndex = 8;
            this.label3.Text = "Augen:";
            // 
            // eyesBox
            // 
            this.eyesBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.eyesBox.Items.AddRange(new object[] {
            "Linkes Auge",
            "Rechtes Auge",
            "Beide Augen"});
            this.eyesBox.Name = "eyesBox";
            this.eyesBox.Size = new System.Drawing.Size(220, 21);
            this.eyesBox.TabIndex = 9;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Name = "label4";
            this.label4.TabIndex = 10;
            this.label4.Text = "Trainingsart:";
            // 
            // styleBox
            // 
            this.styleBox.DisplayMember = "ModeTitle";
            this.styleBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.styleBox.Name = "styleBox";
            this.styleBox.Size = new System.Drawing.Size(220, 21);
            this.styleBox.TabIndex = 11;
            this.styleBox.SelectedIndexChanged += new System.EventHandler(this.styleBox_SelectedIndexChanged);
            // 
            // createButton
            // 
            this.createButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.createButton.AutoSize = true;
            this.createButton.Name = "createButton";
            this.createButton.TabIndex = 12;
            this.createButton.Text = "Profil &anlegen";
            this.createButton.UseVisualStyleBackColor = true;
            this.createButton.Click += new System.EventHandler(this.createButton_Click);
            // 
            // spacer1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.spacer1, 2);
            this.spacer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spacer1.Name = "spacer1";
            this.spacer1.TabIndex = 13;
            // 
            // dialogButtons
            // 
            this.dialogButtons.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.dialogButtons, 2);
            this.dialogButtons.Controls.Add(this.cancelButton);
            this.dialogButtons.Controls.Add(this.okButton);
            this.dialogButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dialogButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.dialogButtons.Margin = new System.Windows.Forms.Padding(0);
            this.dialogButtons.Name = "dialogButtons";
            this.dialogButtons.TabIndex = 14;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "Abbrechen";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // exportDialog
            // 
            this.exportDialog.DefaultExt = "adb";
            this.exportDialog.Filter = "Anops-Profile|*.adb|Alle Dateien|*.*";
            this.exportDialog.Title = "Profil exportieren";
            // 
            // importDialog
            // 
            this.importDialog.DefaultExt = "adb";
            this.importDialog.Filter = "Anops-Profile|*.adb|Alle Dateien|*.*";
            this.importDialog.Title = "Profil importieren";
            // 
            // importLogDialog
            // 
            this.importLogDialog.Filter = "Trainingsprotokolle|*.log|Anops-Dateien|*.anops|Ox-Dateien|*.ox|Alle Dateien|*.*";
            this.importLogDialog.Title = "Trainingsprotokoll importieren";
            // 
            // ProfileManagerForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(584, 501);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(500, 450);
            this.Name = "ProfileManagerForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Profile verwalten";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.profileButtons.ResumeLayout(false);
            this.profileButtons.PerformLayout();
            this.dialogButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private SpacerLabel profilesLabel;
        private System.Windows.Forms.ListView profileList;
        private System.Windows.Forms.ColumnHeader titleColumn;
        private System.Windows.Forms.ColumnHeader userColumn;
        private System.Windows.Forms.ColumnHeader lastModifiedColumn;
        private System.Windows.Forms.FlowLayoutPanel profileButtons;
        private System.Windows.Forms.Button deleteButton;
        private System.Windows.Forms.Button exportButton;
        private System.Windows.Forms.Button importButton;
        private System.Windows.Forms.Button importLogButton;
        private SpacerLabel newProfileLabel;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.TextBox titleBox;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.TextBox userBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox eyesBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox styleBox;
        internal System.Windows.Forms.Button createButton;
        private Spacer spacer1;
        private System.Windows.Forms.FlowLayoutPanel dialogButtons;
        private System.Windows.Forms.Button cancelButton;
        internal System.Windows.Forms.Button okButton;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.SaveFileDialog exportDialog;
        private System.Windows.Forms.OpenFileDialog importDialog;
        private System.Windows.Forms.OpenFileDialog importLogDialog;
    }
}
