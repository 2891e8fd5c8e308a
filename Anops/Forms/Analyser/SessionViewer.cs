/*
 * Shows one training session in a captioned user control. A tab control holds four visual field
 * panels and a time bar, each docked to fill its own page. Setting Session passes the same value
 * to all five views, and reading it returns the score panel's value. The Text property is
 * redirected to the caption label above the tabs.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Anops.Forms.Analyser.VisualField;
using Anops.Training;

namespace Anops.Forms.Analyser
{
    /// <summary>
    /// Shows one session under a caption: its visual field in several views and its attention
    /// history, one per tab.
    /// </summary>
    internal class SessionViewer : UserControl
    {
        private Label captionLabel;
        private TabControl tabControl;
        private TabPage scorePage;
        private TabPage slotTypePage;
        private TabPage timeDeltaPage;
        private TabPage pointCoveragePage;
        private TabPage timeBarPage;
        private VisualFieldScorePanel scorePanel;
        private VisualFieldSlotTypePanel slotTypePanel;
        private VisualFieldTimeDeltaPanel timeDeltaPanel;
        private VisualFieldPointCoveragePanel pointCoveragePanel;
        private TimeBar timeBar;

        public SessionViewer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The session shown in every view; null leaves the views empty.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TrainingSession Session
        {
            // Only the score panel is read, which is enough because the setter assigns every view
            // the same value.
            get { return scorePanel.Session; }
            set
            {
                // A view left out of this list would not get the new session, so any added tab
                // needs its own line here.
                scorePanel.Session = value;
                slotTypePanel.Session = value;
                timeDeltaPanel.Session = value;
                pointCoveragePanel.Session = value;
                timeBar.Session = value;
            }
        }

        /// <summary>
        /// The caption above the views.
        /// </summary>
        public override string Text
        {
            // Overrides the control's own Text so that the caption label holds it.
            get { return captionLabel.Text; }
            set { captionLabel.Text = value; }
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.captionLabel = new Label();
            this.tabControl = new TabControl();
            this.scorePage = new TabPage();
            this.slotTypePage = new TabPage();
            this.timeDeltaPage = new TabPage();
            this.pointCoveragePage = new TabPage();
            this.timeBarPage = new TabPage();
            this.scorePanel = new VisualFieldScorePanel();
            this.slotTypePanel = new VisualFieldSlotTypePanel();
            this.timeDeltaPanel = new VisualFieldTimeDeltaPanel();
            this.pointCoveragePanel = new VisualFieldPointCoveragePanel();
            this.timeBar = new TimeBar();
            this.tabControl.SuspendLayout();
            this.scorePage.SuspendLayout();
            this.slotTypePage.SuspendLayout();
            this.timeDeltaPage.SuspendLayout();
            this.pointCoveragePage.SuspendLayout();
            this.timeBarPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // captionLabel
            // 
            this.captionLabel.Dock = DockStyle.Top;
            this.captionLabel.Font = new Font(this.Font, FontStyle.Bold);
            this.captionLabel.Name = "captionLabel";
            this.captionLabel.Size = new Size(584, 20);
            this.captionLabel.TabIndex = 0;
            this.captionLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.scorePage);
            this.tabControl.Controls.Add(this.slotTypePage);
            this.tabControl.Controls.Add(this.timeDeltaPage);
            this.tabControl.Controls.Add(this.pointCoveragePage);
            this.tabControl.Controls.Add(this.timeBarPage);
            this.tabControl.Dock = DockStyle.Fill;
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.TabIndex = 1;
            // 
            // scorePage
            // 
            this.scorePage.Controls.Add(this.scorePanel);
            this.scorePage.Name = "scorePage";
            this.scorePage.Padding = new Padding(3);
            this.scorePage.Text = "Sehfeld";
            this.scorePage.UseVisualStyleBackColor = true;
            // 
            // slotTypePage
            // 
            this.slotTypePage.Controls.Add(this.slotTypePanel);
            this.slotTypePage.Name = "slotTypePage";
            this.slotTypePage.Padding = new Padding(3);
            this.slotTypePage.Text = "Reaktionen";
            this.slotTypePage.UseVisualStyleBackColor = true;
            // 
            // timeDeltaPage
            // 
            this.timeDeltaPage.Controls.Add(this.timeDeltaPanel);
            this.timeDeltaPage.Name = "timeDeltaPage";
            this.timeDeltaPage.Padding = new Padding(3);
            this.timeDeltaPage.Text = "Veränderung zur Vorwoche";
            this.timeDeltaPage.UseVisualStyleBackColor = true;
            // 
            // pointCoveragePage
            // 
            this.pointCoveragePage.Controls.Add(this.pointCoveragePanel);
            this.pointCoveragePage.Name = "pointCoveragePage";
            this.pointCoveragePage.Padding = new Padding(3);
            this.pointCoveragePage.Text = "Testabdeckung";
            this.pointCoveragePage.UseVisualStyleBackColor = true;
            // 
            // timeBarPage
            // 
            this.timeBarPage.Controls.Add(this.timeBar);
            this.timeBarPage.Name = "timeBarPage";
            this.timeBarPage.Padding = new Padding(3);
            this.timeBarPage.Text = "Aufmerksamkeit";
            this.timeBarPage.UseVisualStyleBackColor = true;
            // 
            // scorePanel
            // 
            this.scorePanel.Dock = DockStyle.Fill;
            this.scorePanel.Name = "scorePanel";
            this.scorePanel.TabIndex = 0;
            // 
            // slotTypePanel
            // 
            this.slotTypePanel.Dock = DockStyle.Fill;
            this.slotTypePanel.Name = "slotTypePanel";
            this.slotTypePanel.TabIndex = 0;
            // 
            // timeDeltaPanel
            // 
            this.timeDeltaPanel.Dock = DockStyle.Fill;
            this.timeDeltaPanel.Name = "timeDeltaPanel";
            this.timeDeltaPanel.TabIndex = 0;
            // 
            // pointCoveragePanel
            // 
            this.pointCoveragePanel.Dock = DockStyle.Fill;
            this.pointCoveragePanel.Name = "pointCoveragePanel";
            this.pointCoveragePanel.TabIndex = 0;
            // 
            // timeBar
            // 
            this.timeBar.BackColor = SystemColors.Window;
            this.timeBar.Dock = DockStyle.Fill;
            this.timeBar.Margin = new Padding(10);
            this.timeBar.Name = "timeBar";
            this.timeBar.TabIndex = 0;
            // 
            // SessionViewer
            // 
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.captionLabel);
            this.Name = "SessionViewer";
            this.Size = new Size(584, 381);
            this.tabControl.ResumeLayout(false);
            this.scorePage.ResumeLayout(false);
            this.slotTypePage.ResumeLayout(false);
            this.timeDeltaPage.ResumeLayout(false);
            this.pointCoveragePage.ResumeLayout(false);
            this.timeBarPage.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
