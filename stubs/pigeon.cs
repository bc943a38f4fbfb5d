// Stand-in for the maker's pigeon feedback service, which can't be had: the message is not sent but
// appended to a feedback file in the user's report folder.
using System;
using System.IO;
using System.Windows.Forms;
using HydrobaseSDK;

namespace pigeon
{
    public class pigMessageForm : Form
    {
        private TextBox txtMessage = new TextBox();
        private Button btnSend = new Button();

        public pigMessageForm()
        {
            Text = "Send Feedback";
            txtMessage.Multiline = true;
            txtMessage.Dock = DockStyle.Fill;
            btnSend.Text = "Send";
            btnSend.Dock = DockStyle.Bottom;
            btnSend.Click += new EventHandler(btnSend_Click);
            Controls.Add(txtMessage);
            Controls.Add(btnSend);
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            Directory.CreateDirectory(SDKBase.UserReportFolder);
            File.AppendAllText(SDKBase.UserReportFolder + "\\feedback.txt", DateTime.Now + Environment.NewLine + txtMessage.Text + Environment.NewLine);
            Close();
        }
    }
}
