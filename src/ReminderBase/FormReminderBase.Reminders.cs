/*
 * Runs the reminder checks for one grid row and sends each resulting message to the enabled
 * channels. ProcessRow skips a row whose date cell lies after today or whose current price fails
 * ValidCurPrice. It then runs three independent checks in a fixed order, and each builds its own
 * text and calls SendReminder when that text is non-empty. SendReminder counts every call in
 * attemptCount, may swap the text for defaultMessage, and passes it to the message form, the sound
 * hook, WeChat and the per-account mail threads. Column names and message fragments all come from
 * StringTable lookups by number.
 */
using System.Windows.Forms;
using System.Threading;
using System;
using Brarafen;

namespace ReminderBase
{
    public partial class FormReminderBase : Form
    {
        /// <summary>
        /// DateTime.Today is midnight, so a cell holding today at 00:00 is not flagged, while today
        /// at 10:00 is. Each flagged row also shows a message box, and an unparsable or null cell
        /// makes this throw because nothing here catches it.
        /// </summary>
        private bool IsRowFlagged(DataGridViewRow row)
        {
            if (DateTime.Parse(row.Cells[StringTable.StringLookup.GetString(666)].Value.ToString()) > DateTime.Today)
            {
                MessageBox.Show(StringTable.StringLookup.GetString(14470));
                return true;
            }
            return false;
        }

        /// <summary>
        /// The flag check and the current-price check gate the whole row. Past them, all three
        /// senders run, so one row can yield up to three reminders, and SendReminder counts each
        /// one separately.
        /// </summary>
        private void ProcessRow(DataGridViewRow row)
        {
            if (IsRowFlagged(row))
            {
                return;
            }

            if (!ValidCurPrice(row))
            {
                return;
            }

            CheckPriceReminder(row);
            SendRowNotice(row);
            NotifyRow(row);
        }

