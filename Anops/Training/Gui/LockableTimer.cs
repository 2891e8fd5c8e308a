/*
 * Wraps a Windows Forms timer so its Tick can be held back: while Locked, ticks are not forwarded
 * but remembered, and unlocking raises one deferred Tick however many were held. Locking does not
 * stop the inner timer.
 */
using System;
using System.Windows.Forms;

namespace Anops.Training.Gui
{
    internal class LockableTimer
    {
        private readonly Timer timer = new Timer();

        public LockableTimer()
        {
            this.timer.Tick += OnTick;
        }
        public event EventHandler Tick;

        public bool Enabled
        {
            // Enabled still reads true while locked, since locking leaves the timer running.
            get { return timer.Enabled; }
            set { timer.Enabled = value; }
        }

        public int Interval
        {
            get { return timer.Interval; }
            set { timer.Interval = value; }
        }

        public bool locked = false;
        public bool tickAfterUnlock = false;

        public bool Locked
        {
            get { return locked; }
            set
            {
                if (this.Locked == value)
                    return;

                locked = value;

                if (!locked && tickAfterUnlock)
                {
                    tickAfterUnlock = false;
                    // The deferred Tick passes this wrapper as sender, whereas a normal tick
                    // passes the inner timer.
                    OnTick(this, EventArgs.Empty);
                }
            }
        }

        public void Start()
        {
            timer.Start();
        }

        public void Stop()
        {
            timer.Stop();
        }

        protected void OnTick(object sender, EventArgs e)
        {
            if (this.locked)
            {
                this.tickAfterUnlock = true;
                return;
            }

            if (this.Tick != null)
                this.Tick(sender, e);
        }
    }
}
