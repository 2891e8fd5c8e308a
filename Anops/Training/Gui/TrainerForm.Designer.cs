using Anops.Training.Gui;
using AltaRix.Generic.Forms;
namespace Anops.Training.Gui {
    partial class TrainerForm : NiceForm {

        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            this.trainerPanel1 = new Anops.Training.Gui.TrainerPanel();
            this.SuspendLayout();
            // 
            // trainerPanel1
            // 
            this.trainerPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(33)))), ((int)(((byte)(74)))));
            this.trainerPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trainerPanel1.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.trainerPanel1.Location = new System.Drawing.Point(0, 0);
            this.trainerPanel1.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.trainerPanel1.Name = "trainerPanel1";
            this.trainerPanel1.Running = false;
            this.trainerPanel1.Size = new System.Drawing.Size(341, 307);
            this.trainerPanel1.TabIndex = 0;
            this.trainerPanel1.AttractionConfirmed += new System.EventHandler(this.trainerPanel1_AttractionConfirmed);
            this.trainerPanel1.AttractionLost += new System.EventHandler(this.trainerPanel1_LostAttraction);
            this.trainerPanel1.AttractionMissed += new System.EventHandler(this.trainerPanel1_AttractionMissed);
            this.trainerPanel1.AttractionRestored += new System.EventHandler(this.trainerPanel1_GotAttraction);
            this.trainerPanel1.Close += new System.EventHandler(this.trainerPanel1_Close_1);
            this.trainerPanel1.TrainingpointMissed += new System.EventHandler<Anops.Training.Gui.TrainingPointEventArgs>(this.trainerPanel1_TrainingpointMissed);
            this.trainerPanel1.TrainingpointRecognized += new System.EventHandler<Anops.Training.Gui.TrainingPointEventArgs>(this.trainerPanel1_TrainingpointRecognized);
            // 
            // TrainerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(341, 307);
            this.Controls.Add(this.trainerPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "TrainerForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "TrainerForm";
            this.Activated += new System.EventHandler(this.TrainerForm_Activated);
            this.Deactivate += new System.EventHandler(this.TrainerForm_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TrainerForm_FormClosing);
            this.Load += new System.EventHandler(this.TrainerForm_Load);
            this.Shown += new System.EventHandler(this.TrainerForm_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TrainerForm_KeyDown);
            this.ResumeLayout(false);

        }

        #endregion

        private TrainerPanel trainerPanel1;

    }
}
