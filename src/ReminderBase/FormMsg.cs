/*
 * Keeps a log window of sent reminders: AddMsg sets the title and appends a line stamped with the
 * time, and a close by the user becomes a Hide.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ReminderBase
{
    /// <summary>
    /// Lists the reminders sent, each with its time. Closed by the user it only hides, so it can
    /// show again.
    /// </summary>
    public class FormMsg : Form
    {
        private ListBox listMsgs;

        public FormMsg()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            listMsgs = new ListBox();
            SuspendLayout();
            listMsgs.Dock = DockStyle.Fill;
            listMsgs.HorizontalScrollbar = true;
            Controls.Add(listMsgs);
            ClientSize = new Size(600, 300);
            StartPosition = FormStartPosition.CenterScreen;
            FormClosing += new FormClosingEventHandler(FormMsg_FormClosing);
            ResumeLayout(false);
        }

        public void AddMsg(string title, string msg)
        {
            Text = title;
            listMsgs.Items.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "  " + msg);
            // Scrolls so that the newest line sits at the top of the view.
            listMsgs.TopIndex = listMsgs.Items.Count - 1;
        }

        private void FormMsg_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // Cancelling the close keeps the form and its list alive for the next Show.
                e.Cancel = true;
                Hide();
            }
        }
    }
}
