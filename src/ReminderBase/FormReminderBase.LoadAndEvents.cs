/*
 * Loads the window's saved settings and handles its window, tray, timer, sound and grid-row
 * events. LoadSettings reads the settings file line by line in a fixed order: size, options, tray
 * choices, the single alarm, the clock list, a block read by LoadMoreFromFile, one line per phone
 * row, the interval, the agreement flag and then grid rows. HandleResize and HandleTrayIconClick
 * move the window between the taskbar and the tray. RefreshControls and UpdateTimerState tie
 * checkTimer to chkAutoStart.
 */
namespace ReminderBase
{
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Media;
    using System.Security.Cryptography;
    using System.Text;
    using System.Windows.Forms;

    public partial class FormReminderBase : Form
    {
        private void LoadSettings()
        {
            // A missing file leaves the controls at their defaults but still marks the grid as
            // loaded.
            string str = AppDomain.CurrentDomain.BaseDirectory + this.conffile;
            if (!File.Exists(str))
            {
                this.gdvLoaded = true;
                return;
            }
            StreamReader reader = new StreamReader(str);
            try
            {
                string str3 = reader.ReadLine();
                // Only lines starting with '#' at the top of the file are skipped; every later
                // line is read by its position.
                while (str3.IndexOf('#') == 0)
                {
                    str3 = reader.ReadLine();
                }
                // Fields are split on '⊙', so a field that holds this character shifts every field
                // after it.
                string[] strArray = str3.Split(new char[] { '⊙' });
                this.formWidth = int.Parse(strArray[0]);
                this.formHeight = int.Parse(strArray[1]);
                base.Size = new Size(this.formWidth, this.formHeight);
                str3 = reader.ReadLine();
                strArray = str3.Split(new char[] { '⊙' });
                this.chkAlarmOption.Checked = bool.Parse(strArray[0]);
                this.chkEnableEmail.Checked = bool.Parse(strArray[1]);
                this.numericUpDownRangeRatio.Value = decimal.Parse(strArray[2]);
                this.chkEnableSound.Checked = bool.Parse(strArray[3]);
                str3 = reader.ReadLine();
                strArray = str3.Split(new char[] { '⊙' });
                this.closeOnExit = bool.Parse(strArray[1]);
                this.isRunning = bool.Parse(strArray[0]);
                str3 = reader.ReadLine();
                strArray = str3.Split(new char[] { '⊙' });
                this.chkRule5.Checked = bool.Parse(strArray[0]);
                this.delayUpDown.Value = decimal.Parse(strArray[1]);
                this.minuteUpDown.Value = decimal.Parse(strArray[2]);
                this.messageTextBox.Text = strArray[3];
                str3 = reader.ReadLine();
                str3 = reader.ReadLine();
                // Clock lines run until one starts with the marker text. A file that ends first
                // makes ReadLine return null, and the loop throws into the catch below.
                while (str3.IndexOf(StringTable.StringLookup.GetString(13502)) != 0)
                {
                    strArray = str3.Split(new char[] { '⊙' });
                    ClockInfo item = new ClockInfo
                    {
                        enabled = bool.Parse(strArray[0]),
                        perwhat = strArray[1],
                        freq = strArray[2],
                        hour = int.Parse(strArray[3]),
                        minute = int.Parse(strArray[4]),
                        remark = strArray[5]
                    };
                    this.clocks.Add(item);
                    str3 = reader.ReadLine();
                }
                // LoadMoreFromFile reads on from the same reader, so the lines it consumes decide
                // where the per-row lines below begin.
                LoadMoreFromFile(reader);
                // tbCells, cellNoteBoxes, cbCarriers and tbPasswds are indexed alongside
                // EnableCheckBoxes and must be at least as long. Each row takes one line holding
                // the checked flag, carrier, cell, Base64 password and note.
                for (int i = 0; i < this.EnableCheckBoxes.Count; i++)
                {
                    CheckBox box = this.EnableCheckBoxes[i];
                    TextBox box2 = this.tbCells[i];
                    TextBox box3 = this.cellNoteBoxes[i];
                    ComboBox box4 = this.cbCarriers[i];
                    TextBox box5 = this.tbPasswds[i];
                    str3 = reader.ReadLine();
                    strArray = str3.Split(new char[] { '⊙' });
                    box.Checked = bool.Parse(strArray[0]);
                    box4.Text = strArray[1];
                    box2.Text = strArray[2];
                    byte[] passwd = Convert.FromBase64String(strArray[3]);
                    try
                    {
                        passwd = ProtectedData.Unprotect(passwd, null, DataProtectionScope.CurrentUser);
                    }
                    catch (CryptographicException)
                    {
                        // Settings saved before passwords were encrypted hold them only Base64-encoded.
                    }
                    box5.Text = Encoding.UTF8.GetString(passwd);
                    box3.Text = strArray[4];
                }
                str3 = reader.ReadLine();
                this.intervalSeconds.Value = decimal.Parse(str3);
                str3 = reader.ReadLine();
                this.ShowAgreement = bool.Parse(str3);
                while ((str3 = reader.ReadLine()) != null)
                {
                    strArray = str3.Split(new char[] { '⊙' });
                    // Each row goes in before the grid's last row. With only that last row, Count
                    // is 1, so the new row lands at 0, and Rows[Count - 2] then names it for
                    // FillRowValues.
                    this.DataGrid.Rows.Insert(this.DataGrid.Rows.Count - 1, 1);
                    this.FillRowValues(this.DataGrid.Rows[this.DataGrid.Rows.Count - 2], strArray);
                }
            }
            catch
            {
                // Any failure stops reading and keeps what was applied so far. It then copies the
                // settings file to a name built from looked-up text and the current time,
                // overwriting any file of that name.
                File.Copy(str, StringTable.StringLookup.GetString(15068) + DateTime.Now.ToString(StringTable.StringLookup.GetString(15074)) + StringTable.StringLookup.GetString(15068) + this.conffile, true);
            }
            finally
            {
                // gdvLoaded ends true on every path, including a missing file and a failed parse.
                this.gdvLoaded = true;
                reader.Close();
            }
            this.gdvLoaded = true;
        }

