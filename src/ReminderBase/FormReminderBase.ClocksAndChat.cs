/*
 * Drives the form's timed reminders and its wxApi messaging link. Two timer handlers poll the
 * clock. CheckTimeTick matches the single hour and minute set in the up-down controls and uses
 * panelClock.Tag as its once-per-minute flag. CheckClocks walks the clocks list and keeps a done
 * flag on each entry. Both pass the text of a matched reminder to SendReminder. The three
 * reminder-change handlers call ApplyReminderState to re-arm or stop alarmTimer. StartWxLogin
 * replaces wxApi, runs the login dialog and subscribes OnWxStatusChanged; the send and refresh
 * buttons then act only when IsWxLoggedIn returns false.
 */
using System;
using System.Windows.Forms;

namespace ReminderBase
{
    public partial class FormReminderBase : System.Windows.Forms.Form
    {
        private void CheckTimeTick(object sender, EventArgs e)
        {
            // The timer is off while the handler runs, so no further tick arrives during
            // SendReminder; it is switched back on at the end.
            alarmTimer.Enabled = false;
            var hour = (int)this.delayUpDown.Value;
            var minute = (int)this.minuteUpDown.Value;
            var time = DateTime.Now;
            var h = time.Hour;
            time = DateTime.Now;
            var m = time.Minute;
            // Sends only once per matching minute. With 8:30 set, ticks at 8:30:05 and 8:30:40
            // send once, because the first one sets Tag. The first tick at 8:31 clears Tag, so
            // 8:30 on the next day fires again.
            if (hour == h && minute == m)
            {
                if (panelClock.Tag == null)
                {
                    panelClock.Tag = StringTable.StringLookup.GetString(15312);
                    SendReminder(messageTextBox.Text + "。现在是: " + delayUpDown.Value + " 时 " + minuteUpDown.Value + "分");
                }
            }
            else
            {
                panelClock.Tag = null;
            }
            alarmTimer.Enabled = true;
        }

        private void ApplyReminderState()
        {
            if (chkRule5.Checked)
            {
                panelClock.Tag = null;
                alarmTimer.Enabled = true;
            }
            else
            {
                alarmTimer.Enabled = false;
            }
        }

        private void OnRemindCheckChanged(object sender, EventArgs e)
        {
            ApplyReminderState();
        }

        private void OnRemindHourChanged(object sender, EventArgs e)
        {
            ApplyReminderState();
        }

        private void OnRemindMinuteChanged(object sender, EventArgs e)
        {
            ApplyReminderState();
        }

        private void ShowMessageForm(object sender, EventArgs e)
        {
            messageForm.Show();
        }

        private void OnMoreRemindersClick(object sender, EventArgs e)
        {
            new FormMoreTimerReminder(clocks).ShowDialog();
        }

        private void CheckClocks(object sender, EventArgs e)
        {
            clockTimer.Enabled = false;
            // Each entry's done flag works like panelClock.Tag: it is set when the entry fires and
            // cleared on any tick where the entry does not match. Disabled entries are reset as
            // well.
            foreach (var info in clocks)
            {
                if (!info.enabled)
                {
                    info.done = false;
                    continue;
                }
                string freq = info.freq;
                DateTime time;
                // When perwhat equals string 13214, the date check is skipped and only the hour
                // and minute are compared.
                if (info.perwhat != StringTable.StringLookup.GetString(13214))
                {
                    if (info.perwhat == StringTable.StringLookup.GetString(13222))
                    {
                        // The digit at index 1 of freq is taken mod 7 to match DayOfWeek, where
                        // Sunday is 0. A 7 maps to Sunday and a 1 to Monday. int.Parse throws if
                        // that character is not a digit.
                        int dayOfWeek = int.Parse(freq.Substring(1, 1)) % 7;
                        time = DateTime.Today;
                        if ((int)time.DayOfWeek != dayOfWeek)
                        {
                            info.done = false;
                            continue;
                        }
                    }
                    else
                    {
                        // Every character of freq except the last is parsed as the day of the
                        // month. For example, "15" followed by one trailing character gives day
                        // 15.
                        int day = int.Parse(freq.Substring(0, freq.Length - 1));
                        time = DateTime.Today;
                        if (time.Day != day)
                        {
                            info.done = false;
                            continue;
                        }
                    }
                }
                time = DateTime.Now;
                if (time.Hour == info.hour)
                {
                    time = DateTime.Now;
                    if (time.Minute == info.minute)
                    {
                        if (info.done)
                        {
                            continue;
                        }
                        info.done = true;
                        SendReminder(info.remark + "。现在是: " + info.perwhat + info.freq + " " + info.hour + " 时 " + info.minute + "分");
                        continue;
                    }
                }
                info.done = false;
            }
            clockTimer.Enabled = true;
        }

