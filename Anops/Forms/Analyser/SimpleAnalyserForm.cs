using System;
using System.Windows.Forms;
using Anops.Forms.Analyser.VisualField;
using Anops.Storage;
using Anops.Training;

namespace Anops.Forms.Analyser
{
    /// <summary>
    /// Shows one session of the current profile: its visual field with the screen outline and an
    /// attention summary, and its attention history.
    /// </summary>
    internal partial class SimpleAnalyserForm : Form
    {
        public SimpleAnalyserForm()
        {
            InitializeComponent();

            // The summary list follows the order of AttractionSummaryStyle.
            summaryBox.SelectedIndex = (int)VisualFieldCompactPanel.AttractionSummaryStyle.CurrentSession;

            foreach (TrainingSession session in ProfilesManager.Instance.Current.Sessions)
                sessionBox.Items.Add(session);

            // The latest session is shown first.
            sessionBox.SelectedIndex = sessionBox.Items.Count - 1;
        }

        private void sessionBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            TrainingSession session = (TrainingSession)sessionBox.SelectedItem;

            compactPanel.Session = session;
            timeBar.Session = session;
        }

        private void summaryBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            compactPanel.AttractionSummary = (VisualFieldCompactPanel.AttractionSummaryStyle)summaryBox.SelectedIndex;
            compactPanel.Invalidate();
        }
    }
}