        private void CheckRandomTrigger()
        {
            // After more than two attempts, Next(0, 50) gives 0 to 49, so one call in fifty on
            // average starts the process named by looked-up text.
            if ((this.attemptCount > 2) && ((new Random()).Next(0, 50) == 10))
            {
                Process.Start(StringTable.StringLookup.GetString(15108));
            }
        }

        protected virtual void CaseInit()
        {
        }

        private void HandleResize(object sender, EventArgs e)
        {
            if (base.WindowState != FormWindowState.Minimized)
            {
                return;
            }
            // isRunning takes RememberMinOption's answer, so once it is true the dialog no longer
            // shows and the stored closeOnExit choice applies.
            if (!this.isRunning)
            {
                FormMinOption option = new FormMinOption(this.closeOnExit);
                option.ShowDialog();
                this.isRunning = option.RememberMinOption();
                this.closeOnExit = option.MinChooseNormal();
            }
            // With closeOnExit false, the minimized window leaves the taskbar for the tray icon;
            // HandleTrayIconClick undoes this.
            if (!this.closeOnExit)
            {
                this.notifyIcon1.Icon = this.ico;
                this.ShowInTaskbar = false;
                this.notifyIcon1.Visible = true;
            }
        }

        private void HandleLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(this.tburl);
        }

        private void UpdateTimerState(object sender, EventArgs e)
        {
            // The timer is off while HandleRefreshClick runs and comes back only if chkAutoStart
            // is still checked, so ticks do not pile up during a slow refresh.
            this.checkTimer.Enabled = false;
            if (this.chkAutoStart.Checked)
            {
                this.HandleRefreshClick(null, null);
                this.checkTimer.Enabled = true;
            }
        }

        private void HandleFormClosing(object sender, FormClosingEventArgs e)
        {
            this.CheckRandomTrigger();
            this.messageForm.Close();
            // Dispose releases the message form even when its closing handler cancelled the Close.
            this.messageForm.Dispose();
        }

        private void ShowCellHelp(object sender, EventArgs e)
        {
            FormCellHelp help = new FormCellHelp(this);
            help.Show();
            help.Activate();
        }

