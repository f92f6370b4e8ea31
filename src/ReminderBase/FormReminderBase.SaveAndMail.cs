/*
 * Stores and restores the form's settings in a text file of lines whose fields are separated by ⊙,
 * and mails reminder text to a configured account. SaveConfig writes a fixed order of lines: a
 * header line, window size, option flags, run state, rule settings, a marker, one line per clock,
 * a second marker, then whatever SaveMore2File adds, one line per mail account, the interval, the
 * agreement flag and the grid rows. BuildRowText and FillRowValues walk columnIndexes in the same
 * order, so a saved row's fields line up with the cells they came from.
 */
using System;
using System.Drawing;
using Newtonsoft.Json;
using System.Windows.Forms;
using System.Text;
using System.Threading;
using System.IO;
using System.Net.Mail;
using System.Net;
using System.Security.Cryptography;


namespace ReminderBase
{
    public partial class FormReminderBase : Form
    {
        //发邮件
        private void SendReminderMail(object fields)
        {
            // The argument is one string packed as carrier^cell^password^content, so there must be
            // at least four parts; a '^' inside the content splits it again and only the part
            // before it is sent.
            string[] gd = ((string)fields).Split('^');
            string carrier = gd[0];
            string cell = gd[1];
            string pass = gd[2];
            SmtpClient smtp;
            string sender;
            MailMessage msg;
            string content = gd[3];
            // For a carrier that matches no branch, the sender stays empty while the QQ server is
            // still used.
            sender = "";
            if (carrier == "@qq.com")
            {
                sender = cell + "@qq.com";
                smtp = new SmtpClient("smtp.qq.com", 25);
            }
            else if (carrier == "@163.com")
            {
                sender = cell + "@163.com";
                smtp = new SmtpClient("smtp.163.com", 25);
            }
            else if (carrier == StringTable.StringLookup.GetString(11278))
            {
                sender = cell + StringTable.StringLookup.GetString(14834);
                smtp = new SmtpClient(StringTable.StringLookup.GetString(14850), 25);
            }
            else
            {
                smtp = new SmtpClient("smtp.qq.com", 25);
            }
            smtp.EnableSsl = true;
            smtp.UseDefaultCredentials = false;
            // The login name is the full sender address built above, not the bare cell text.
            smtp.Credentials = new NetworkCredential(sender, pass);
            smtp.Timeout = 10000;
            msg = new MailMessage();
            msg.From = new MailAddress(sender, sender);  //发件人地址
            // The message goes to the sender's own address, so the reminder lands in the account
            // it was sent from.
            msg.To.Add(sender);
            msg.Subject = content;
            msg.BodyEncoding = Encoding.UTF8;
            msg.Priority = MailPriority.High; //发送邮件的优先等级
            msg.Body = content;
            msg.IsBodyHtml = false;
            // mailSent is set only when Send returns; any failure is swallowed and leaves the flag
            // as it was.
            try
            {
                smtp.Send(msg);
                mailSent = true;
            }
            catch { }
            finally
            {
                msg.Dispose();
                smtp.Dispose();
            }

        }
        //保存更多配置
        public virtual void SaveMore2File(StreamWriter file)
        {

        }
        //取出目标中的数据返回整行
        private string BuildRowText(DataGridViewRow row)
        {
            // Each column adds one field plus ⊙, so three columns give "a⊙b⊙c⊙" with a trailing
            // separator, and a null cell gives an empty field; a ⊙ inside a value is swapped for a
            // lookup string that FillRowValues turns back.
            string content = "";
            foreach (int t in columnIndexes)
            {
                if (row.Cells[t].Value == null)
                {
                    content = content + "⊙";
                    continue;
                }
                content = content + row.Cells[t].Value.ToString().Replace("⊙", StringTable.StringLookup.GetString(14874)) + "⊙";
            }
            return content;
        }
        //编辑单元格事件的相关处理
        protected virtual void GdvCellValueChanged(DataGridViewCellEventArgs e)
        {

        }
        //某单元格是否有数据
        protected static bool CellHasValue(DataGridViewCell cell)
        {
            if (cell.Value == null)
                return false;
            // An empty string counts as no value, the same as null.
            if (cell.Value.ToString().Length == 0)
                return false;
            return true;
        }
        //界面配置项保存至配置文件中
        private void SaveConfig()
        {
            // CreateText replaces any existing file, so every save rewrites the whole
            // configuration.
            StreamWriter file = File.CreateText(AppDomain.CurrentDomain.BaseDirectory + conffile);
            string data;
            data = StringTable.StringLookup.GetString(14890) + DateTime.Now.ToString(StringTable.StringLookup.GetString(14988));
            file.WriteLine(data);
            // While minimized, Size does not hold the restored size, so the remembered formWidth
            // and formHeight are written instead.
            if (WindowState != FormWindowState.Minimized)
                data = Size.Width + "⊙" + Size.Height;
            else
                data = formWidth + "⊙" + formHeight;
            file.WriteLine(data);
            data = chkAlarmOption.Checked + "⊙";
            data = data + chkEnableEmail.Checked + "⊙";
            data = data + numericUpDownRangeRatio.Value + "⊙";
            data = data + chkEnableSound.Checked + "⊙";
            file.WriteLine(data);
            data = isRunning + "⊙";
            data = data + closeOnExit + "⊙";
            file.WriteLine(data);
            data = chkRule5.Checked + "⊙";
            data = data + delayUpDown.Value + "⊙";
            data = data + minuteUpDown.Value + "⊙";
            data = data + messageTextBox.Text + "⊙";
            file.WriteLine(data);
            file.WriteLine(StringTable.StringLookup.GetString(15020));
            foreach (ClockInfo clock in clocks)
            {
                file.WriteLine(clock.enabled.ToString() + "⊙" + clock.perwhat + "⊙" + clock.freq + "⊙" + clock.hour + "⊙" + clock.minute + "⊙" + clock.remark);
            }
            file.WriteLine(StringTable.StringLookup.GetString(15044));
            // Overrides write their extra lines at this point, after the second marker and before
            // the account lines.
            SaveMore2File(file);

            // The carrier, cell, password and note lists are indexed by the checkbox index, so
            // each must have at least as many entries as EnableCheckBoxes.
            for (int i = 0; i < EnableCheckBoxes.Count; i++)
            {
                string detail = EnableCheckBoxes[i].Checked + "⊙";
                detail = detail + cbCarriers[i].Text + "⊙";
                detail = detail + tbCells[i].Text.Trim() + "⊙";
                // The password is kept encrypted for the current user, never as plain text.
                detail = detail + Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(tbPasswds[i].Text), null, DataProtectionScope.CurrentUser)) + "⊙";
                detail = detail + cellNoteBoxes[i].Text.Trim();
                file.WriteLine(detail);
            }
            file.WriteLine(intervalSeconds.Value);
            file.WriteLine(ShowAgreement.ToString());
            ////自定义警报
            foreach (DataGridViewRow e in DataGrid.Rows)
            {
                // Rows whose key column is empty are left out of the file.
                if (CellHasValue(e.Cells[StringTable.StringLookup.GetString(2758)]))
                {
                    data = BuildRowText(e);
                    file.WriteLine(data);
                }
            }
            file.Close();
        }
        //对源文件中输入的数据继续处理再放上
        private void FillRowValues(DataGridViewRow row, string[] data)
        {
            int index = -1;
            foreach (int t in columnIndexes)
            {
                index++;
                // When the line has fewer fields than columns, the remaining cells keep their
                // current values.
                if (index >= data.Length)
                    return;
                // A combo cell gets no value its list does not offer; it keeps what it had.
                if (row.Cells[t] is DataGridViewComboBoxCell && !((DataGridViewComboBoxCell)row.Cells[t]).Items.Contains(data[index]))
                    continue;
                if (row.Cells[t] is DataGridViewCheckBoxCell)
                {
                    // An unset box is saved as an empty field and comes back unset.
                    if (data[index].Length == 0)
                    {
                        row.Cells[t].Value = null;
                    }
                    else
                    {
                        // Convert.ToBoolean reads the "True" or "False" text written by
                        // SaveConfig; any other text throws a FormatException.
                        row.Cells[t].Value = Convert.ToBoolean(data[index]);
                    }
                    continue;
                }
                row.Cells[t].Value = data[index].Replace(StringTable.StringLookup.GetString(14874), "⊙");
            }
        }
        //读取更多来自配置文件的读取的数据
        public virtual void LoadMoreFromFile(StreamReader objReader)
        {

        }
        //不显示每天警报面板的群组框布局
        protected void LayoutWithoutPanelWarningInterval()
        {
            // Each control moves right by a multiple of 30: btnApply by 90, chkEnableEmail by 30
            // and btnBrowse by 60. The shift is relative to the current position, so a second call
            // moves them again.
            int w = 30;
            panelWarningInterval.Visible = false;
            btnApply.Left = btnApply.Location.X + w * 3;
            chkEnableEmail.Left = chkEnableEmail.Location.X + w;
            btnBrowse.Left = btnBrowse.Location.X + w * 2;
        }
    }
    //加快每项提醒功能编写 -- 基础功能类
}