        private void OnAboutClick(object sender, EventArgs e)
        {
            // Settings are saved before the message box is shown.
            SaveConfig();
            MessageBox.Show(StringTable.StringLookup.GetString(15338), StringTable.StringLookup.GetString(15398));
        }

        private void OnStartupChanged(object sender, EventArgs e)
        {
            // IsWxLoggedIn returns true when there is no usable session, so a login starts only
            // when chkEnableSound is checked and no session is active.
            if (chkEnableSound.Checked && IsWxLoggedIn())
            {
                StartWxLogin(null, null);
            }
        }

        bool IsWxLoggedIn()
        {
            // Returns true when wxApi is null or not logged in, and false only when wxApi.Logined
            // is true.
            bool b = true;
            if (wxApi == null)
            {
                b = true;
            }
            else if (wxApi.Logined)
            {
                b = false;
            }
            else
            {
                b = true;
            }
            return b;
        }

        private void OnWxStatusChanged(bool succ, string reason)
        {
            // On failure, blinkTimer is switched on and nothing else changes.
            if (!succ)
            {
                blinkTimer.Enabled = true;
                return;
            }
            lblWarningInterval.Text = StringTable.StringLookup.GetString(15410);
            btnIntervalUp.Text = StringTable.StringLookup.GetString(15432);
            blinkTimer.Enabled = false;
            // The text is string 15444, then reason, then the current time formatted with pattern
            // 15468. It is sent to the account itself and also logged in messageForm.
            string text = StringTable.StringLookup.GetString(15444) + reason + DateTime.Now.ToString(StringTable.StringLookup.GetString(15468));
            wxApi.SendMsg2Self(text);
            messageForm.AddMsg(StringTable.StringLookup.GetString(15480), text);
            messageForm.Show();
            Application.DoEvents();
        }

        private void StartWxLogin(object sender, EventArgs e)
        {
            blinkTimer.Enabled = false;
            if (wxApi != null)
            {
                // The handler is removed from the old instance before wxApi is replaced, so that
                // instance no longer calls OnWxStatusChanged.
                wxApi.DogWatchingCb -= new Brarafen.WxApi.DogWatchingEventHandler(OnWxStatusChanged);
            }
            wxApi = new Brarafen.WxApi();
            Brarafen.FormWxLogin form = new Brarafen.FormWxLogin(wxApi);
            // The login dialog is modal. Logined is read only after the dialog closes.
            form.ShowDialog();
            if (wxApi.Logined)
            {
                lblWarningInterval.Text = StringTable.StringLookup.GetString(15502) + wxApi.GetNickname() + StringTable.StringLookup.GetString(248);
                btnIntervalUp.Text = StringTable.StringLookup.GetString(15518);
                // OnWxStatusChanged is subscribed only after a successful login.
                wxApi.DogWatchingCb += new Brarafen.WxApi.DogWatchingEventHandler(OnWxStatusChanged);
                blinkTimer.Enabled = true;
            }
            else
            {
                lblWarningInterval.Text = StringTable.StringLookup.GetString(15410);
                btnIntervalUp.Text = StringTable.StringLookup.GetString(15432);
                blinkTimer.Enabled = false;
            }
        }

        private void OnWxSendClick(object sender, EventArgs e)
        {
            if (IsWxLoggedIn())
            {
                MessageBox.Show(StringTable.StringLookup.GetString(15534));
                return;
            }
            string text = StringTable.StringLookup.GetString(15562) + DateTime.Now.ToString(StringTable.StringLookup.GetString(15468));
            wxApi.SendMsg2Self(text);
            MessageBox.Show(StringTable.StringLookup.GetString(15576) + text);
        }

        private void OnWxRefreshClick(object sender, EventArgs e)
        {
            blinkTimer.Enabled = false;
            if (IsWxLoggedIn())
            {
                return;
            }
            // DogWatchingAsyn is called only when a session exists. OnWxStatusChanged is the
            // handler that StartWxLogin subscribed to DogWatchingCb.
            wxApi.DogWatchingAsyn();
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on explicit disposal, not during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