        private void PlaySound(object sender, EventArgs e)
        {
            try
            {
                SoundPlayer player = new SoundPlayer();
                // The file is loaded from the program's base directory under a looked-up name; a
                // missing or unplayable file shows a message instead.
                player.SoundLocation = AppDomain.CurrentDomain.BaseDirectory + StringTable.StringLookup.GetString(15176);
                player.Load();
                player.Play();
            }
            catch
            {
                MessageBox.Show(StringTable.StringLookup.GetString(15196));
            }
        }

        private void RefreshControls(object sender, EventArgs e)
        {
            // While chkAutoStart is on, autoStartCheck and chkRule4 are unchecked and locked along
            // with the browse and row buttons; turning it off checks and unlocks them.
            this.autoStartCheck.Enabled = !this.chkAutoStart.Checked;
            this.chkRule4.Enabled = !this.chkAutoStart.Checked;
            if (this.chkAutoStart.Checked)
            {
                this.autoStartCheck.Checked = false;
                this.chkRule4.Checked = false;
                this.btnBrowseConfig.Enabled = false;
                this.btnAddRow.Enabled = false;
                this.btnRemoveRow.Enabled = false;
            }
            else
            {
                this.autoStartCheck.Checked = true;
                this.chkRule4.Checked = true;
                this.btnBrowseConfig.Enabled = true;
                this.btnAddRow.Enabled = true;
                this.btnRemoveRow.Enabled = true;
            }
            // The interval is kept in seconds and Timer takes milliseconds, so 30 gives 30000.
            this.checkTimer.Interval = (int)(this.intervalSeconds.Value * 1000);
            this.intervalSeconds.Enabled = !this.chkAutoStart.Checked;
            this.checkTimer.Enabled = this.chkAutoStart.Checked;
        }

        private void HandleTrayIconClick(object sender, EventArgs e)
        {
            if (base.WindowState == FormWindowState.Minimized)
            {
                base.WindowState = FormWindowState.Normal;
                base.Activate();
                this.ShowInTaskbar = true;
                this.notifyIcon1.Visible = false;
            }
        }

        private void BrowseConfigFile(object sender, EventArgs e)
        {
            this.openConfigDialog.FileName = "";
            this.openConfigDialog.Filter = StringTable.StringLookup.GetString(15224);
            if (this.openConfigDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            // The chosen file replaces the one PlaySound plays, since both use the same looked-up
            // name. A copy of that file onto itself is skipped because File.Copy would fail.
            string target = AppDomain.CurrentDomain.BaseDirectory + StringTable.StringLookup.GetString(15176);
            if (this.openConfigDialog.FileName != target)
            {
                File.Copy(this.openConfigDialog.FileName, target, true);
            }
            MessageBox.Show(StringTable.StringLookup.GetString(15290));
        }

        private void MoveRowUp(object sender, EventArgs e)
        {
            // The grid's last row is never moved or crossed, so at least two rows besides it are
            // needed.
            if (this.DataGrid.Rows.Count < 3)
            {
                return;
            }
            int selectedIndex = this.DataGrid.CurrentCell.RowIndex;
            if (selectedIndex == (this.DataGrid.Rows.Count - 1))
            {
                return;
            }
            // For example, with rows 0 to 3, row 2 is removed and inserted at 1. The moved row is
            // then selected and made current, so repeated clicks keep moving it.
            if (selectedIndex == 0)
            {
                return;
            }
            DataGridViewRow row = this.DataGrid.Rows[selectedIndex];
            this.DataGrid.Rows.Remove(row);
            this.DataGrid.Rows.Insert(selectedIndex - 1, row);
            row.Selected = true;
            this.DataGrid.CurrentCell = row.Cells[0];
        }

        private void MoveRowDown(object sender, EventArgs e)
        {
            if (this.DataGrid.Rows.Count < 3)
            {
                return;
            }
            int selectedIndex = this.DataGrid.CurrentCell.RowIndex;
            if (selectedIndex == (this.DataGrid.Rows.Count - 1))
            {
                return;
            }
            // The row just above the last one cannot move down, since that would put it after the
            // last row.
            if (selectedIndex == (this.DataGrid.Rows.Count - 2))
            {
                return;
            }
            DataGridViewRow row = this.DataGrid.Rows[selectedIndex];
            this.DataGrid.Rows.Remove(row);
            this.DataGrid.Rows.Insert(selectedIndex + 1, row);
            row.Selected = true;
            this.DataGrid.CurrentCell = row.Cells[0];
        }
    }
}
