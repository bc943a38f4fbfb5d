// Stand-in for Internet Explorer's ActiveX browser control (AxSHDocVw, SHDocVw), a renderer that
// can't run here. It fetches and draws no page: Navigate walks through the control's events, in the
// real control's order and through the window's message loop, and the control shows the address it
// reached.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SHDocVw;

namespace SHDocVw
{
    public enum OLECMDID
    {
        OLECMDID_SAVEAS, OLECMDID_CUT, OLECMDID_COPY, OLECMDID_PASTE, OLECMDID_SELECTALL,
        OLECMDID_PRINT2, OLECMDID_PRINTPREVIEW
    }

    public enum OLECMDEXECOPT
    {
        OLECMDEXECOPT_DODEFAULT
    }
}

namespace AxSHDocVw
{
    public class DWebBrowserEvents2_StatusTextChangeEvent
    {
        public string text;
        public DWebBrowserEvents2_StatusTextChangeEvent(string text) { this.text = text; }
    }

    public class DWebBrowserEvents2_TitleChangeEvent
    {
        public string text;
        public DWebBrowserEvents2_TitleChangeEvent(string text) { this.text = text; }
    }

    public class DWebBrowserEvents2_NewWindow2Event
    {
        public object ppDisp;
        public DWebBrowserEvents2_NewWindow2Event(object ppDisp) { this.ppDisp = ppDisp; }
    }

    public class DWebBrowserEvents2_ProgressChangeEvent
    {
        public int progress;
        public int progressMax;
        public DWebBrowserEvents2_ProgressChangeEvent(int progress, int progressMax) { this.progress = progress; this.progressMax = progressMax; }
    }

    public class DWebBrowserEvents2_NavigateComplete2Event
    {
        public object uRL;
        public DWebBrowserEvents2_NavigateComplete2Event(object uRL) { this.uRL = uRL; }
    }

    /// <summary>
    /// Unlike the real event, this one has no cancel field; a handler stops the navigation by
    /// calling Stop, which Complete checks after raising BeforeNavigate2.
    /// </summary>
    public class DWebBrowserEvents2_BeforeNavigate2Event
    {
        public object uRL;
        public DWebBrowserEvents2_BeforeNavigate2Event(object uRL) { this.uRL = uRL; }
    }

    public class DWebBrowserEvents2_DocumentCompleteEvent
    {
        public object uRL;
        public DWebBrowserEvents2_DocumentCompleteEvent(object uRL) { this.uRL = uRL; }
    }

    public class DWebBrowserEvents2_UpdatePageStatusEvent
    {
    }

    public delegate void DWebBrowserEvents2_StatusTextChangeEventHandler(object sender, DWebBrowserEvents2_StatusTextChangeEvent e);
    public delegate void DWebBrowserEvents2_TitleChangeEventHandler(object sender, DWebBrowserEvents2_TitleChangeEvent e);
    public delegate void DWebBrowserEvents2_NewWindow2EventHandler(object sender, DWebBrowserEvents2_NewWindow2Event e);
    public delegate void DWebBrowserEvents2_ProgressChangeEventHandler(object sender, DWebBrowserEvents2_ProgressChangeEvent e);
    public delegate void DWebBrowserEvents2_NavigateComplete2EventHandler(object sender, DWebBrowserEvents2_NavigateComplete2Event e);
    public delegate void DWebBrowserEvents2_BeforeNavigate2EventHandler(object sender, DWebBrowserEvents2_BeforeNavigate2Event e);
    public delegate void DWebBrowserEvents2_DocumentCompleteEventHandler(object sender, DWebBrowserEvents2_DocumentCompleteEvent e);
    public delegate void DWebBrowserEvents2_UpdatePageStatusEventHandler(object sender, DWebBrowserEvents2_UpdatePageStatusEvent e);

    public class AxWebBrowser : Control, ISupportInitialize
    {
        private List<string> visited = new List<string>();
        private int current = -1;
        private string pending;
        private int pendingIndex;
        private bool stopped;
        private Timer messageLoop = new Timer();

