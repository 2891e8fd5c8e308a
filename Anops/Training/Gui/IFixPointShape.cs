/*
 * Declares a fix-point shape that receives forwarded keyboard and mouse input, exposes its
 * visibility, size and location, and raises events when attraction is confirmed, lost, missed or
 * restored.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Anops.Training.Gui
{
    internal interface IFixPointShape
    {
        event EventHandler AttractionConfirmed;
        event EventHandler AttractionLost;
        event EventHandler AttractionMissed;
        event EventHandler AttractionRestored;
        TrainingPointShape TrainingPoint { set; }
        bool Visible { get; set; }
        Size Size { get; }
        Point Location { get; }
        void SendKeyDown(KeyEventArgs e);
        void SendKeyPress(KeyPressEventArgs e);
        void SendMouseClick(MouseEventArgs e);
    }
}
