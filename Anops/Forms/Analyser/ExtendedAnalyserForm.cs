/*
 * Lists the current profile's training sessions, shows the selected session in a viewer, and
 * exports sessions to PDF. The constructor copies the profile's sessions into the list box.
 * Assigning DataSource raises DataSourceChanged, which enables the export submenu; selecting the
 * last session raises SelectedIndexChanged, which fills the viewer. Both export handlers show the
 * shared export dialog and collect either every profile session or the list box's selected ones.
 * They then start an ExportPdfTask without waiting for it, and differ only in the mode they set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Anops.Storage;
using Anops.Training;
using Anops.Pdf;
using Anops.Forms.Controls;

namespace Anops.Forms.Analyser
{
    class ExtendedAnalyserForm : Form
    {
        private IContainer components;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem dateiToolStripMenuItem;
        private ToolStripMenuItem endeToolStripMenuItem;
        private TableLayoutPanel tableLayoutPanel1;
        private SessionViewer sessionViewer1;
        private OpenFileDialog openFileDialog1;
        private SaveFileDialog saveFileDialog1;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem protokollDerÜbungsdauernToolStripMenuItem;
        private ToolStripMenuItem sehfelderZuDenMonatsendenToolStripMenuItem;
        private TableLayoutPanel tableLayoutPanel2;
        private ListBox listBox1;
        private SpacerLabel spacerLabel1;
        private Button button1;

        /// <summary>
        /// One instance serves both export commands, so its state carries over between exports.
        /// </summary>
        private readonly ExportDialog exportDialog = new ExportDialog();

        public ExtendedAnalyserForm()
        {
            // Must run first, because the following lines use listBox1 and rely on the event
            // handlers wired inside it.
            InitializeComponent();

            // Load sessions.
            listBox1.DataSource = new List<TrainingSession>(ProfilesManager.Instance.Current.Sessions);

            // Preselects the last session so the viewer is filled when the window opens.
            listBox1.ClearSelected();
            // With three sessions, index 2 is selected. With an empty profile no index is set, and
            // the viewer keeps its designer state of no session.
            if (ProfilesManager.Instance.Current.Sessions.Length > 0)
                listBox1.SelectedIndex = ProfilesManager.Instance.Current.Sessions.Length - 1;
        }

        /// <summary>
        /// Null when nothing is selected.
        /// </summary>
        private TrainingSession CurrentSession
        {
            // The cast holds because DataSource is a list of TrainingSession; a null SelectedItem
            // passes through the cast as null.
            get { return (TrainingSession)listBox1.SelectedItem; }
        }

        #region Button click handlers

        /// <summary>
        /// Handler of the "Sehfelder" menu item; it exports in Detailed mode.
        /// </summary>
        private void sehfelderZuDenMonatsendenToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Display export dialog.
            if (exportDialog.ShowDialog() != DialogResult.OK)
                return;

            // Get sessions to export.
            IEnumerable<TrainingSession> sessions = null;

            switch (exportDialog.ExportArea)
            {
                case ExportArea.Everything:
                    // Uses the profile's session array directly, not the list box's copy.
                    sessions = ProfilesManager.Instance.Current.Sessions;
                    break;

                // Copied into a new list, so later selection changes in the list box do not alter
                // what the task receives. With nothing selected the list is empty.
                case ExportArea.SelectionOnly:
                    sessions = new List<TrainingSession>();

                    foreach (TrainingSession session in listBox1.SelectedItems)
                        ((List<TrainingSession>)sessions).Add(session);
                    break;
            }

            // Create PDF.
            ExportPdfTask task = new ExportPdfTask();
            // The file name and frequency come from the dialog's most recently accepted state.
            task.FileName = exportDialog.FileName;
            task.Sessions = sessions;
            task.Mode = ExportPdfTask.Modes.Detailed ;
            task.Frequency = exportDialog.ReportFrequency;

            // The handler neither waits for the export nor checks its outcome, so control returns
            // to the form at once.
            task.RunAsync();
        }

        private void endeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Handler of the "Protokoll der Übungsdauern" menu item; it exports in Compact mode.
        /// </summary>
        private void protokollDerÜbungsdauernToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Display export dialog.
            if (exportDialog.ShowDialog() != DialogResult.OK)
                return;

            // Get sessions to export.
            IEnumerable<TrainingSession> sessions = null;

            // Same selection logic as the Sehfelder handler; only the Compact mode set below
            // differs.
            switch (exportDialog.ExportArea)
            {
                case ExportArea.Everything:
                    sessions = ProfilesManager.Instance.Current.Sessions;
                    break;

                case ExportArea.SelectionOnly:
                    sessions = new List<TrainingSession>();

                    foreach (TrainingSession session in listBox1.SelectedItems)
                        ((List<TrainingSession>)sessions).Add(session);
                    break;
            }

            // Create PDF.
            ExportPdfTask task = new ExportPdfTask();
            task.FileName = exportDialog.FileName;
            task.Sessions = sessions;
            task.Frequency = exportDialog.ReportFrequency;
            task.Mode = ExportPdfTask.Modes.Compact;

            task.RunAsync();
        }

        #endregion

        /// <summary>
        /// Runs when the constructor assigns the session list. The export submenu starts disabled
        /// and is enabled only if the profile has at least one session.
        /// </summary>
        private void listBox1_DataSourceChanged(object sender, EventArgs e)
        {
            // Enable or disable menu item.
            toolStripMenuItem2.Enabled = listBox1.DataSource != null && ((IList)listBox1.DataSource).Count > 0;
        }

        /// <summary>
        /// Fires on every selection change in the multi-extended list, including when the selection
        /// is cleared.
        /// </summary>
        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The sender is listBox1, the only control that attaches this handler in
            // InitializeComponent.
            ListBox lb = (ListBox)sender;

            // No selection?
            if (lb.SelectedIndex == -1)
            {
                // Text and Session are reset together so the viewer shows nothing from a
                // previously selected session.
                sessionViewer1.Text = "Keine Sitzung ausgewählt";
                sessionViewer1.Session = null;
                return;
            }

            // With several sessions selected, SelectedItem is the first selected one, so the
            // viewer shows only that session.
            sessionViewer1.Text = CurrentSession.ToLongString();

            sessionViewer1.Session = CurrentSession;
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and this check skips
            // its disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The form owns exportDialog and it is not in components, so it is disposed here
            // explicitly, only when disposing is true.
            if (disposing)
                exportDialog.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The menu sits on top; below it a three-column table holds the session list in a fixed
        /// 200-pixel column and the viewer spanning the stretching and auto-sized columns. The
        /// Close button sits in the bottom row. The export submenu starts disabled, and button1's
        /// DialogResult of OK closes the form when it is shown as a dialog.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ExtendedAnalyserForm));
            this.menuStrip1 = new MenuStrip();
            this.dateiToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem2 = new ToolStripMenuItem();
            this.protokollDerÜbungsdauernToolStripMenuItem = new ToolStripMenuItem();
            this.sehfelderZuDenMonatsendenToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.endeToolStripMenuItem = new ToolStripMenuItem();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.openFileDialog1 = new OpenFileDialog();
            this.saveFileDialog1 = new SaveFileDialog();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.listBox1 = new ListBox();
            this.button1 = new Button();
            this.sessionViewer1 = new SessionViewer();
            this.spacerLabel1 = new SpacerLabel();
            this.menuStrip1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.dateiToolStripMenuItem});
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new Size(810, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // dateiToolStripMenuItem
            // 
            this.dateiToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.toolStripMenuItem2,
            this.toolStripSeparator2,
            this.endeToolStripMenuItem});
            this.dateiToolStripMenuItem.Name = "dateiToolStripMenuItem";
            this.dateiToolStripMenuItem.Size = new Size(46, 20);
            this.dateiToolStripMenuItem.Text = "&Datei";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.DropDownItems.AddRange(new ToolStripItem[] {
            this.protokollDerÜbungsdauernToolStripMenuItem,
            this.sehfelderZuDenMonatsendenToolStripMenuItem});
            this.toolStripMenuItem2.Enabled = false;
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new Size(157, 22);
            this.toolStripMenuItem2.Text = "&Exportieren...";
            // 
            // protokollDerÜbungsdauernToolStripMenuItem
            // 
            this.protokollDerÜbungsdauernToolStripMenuItem.Name = "protokollDerÜbungsdauernToolStripMenuItem";
            this.protokollDerÜbungsdauernToolStripMenuItem.Size = new Size(223, 22);
            this.protokollDerÜbungsdauernToolStripMenuItem.Text = "Protokoll der Übungsdauern";
            this.protokollDerÜbungsdauernToolStripMenuItem.Click += new EventHandler(this.protokollDerÜbungsdauernToolStripMenuItem_Click);
            // 
            // sehfelderZuDenMonatsendenToolStripMenuItem
            // 
            this.sehfelderZuDenMonatsendenToolStripMenuItem.Name = "sehfelderZuDenMonatsendenToolStripMenuItem";
            this.sehfelderZuDenMonatsendenToolStripMenuItem.Size = new Size(223, 22);
            this.sehfelderZuDenMonatsendenToolStripMenuItem.Text = "Sehfelder";
            this.sehfelderZuDenMonatsendenToolStripMenuItem.Click += new EventHandler(this.sehfelderZuDenMonatsendenToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(154, 6);
            // 
            // endeToolStripMenuItem
            // 
            this.endeToolStripMenuItem.Name = "endeToolStripMenuItem";
            this.endeToolStripMenuItem.ShortcutKeys = Keys.Alt | Keys.X;
            this.endeToolStripMenuItem.Size = new Size(157, 22);
            this.endeToolStripMenuItem.Text = "Be&enden";
            this.endeToolStripMenuItem.Click += new EventHandler(this.endeToolStripMenuItem_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.button1, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.sessionViewer1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 24);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new Padding(10);
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.Size = new Size(810, 443);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.CheckFileExists = false;
            this.openFileDialog1.DefaultExt = "anops";
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "Anops-Dateien|*.anops|Ox-Dateien|*.ox|Alle Dateien|*.*";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "pdf";
            this.saveFileDialog1.Filter = "PDF-Dateien|*.pdf|Alle Dateien|*.*";
            this.saveFileDialog1.Title = "Export...";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.listBox1, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.spacerLabel1, 0, 0);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new Point(13, 13);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new Size(194, 381);
            this.tableLayoutPanel2.TabIndex = 4;
            // 
            // listBox1
            // 
            this.listBox1.Dock = DockStyle.Fill;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new Point(3, 23);
            this.listBox1.Name = "listBox1";
            this.listBox1.SelectionMode = SelectionMode.MultiExtended;
            this.listBox1.Size = new Size(188, 355);
            this.listBox1.TabIndex = 1;
            this.listBox1.DataSourceChanged += new EventHandler(this.listBox1_DataSourceChanged);
            this.listBox1.SelectedIndexChanged += new EventHandler(this.listBox1_SelectedIndexChanged);
            // 
            // button1
            // 
            this.button1.DialogResult = DialogResult.OK;
            this.button1.Location = new Point(722, 407);
            this.button1.Margin = new Padding(3, 10, 3, 3);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 5;
            this.button1.Text = "S&chließen";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // sessionViewer1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.sessionViewer1, 2);
            this.sessionViewer1.Dock = DockStyle.Fill;
            this.sessionViewer1.Location = new Point(213, 13);
            this.sessionViewer1.Name = "sessionViewer1";
            this.sessionViewer1.Session = null;
            this.sessionViewer1.Size = new Size(584, 381);
            this.sessionViewer1.TabIndex = 2;
            // 
            // spacerLabel1
            // 
            this.spacerLabel1.AutoSize = true;
            this.spacerLabel1.Dock = DockStyle.Fill;
            this.spacerLabel1.Label = "Sitzungen";
            this.spacerLabel1.Location = new Point(3, 3);
            this.spacerLabel1.Name = "spacerLabel1";
            this.spacerLabel1.Size = new Size(188, 14);
            this.spacerLabel1.SpacerColor = SystemColors.ControlDarkDark;
            this.spacerLabel1.TabIndex = 0;
            // 
            // ExtendedAnalyserForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(810, 467);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "ExtendedAnalyserForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Anops Log-Auswertung";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