        /// <summary>
        /// Both cells must parse as decimals under the current culture and be strictly positive. A
        /// zero or negative value returns false, and a null cell or a parse error lands in the
        /// catch and also returns false.
        /// </summary>
        private bool HasValidPrices(DataGridViewRow row)
        {
            try
            {
                var price = decimal.Parse(row.Cells[StringTable.StringLookup.GetString(1014)].Value.ToString());
                var Min = decimal.Parse(row.Cells[StringTable.StringLookup.GetString(2964)].Value.ToString());

                if (price <= decimal.Zero || Min <= decimal.Zero)
                {
                    return false;
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// An empty threshold text short-circuits to an empty result, which NotifyRow treats as
        /// nothing to send. Otherwise the parts are joined in order: two row cells, a fixed
        /// fragment, the price cell, the threshold text, a separator and another cell.
        /// </summary>
        private string BuildReminderMessage(DataGridViewRow row)
        {
            string msg = GetBuy1ThresholdText(row);
            if (msg.Length > 0)
            {
                msg = string.Concat(new string[]
                {
                    row.Cells[StringTable.StringLookup.GetString(220)].Value.ToString(),
                    row.Cells[StringTable.StringLookup.GetString(538)].Value.ToString(),
                    StringTable.StringLookup.GetString(14542),
                    row.Cells[StringTable.StringLookup.GetString(1014)].Value.ToString(),
                    msg,
                    StringTable.StringLookup.GetString(14158),
                    row.Cells[StringTable.StringLookup.GetString(14164)].Value.ToString()
                });
                // The trailing cell is optional and is appended after the same separator only when
                // its value is non-null.
                if (row.Cells[StringTable.StringLookup.GetString(2948)].Value != null)
                {
                    msg = string.Concat(msg, StringTable.StringLookup.GetString(14158), row.Cells[StringTable.StringLookup.GetString(2948)].Value.ToString());
                }
            }
            return msg;
        }

        /// <summary>
        /// Price validation runs first, so BuildReminderMessage only sees rows whose two price
        /// cells hold positive decimals.
        /// </summary>
        private void NotifyRow(DataGridViewRow row)
        {
            if (!HasValidPrices(row))
            {
                return;
            }
            string msg = BuildReminderMessage(row);
            if (msg.Length <= 0)
            {
                return;
            }
            SendReminder(msg);
        }

        /// <summary>
        /// Gated by ValidBuyPrice, and an empty string from ComposeReminderText means no reminder.
        /// </summary>
        private void SendRowNotice(DataGridViewRow row)
        {
            if (!ValidBuyPrice(row))
            {
                return;
            }
            string msg = ComposeReminderText(row);
            if (msg.Length <= 0)
            {
                return;
            }
            SendReminder(msg);
        }

        /// <summary>
        /// Virtual, so a derived form can replace how the price message is chosen. The base version
        /// forwards any non-empty text from GetReminderMessage.
        /// </summary>
        protected virtual void CheckPriceReminder(DataGridViewRow row)
        {
            var msg = GetReminderMessage(row);
            if (msg.Length <= 0)
            {
                return;
            }
            SendPriceReminder(row, msg);
        }

        /// <summary>
        /// Uses the same layout as BuildReminderMessage, with a different fixed fragment and the
        /// cell looked up by 712 in place of the price cell.
        /// </summary>
        protected void SendPriceReminder(DataGridViewRow row, string msg)
        {
            msg = string.Concat(new string[]
            {
                row.Cells[StringTable.StringLookup.GetString(220)].Value.ToString(),
                row.Cells[StringTable.StringLookup.GetString(538)].Value.ToString(),
                StringTable.StringLookup.GetString(14556),
                row.Cells[StringTable.StringLookup.GetString(712)].Value.ToString(),
                msg,
                StringTable.StringLookup.GetString(14158),
                row.Cells[StringTable.StringLookup.GetString(14164)].Value.ToString()
            });
            if (row.Cells[StringTable.StringLookup.GetString(2948)].Value != null)
            {
                msg = string.Concat(msg, StringTable.StringLookup.GetString(14158), row.Cells[StringTable.StringLookup.GetString(2948)].Value.ToString());
            }
            SendReminder(msg);
        }

        protected void SendReminder(string msg)
        {
            // attemptCount rises on every reminder, and while AllRulesValid is false, calls beyond
            // ReminderCount4Unreg send defaultMessage. For example, with ReminderCount4Unreg at 5,
            // calls 1 to 5 keep their text, call 6 is replaced and also triggers
            // HandleLinkClicked, and calls from 7 on are replaced without it.
            attemptCount++;
            if (!AllRulesValid() && attemptCount > ReminderCount4Unreg)
            {
                msg = defaultMessage;
                if (attemptCount == ReminderCount4Unreg + 1)
                {
                    HandleLinkClicked(null, null);
                }
            }

            if (chkAlarmOption.Checked)
            {
                messageForm.AddMsg(StringTable.StringLookup.GetString(13624), msg);
                messageForm.Show();
                // DoEvents lets the message form paint before the mail sends below begin.
                Application.DoEvents();
            }

            if (chkEnableEmail.Checked)
            {
                // PlaySound is invoked with null sender and args when chkEnableEmail is checked.
                PlaySound(null, null);
            }

            SendWeChatMessage(msg);
            // Does not return until the send thread of every enabled account has finished.
            StartReminderThread(msg);
        }

        /// <summary>
        /// Sends only when chkEnableSound is checked and wxApi reports a logged-in session;
        /// otherwise the message is dropped.
        /// </summary>
        private void SendWeChatMessage(string msg)
        {
            if (!chkEnableSound.Checked)
            {
                return;
            }
            if (!wxApi.Logined)
            {
                return;
            }
            wxApi.SendMsg2Self(msg);
        }

        /// <summary>
        /// Checks the enabled accounts in index order and stops at the first one with an empty
        /// carrier, a blank trimmed cell or an empty password, focusing that control and showing
        /// its message. A missing password also opens FormCellHelp with the trimmed cell filled in.
        /// Returns true when no enabled account fails, including when none is enabled.
        /// </summary>
        private bool ValidateAccounts()
        {
            CheckBox cbEnable;
            ComboBox cc;
            TextBox ct;
            TextBox tb;
            for (int i = 0; i < EnableCheckBoxes.Count; ++i)
            {
                cbEnable = EnableCheckBoxes[i];
                cc = cbCarriers[i];
                ct = tbCells[i];
                tb = tbPasswds[i];
                if (!cbEnable.Checked)
                {
                    continue;
                }

                if (cc.Text.Length == 0)
                {
                    cc.Focus();
                    MessageBox.Show(StringTable.StringLookup.GetString(14564));
                    return false;
                }
                if (ct.Text.Trim().Length == 0)
                {
                    ct.Focus();
                    MessageBox.Show(StringTable.StringLookup.GetString(14584));
                    return false;
                }

                if (tb.Text.Length == 0)
                {
                    tb.Focus();
                    MessageBox.Show(StringTable.StringLookup.GetString(14602));
                    FormCellHelp helpDlg = new FormCellHelp(this);
                    helpDlg.SetCell(ct.Text.Trim());
                    helpDlg.Show();
                    helpDlg.Activate();
                    return false;
                }
            }
            return true;
        }

        private void StartReminderThread(string msg)
        {
            // Each enabled account gets its own background thread running SendReminderMail, but
            // the loop spins on DoEvents until that thread ends. Sends therefore happen one at a
            // time while the UI keeps responding.
            Thread thread = null;
            for (int i = 0; i < EnableCheckBoxes.Count; i++)
            {
                CheckBox cb = EnableCheckBoxes[i];
                ComboBox cc = cbCarriers[i];
                TextBox ct = tbCells[i];
                TextBox tb = tbPasswds[i];
                Label ll = AccountLabels[i];
                if (!cb.Checked)
                {
                    continue;
                }

                // Once replaced, msg stays defaultMessage for all remaining accounts in this loop.
                if (ll.Text != StringTable.StringLookup.GetString(13798) && attemptCount > ReminderCount4Unreg)
                {
                    msg = defaultMessage;
                }

                // Reset before each send so that the check after the thread reflects only this
                // account.
                mailSent = false;

                // Joined with one separator into the single object argument that
                // ParameterizedThreadStart accepts.
                string mailFields = string.Concat(new string[]
                {
                    cc.Text,
                    StringTable.StringLookup.GetString(14706),
                    ct.Text.Trim(),
                    StringTable.StringLookup.GetString(14706),
                    tb.Text,
                    StringTable.StringLookup.GetString(14706),
                    msg
                });

                thread = new Thread(new ParameterizedThreadStart(SendReminderMail));
                thread.IsBackground = true;
                thread.Start(mailFields);
                while (thread.IsAlive)
                {
                    Application.DoEvents();
                }

                // Help is shown only when the send left mailSent false and the auto-start box
                // is checked.
                if (mailSent)
                {
                    continue;
                }
                if (!autoStartCheck.Checked)
                {
                    continue;
                }
                MessageBox.Show(msg, string.Concat(StringTable.StringLookup.GetString(14712), ct.Text.Trim(), StringTable.StringLookup.GetString(14726)));
                ShowCellHelp(null, null);
            }
        }
    }
}
