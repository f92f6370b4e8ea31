/*
 * Drives a multi-step login as a chain of asynchronous calls on a shared WxApi object, and reports
 * each step in a status label. Loading the form calls QueryUUIDAsync. Each callback that succeeds
 * updates the label and starts the next call: QR code download, wait for scan, wait for
 * confirmation, login, init, enable notify, then the contact list, after which the form closes.
 * Any failure shows a message box and closes the form. Once closing starts, a flag turns every
 * later callback into a no-op.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

namespace Brarafen
{
    public partial class FormWxLogin : System.Windows.Forms.Form
    {
        /// <summary>
        /// The single API object shared by all handlers. Each handler's success path calls its next
        /// Async method.
        /// </summary>
        private WxApi _wx;
        /// <summary>
        /// Set in FormClosing. Every callback checks it first, so late results arriving after Close
        /// or Cancel touch no controls and start no further steps.
        /// </summary>
        private bool _isClosing;

        public FormWxLogin(WxApi wx)
        {
            InitializeComponent();

            _wx = wx;
            // Only subscribes the handlers. The sequence itself begins in FormWxLogin_Load.
            InitWxEvent(wx);
        }

        private void InitWxEvent(WxApi wx)
        {
            wx.InitCb += new WxApi.InitEventHandler(wx_InitCb);
            wx.EnableNotifyCb += new WxApi.EnableNotifyEventHandler(wx_EnableNotifyCb);
            wx.Wait4ConfirmCb += new WxApi.Wait4ConfirmEventHandler(wx_Wait4ConfirmCb);
            wx.QueryUUIDCb += new WxApi.QueryUUIDEventHandler(wx_QueryUUIDCb);
            wx.Wait4ScanCb += new WxApi.Wait4ScanEventHandler(wx_Wait4ScanCb);
            wx.GetContactListCb += new WxApi.GetContactListEventHandler(wx_GetContactListCb);
            wx.DownloadQRCodeCb += new WxApi.DownloadQRCodeEventHandler(wx_DownloadQRCodeCb);
            wx.LoginCb += new WxApi.LoginEventHandler(wx_LoginCb);
        }

        /// <summary>
        /// Last step of the chain: the form closes whether the list loads or not, so the status
        /// text set here may never be seen.
        /// </summary>
        private void wx_GetContactListCb(bool bSuccess, string message)
        {
            if (_isClosing) return;

            if (!bSuccess)
            {
                MessageBox.Show(StringTable.StringLookup.GetString(4136) + message);
                this.Close();
                return;
            }

            label_status.Text = StringTable.StringLookup.GetString(4110);
            this.Close();
        }

        private void wx_EnableNotifyCb(bool bSuccess, string message)
        {
            if (_isClosing) return;

            if (!bSuccess)
            {
                MessageBox.Show(StringTable.StringLookup.GetString(4220) + message);
                this.Close();
                return;
            }
            label_status.Text = StringTable.StringLookup.GetString(4176);
            _wx.GetContactListAsync();
        }

        private void wx_InitCb(string friendsJson, string message)
        {
            if (_isClosing) return;

            // Success is judged only by a non-empty friendsJson, which is inserted between two
            // fixed strings in the status label.
            if (friendsJson.Length > 0)
            {
                label_status.Text = StringTable.StringLookup.GetString(4258) + friendsJson + StringTable.StringLookup.GetString(4268);
                _wx.EnableNotifyAsync();
            }
            else
            {
                MessageBox.Show(StringTable.StringLookup.GetString(4294) + message);
                this.Close();
            }
        }

        private void wx_LoginCb(bool bSuccess, string message)
        {
            if (_isClosing) return;

            if (!bSuccess)
            {
                MessageBox.Show(StringTable.StringLookup.GetString(4362) + message);
                this.Close();
                return;
            }

            label_status.Text = StringTable.StringLookup.GetString(4330);
            _wx.InitAsync();
        }

        private void wx_Wait4ConfirmCb(bool bSuccess, string message)
        {
            if (_isClosing) return;

            if (!bSuccess)
            {
                MessageBox.Show(StringTable.StringLookup.GetString(4440) + message);
                this.Close();
                return;
            }

            label_status.Text = StringTable.StringLookup.GetString(4396);
            _wx.LoginAsync();
        }

        private void wx_QueryUUIDCb(string uuid, string message)
        {
            if (_isClosing) return;

            if (uuid.Length <= 0)
            {
                MessageBox.Show(StringTable.StringLookup.GetString(4706) + message);
                this.Close();
                return;
            }
            label_status.Text = StringTable.StringLookup.GetString(4666);

            _wx.DownloadQRCodeAsync();
        }

        private void wx_Wait4ScanCb(bool bSuccess, string message)
        {
            if (_isClosing) return;

            // Ignores scan results when no image is shown. That covers a callback arriving before
            // DownloadQRCodeCb has set one, or after an earlier successful scan cleared it.
            if (pictureBox1.Image == null) return;

            if (!bSuccess)
            {
                MessageBox.Show(StringTable.StringLookup.GetString(4514) + message);
                this.Close();
                return;
            }

            // Removing the image marks the scan as handled, so the guard above rejects any repeat
            // callback.
            pictureBox1.Image = null;
            label_status.Text = StringTable.StringLookup.GetString(4474);

            _wx.Wait4ConfirmAsync();
        }

        private void wx_DownloadQRCodeCb(byte[] img)
        {
            if (_isClosing) return;

            if (img.Length == 0)
            {
                MessageBox.Show(StringTable.StringLookup.GetString(4606));
                this.Close();
                return;
            }

            // Image.FromStream needs its stream for the image's lifetime. Copying into a new
            // Bitmap lets both the stream and the loaded image be disposed right away.
            MemoryStream stream = new MemoryStream(img);
            try
            {
                using (Image loaded = Image.FromStream(stream))
                    pictureBox1.Image = new Bitmap(loaded);
            }
            finally
            {
                if (stream != null)
                    (stream as IDisposable).Dispose();
            }
            label_status.Text = StringTable.StringLookup.GetString(4554);

            _wx.Wait4ScanAsync();
        }

        private void FormWxLogin_Load(object sender, EventArgs e)
        {
            // Starts the chain; every later step is triggered from the previous callback.
            _wx.QueryUUIDAsync();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Asks the API to stop pending work. Close then raises FormClosing, which sets
            // _isClosing so callbacks still in flight do nothing.
            _wx.CancelASync();
            this.Close();
        }


        private void FormWxLogin_FormClosing(object sender, FormClosingEventArgs e)
        {
            _isClosing = true;
        }
    }
}