        public event DWebBrowserEvents2_StatusTextChangeEventHandler StatusTextChange;
        public event DWebBrowserEvents2_TitleChangeEventHandler TitleChange;
        public event DWebBrowserEvents2_NewWindow2EventHandler NewWindow2;
        public event DWebBrowserEvents2_ProgressChangeEventHandler ProgressChange;
        public event DWebBrowserEvents2_NavigateComplete2EventHandler NavigateComplete2;
        public event DWebBrowserEvents2_BeforeNavigate2EventHandler BeforeNavigate2;
        public event DWebBrowserEvents2_DocumentCompleteEventHandler DocumentComplete;
        public event DWebBrowserEvents2_UpdatePageStatusEventHandler UpdatePageStatus;

        public AxWebBrowser()
        {
            LocationURL = LocationName = string.Empty;
            messageLoop.Interval = 1;
            messageLoop.Tick += delegate
            {
                messageLoop.Stop();
                Complete();
            };
        }

        public AxHost.State OcxState { get; set; }
        public string LocationURL { get; private set; }
        public string LocationName { get; private set; }
        public object Application { get { return this; } }
        /// <summary>
        /// Always null here, whereas the real control gives the loaded HTML document.
        /// </summary>
        public object Document { get { return null; } }

        public void Navigate(string url)
        {
            Go(url, -1);
        }

        /// <summary>
        /// With no earlier page this does nothing, where the real control throws a COMException;
        /// GoForward behaves the same way at the end of the list.
        /// </summary>
        public void GoBack()
        {
            if (current > 0)
            {
                Go(visited[current - 1], current - 1);
            }
        }

        public void GoForward()
        {
            if (current < visited.Count - 1)
            {
                Go(visited[current + 1], current + 1);
            }
        }

        /// <summary>
        /// Goes to about:blank, not to the home page set for Internet Explorer as the real control
        /// does.
        /// </summary>
        public void GoHome()
        {
            Navigate("about:blank");
        }

        public new void Refresh()
        {
            if (current >= 0)
            {
                Go(visited[current], current);
            }
        }

        public void Stop()
        {
            messageLoop.Stop();
            stopped = true;
        }

        /// <summary>
        /// Runs no command: it only raises StatusTextChange with the command's name, while the real
        /// control saves, prints, copies or pastes as asked.
        /// </summary>
        public void ExecWB(OLECMDID cmdID, OLECMDEXECOPT cmdexecopt)
        {
            if (StatusTextChange != null)
            {
                StatusTextChange(this, new DWebBrowserEvents2_StatusTextChangeEvent(cmdID.ToString()));
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// index is the place in the back/forward list, or -1 for an address that joins it.
        /// </summary>
        private void Go(string url, int index)
        {
            pending = url;
            pendingIndex = index;
            messageLoop.Stop();
            messageLoop.Start();
        }

        private void Complete()
        {
            stopped = false;
            if (BeforeNavigate2 != null)
            {
                BeforeNavigate2(this, new DWebBrowserEvents2_BeforeNavigate2Event(pending));
            }
            if (stopped)
            {
                return;
            }
            LocationURL = LocationName = Text = pending;
            if (pendingIndex < 0)
            {
                visited.RemoveRange(current + 1, visited.Count - current - 1);
                visited.Add(pending);
                pendingIndex = visited.Count - 1;
            }
            current = pendingIndex;
            Invalidate();
            if (ProgressChange != null)
            {
                // Reports a single jump to 100 of 100, where the real control sends progress in
                // steps as the page loads.
                ProgressChange(this, new DWebBrowserEvents2_ProgressChangeEvent(100, 100));
            }
            if (StatusTextChange != null)
            {
                StatusTextChange(this, new DWebBrowserEvents2_StatusTextChangeEvent("Done"));
            }
            if (NavigateComplete2 != null)
            {
                NavigateComplete2(this, new DWebBrowserEvents2_NavigateComplete2Event(LocationURL));
            }
            if (TitleChange != null)
            {
                TitleChange(this, new DWebBrowserEvents2_TitleChangeEvent(LocationName));
            }
            if (DocumentComplete != null)
            {
                DocumentComplete(this, new DWebBrowserEvents2_DocumentCompleteEvent(LocationURL));
            }
        }

        /// <summary>
        /// A click gives the control the keyboard, as on a page.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            base.OnMouseDown(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                messageLoop.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
