// Replacement for the maker's WareForms library, which can't be had: the program's base form, a
// counting timer and an input box.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace WareForms
{
    public class WareForm : Form
    {
        /// <summary>
        /// The current user's folder for the program (set by HydroMultyUserCore).
        /// </summary>
        public string ApplicationFolder;
    }

    /// <summary>
    /// A timer that counts its ticks since the last Start.
    /// </summary>
    public class WareTimer : Component
    {
        private Timer timer = new Timer();
        public event EventHandler Tick;

        public WareTimer(IContainer container)
        {
            container.Add(this);
            timer.Tick += delegate
            {
                CurrentValue++;
                if (Tick != null)
                {
                    Tick(this, EventArgs.Empty);
                }
            };
        }

        public int CurrentValue { get; private set; }

        public int Interval
        {
            get { return timer.Interval; }
            set { timer.Interval = value; }
        }

        public void Start()
        {
            CurrentValue = 0;
            timer.Start();
        }

        public void Stop()
        {
            timer.Stop();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                timer.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Asks for one line of text; the caller handles btnOk.
    /// </summary>
    public class WareInputBox : Form
    {
        private TextBox txtInput = new TextBox();
        public Button btnOk = new Button();

        public WareInputBox()
        {
            txtInput.Dock = DockStyle.Top;
            btnOk.Dock = DockStyle.Bottom;
            btnOk.Text = "Ok";
            ClientSize = new System.Drawing.Size(300, 60);
            Controls.Add(txtInput);
            Controls.Add(btnOk);
            AcceptButton = btnOk;
        }

        public string TextInput
        {
            get { return txtInput.Text; }
        }
    }
}
