namespace Anops {
	/// <summary>
	/// Main form for Anops 2
	/// </summary>
	partial class MainForm {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.dateiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.einstellungenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.beendenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.trainingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.trainierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.einstellungenToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.auswertungToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.auswertungToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.erweiterteAuswertungToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.hilfeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.registrierungToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.überToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.pnlMain = new System.Windows.Forms.Panel();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.label2 = new System.Windows.Forms.Label();
			this.licLabel = new System.Windows.Forms.Label();
			this.licenseLabel = new System.Windows.Forms.Label();
			this.mainMenu1 = new System.Windows.Forms.MainMenu(this.components);
			this.menuStrip1.SuspendLayout();
			this.pnlMain.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.AccessibleDescription = null;
			this.menuStrip1.AccessibleName = null;
			resources.ApplyResources(this.menuStrip1, "menuStrip1");
			this.menuStrip1.BackgroundImage = null;
			this.menuStrip1.Font = null;
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			        this.dateiToolStripMenuItem,
			        this.trainingToolStripMenuItem,
			        this.auswertungToolStripMenuItem,
			        this.hilfeToolStripMenuItem});
			this.menuStrip1.Name = "menuStrip1";
			// 
			// dateiToolStripMenuItem
			// 
			this.dateiToolStripMenuItem.AccessibleDescription = null;
			this.dateiToolStripMenuItem.AccessibleName = null;
			resources.ApplyResources(this.dateiToolStripMenuItem, "dateiToolStripMenuItem");
			this.dateiToolStripMenuItem.BackgroundImage = null;
			this.dateiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			        this.toolStripMenuItem2,
			        this.toolStripSeparator1,
			        this.einstellungenToolStripMenuItem,
			        this.toolStripSeparator2,
			        this.beendenToolStripMenuItem});
			this.dateiToolStripMenuItem.Name = "dateiToolStripMenuItem";
			this.dateiToolStripMenuItem.ShortcutKeyDisplayString = null;
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.AccessibleDescription = null;
			this.toolStripMenuItem2.AccessibleName = null;
			resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
			this.toolStripMenuItem2.BackgroundImage = null;
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.ShortcutKeyDisplayString = null;
			this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.AccessibleDescription = null;
			this.toolStripSeparator1.AccessibleName = null;
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			// 
			// einstellungenToolStripMenuItem
			// 
			this.einstellungenToolStripMenuItem.AccessibleDescription = null;
			this.einstellungenToolStripMenuItem.AccessibleName = null;
			resources.ApplyResources(this.einstellungenToolStripMenuItem, "einstellungenToolStripMenuItem");
			this.einstellungenToolStripMenuItem.BackgroundImage = null;
			this.einstellungenToolStripMenuItem.Name = "einstellungenToolStripMenuItem";
			this.einstellungenToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.einstellungenToolStripMenuItem.Click += new System.EventHandler(this.einstellungenToolStripMenuItem_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.AccessibleDescription = null;
			this.toolStripSeparator2.AccessibleName = null;
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			// 
			// beendenToolStripMenuItem
			// 
			this.beendenToolStripMenuItem.AccessibleDescription = null;
			this.beendenToolStripMenuItem.AccessibleName = null;
			resources.ApplyResources(this.beendenToolStripMenuItem, "beendenToolStripMenuItem");
			this.beendenToolStripMenuItem.BackgroundImage = null;
			this.beendenToolStripMenuItem.Name = "beendenToolStripMenuItem";
			this.beendenToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.beendenToolStripMenuItem.Click += new System.EventHandler(this.beendenToolStripMenuItem_Click);
			// 
			// trainingToolStripMenuItem
			// 
			this.trainingToolStripMenuItem.AccessibleDescription = null;
			this.trainingToolStripMenuItem.AccessibleName = null;
			resources.ApplyResources(this.trainingToolStripMenuItem, "trainingToolStripMenuItem");
			this.trainingToolStripMenuItem.BackgroundImage = null;
			this.trainingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			        this.trainierenToolStripMenuItem,
			        this.toolStripSeparator3,
			        this.einstellungenToolStripMenuItem1});
			this.trainingToolStripMenuItem.Name = "trainingToolStripMenuItem";
			this.trainingToolStripMenuItem.ShortcutKeyDisplayString = null;
			// 
			// trainierenToolStripMenuItem
			// 
			this.trainierenToolStripMenuItem.AccessibleDescription = null;
			this.trainierenToolStripMenuItem.AccessibleName = null;
			resources.ApplyResources(this.trainierenToolStripMenuItem, "trainierenToolStripMenuItem");
			this.trainierenToolStripMenuItem.BackgroundImage = null;
			this.trainierenToolStripMenuItem.Name = "trainierenToolStripMenuItem";
			this.trainierenToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.trainierenToolStripMenuItem.Click += new System.EventHandler(this.trainierenToolStripMenuItem_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.AccessibleDescription = null;
			this.toolStripSeparator3.AccessibleName = null;
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			// 
			// einstellungenToolStripMenuItem1
			// 
			this.einstellungenToolStripMenuItem1.AccessibleDescription = null;
			this.einstellungenToolStripMenuItem1.AccessibleName = null;
			resources.ApplyResources(this.einstellungenToolStripMenuItem1, "einstellungenToolStripMenuItem1");
			this.einstellungenToolStripMenuItem1.BackgroundImage = null;
			this.einstellungenToolStripMenuItem1.Name = "einstellungenToolStripMenuItem1";
			this.einstellungenToolStripMenuItem1.ShortcutKeyDisplayString = null;
			this.einstellungenToolStripMenuItem1.Click += new System.EventHandler(this.einstellungenToolStripMenuItem1_Click);
			// 
			// auswertungToolStripMenuItem
			// 
			this.auswertungToolStripMenuItem.AccessibleDescription = null;
			this.auswertungToolStripMenuItem.AccessibleName = null;
			resources.ApplyResources(this.auswertungToolStripMenuItem, "auswertungToolStripMenuItem");
			this.auswertungToolStripMenuItem.BackgroundImage = null;
			this.auswertungToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			        this.auswertungToolStripMenuItem1,
			        this.erweiterteAuswertungToolStripMenuItem});
			this.auswertungToolStripMenuItem.Name = "auswertungToolStripMenuItem";
			this.auswertungToolStripMenuItem.ShortcutKeyDisplayString = null;
			// 
			// auswertungToolStripMenuItem1
			// 
			this.auswertungToolStripMenuItem1.AccessibleDescription = null;
			this.auswertungToolStripMenuItem1.AccessibleName = null;
			resources.ApplyResources(this.auswertungToolStripMenuItem1, "auswertungToolStripMenuItem1");
			this.auswertungToolStripMenuItem1.BackgroundImage = null;
			this.auswertungToolStripMenuItem1.Name = "auswertungToolStripMenuItem1";
			this.auswertungToolStripMenuItem1.ShortcutKeyDisplayString = null;
			this.auswertungToolStripMenuItem1.Click += new System.EventHandler(this.auswertungToolStripMenuItem1_Click);
			// 
			// erweiterteAuswertungToolStripMenuItem
			// 
			this.erweiterteAuswertungToolStripMenuItem.AccessibleDescription = null;
			this.erweiterteAuswertungToolStripMenuItem.AccessibleName = null;
			resources.ApplyResources(this.erweiterteAuswertungToolStripMenuItem, "erweiterteAuswertungToolStripMenuItem");
			this.erweiterteAuswertungToolStripMenuItem.BackgroundImage = null;
			this.erweiterteAuswertungToolStripMenuItem.Name = "erweiterteAuswertungToolStripMenuItem";
			this.erweiterteAuswertungToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.erweiterteAuswertungToolStripMenuItem.Click += new System.EventHandler(this.erweiterteAuswertungToolStripMenuItem_Click);
			// 
			// hilfeToolStripMenuItem
			// 
			this.hilfeToolStripMenuItem.AccessibleDescription = null;
			this.hilfeToolStripMenuItem.AccessibleName = null;
			resources.ApplyResources(this.hilfeToolStripMenuItem, "hilfeToolStripMenuItem");
			this.hilfeToolStripMenuItem.BackgroundImage = null;
			this.hilfeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			        this.registrierungToolStripMenuItem,
			        this.toolStripSeparator4,
			        this.überToolStripMenuItem});
			this.hilfeToolStripMenuItem.Name = "hilfeToolStripMenuItem";
			this.hilfeToolStripMenuItem.ShortcutKeyDisplayString = null;
			// 
			// registrierungToolStripMenuItem
			// 
			this.registrierungToolStripMenuItem.AccessibleDescription = null;
			this.registrierungToolStripMenuItem.AccessibleName = null;
			resources.ApplyResources(this.registrierungToolStripMenuItem, "registrierungToolStripMenuItem");
			this.registrierungToolStripMenuItem.BackgroundImage = null;
			this.registrierungToolStripMenuItem.Name = "registrierungToolStripMenuItem";
			this.registrierungToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.registrierungToolStripMenuItem.Click += new System.EventHandler(this.registrierungToolStripMenuItem_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.AccessibleDescription = null;
			this.toolStripSeparator4.AccessibleName = null;
			resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			// 
			// überToolStripMenuItem
			// 
			this.überToolStripMenuItem.AccessibleDescription = null;
			this.überToolStripMenuItem.AccessibleName = null;
			resources.ApplyResources(this.überToolStripMenuItem, "überToolStripMenuItem");
			this.überToolStripMenuItem.BackgroundImage = null;
			this.überToolStripMenuItem.Name = "überToolStripMenuItem";
			this.überToolStripMenuItem.ShortcutKeyDisplayString = null;
			this.überToolStripMenuItem.Click += new System.EventHandler(this.überToolStripMenuItem_Click);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.CheckFileExists = false;
			this.openFileDialog1.DefaultExt = "anops";
			resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
			this.openFileDialog1.RestoreDirectory = true;
			// 
			// pnlMain
			// 
			this.pnlMain.AccessibleDescription = null;
			this.pnlMain.AccessibleName = null;
			resources.ApplyResources(this.pnlMain, "pnlMain");
			this.pnlMain.BackgroundImage = null;
			this.pnlMain.Controls.Add(this.tableLayoutPanel1);
			this.pnlMain.Name = "pnlMain";
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AccessibleDescription = null;
			this.tableLayoutPanel1.AccessibleName = null;
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 1);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// panel1
			// 
			this.panel1.AccessibleDescription = null;
			this.panel1.AccessibleName = null;
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.BackgroundImage = null;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.tableLayoutPanel3);
			this.panel1.Name = "panel1";
			// 
			// tableLayoutPanel3
			// 
			this.tableLayoutPanel3.AccessibleDescription = null;
			this.tableLayoutPanel3.AccessibleName = null;
			resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
			this.tableLayoutPanel3.BackColor = System.Drawing.Color.Transparent;
			this.tableLayoutPanel3.BackgroundImage = null;
			this.tableLayoutPanel3.Controls.Add(this.label2, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.licLabel, 0, 1);
			this.tableLayoutPanel3.Controls.Add(this.licenseLabel, 0, 2);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			// 
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// licLabel
			// 
			this.licLabel.AccessibleDescription = null;
			this.licLabel.AccessibleName = null;
			resources.ApplyResources(this.licLabel, "licLabel");
			this.licLabel.Name = "licLabel";
			// 
			// licenseLabel
			// 
			this.licenseLabel.AccessibleDescription = null;
			this.licenseLabel.AccessibleName = null;
			resources.ApplyResources(this.licenseLabel, "licenseLabel");
			this.licenseLabel.Name = "licenseLabel";
			// 
			// mainMenu1
			// 
			resources.ApplyResources(this.mainMenu1, "mainMenu1");
			// 
			// MainForm
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.pnlMain);
			this.Controls.Add(this.menuStrip1);
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "MainForm";
			this.Shown += new System.EventHandler(this.MainForm_Shown);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.pnlMain.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.tableLayoutPanel3.ResumeLayout(false);
			this.tableLayoutPanel3.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem dateiToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem einstellungenToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem beendenToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem trainingToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem trainierenToolStripMenuItem;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.Panel pnlMain;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.ToolStripMenuItem hilfeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem überToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem registrierungToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem auswertungToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem auswertungToolStripMenuItem1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem einstellungenToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem erweiterteAuswertungToolStripMenuItem;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label licLabel;
		private System.Windows.Forms.Label licenseLabel;
	}
}
