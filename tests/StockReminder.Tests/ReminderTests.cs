/*
 * Tests that drive FormStock, FormMoreTimerReminder and FormWithdrawBase inside Ui.Run. Each test
 * finds controls by name, sets their values and calls the forms' private handlers by name through
 * Ui.Call. It then counts what landed in the list box of the form's message window. StartListing
 * gives each FormStock the same alarm setup, MessageList reaches the list through the private
 * messageForm field, and Cell picks a control out of the dialog's table by row and column. The
 * timed tests call WaitForAFreshMinute before reading the clock, so the hour and minute they set
 * still match when the check handler runs twice.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using ReminderBase;
using Xunit;

namespace StockReminder.Tests
{
    public class ReminderTests
    {
        /// <summary>
        /// Goes through the form's private messageForm field, so reminders can be counted whether
        /// or not the window is showing.
        /// </summary>
        static ListBox MessageList(FormStock form)
        {
            return Ui.Field<ListBox>(Ui.Field<FormMsg>(form, "messageForm"), "listMsgs");
        }

        /// <summary>
        /// Lets a minute about to end pass, so that a test's checks fall in one minute.
        /// </summary>
        static void WaitForAFreshMinute()
        {
            // Past second 55 there may be too little of the minute left. A 6-second sleep moves
            // into the next one: starting at 12:00:57 it ends near 12:01:03, with most of a minute
            // to spare.
            if (DateTime.Now.Second > 55)
                Thread.Sleep(6000);
        }

        /// <summary>
        /// Reminders are listed in the message window; no sound, whose file is not here.
        /// </summary>
        static FormStock StartListing()
        {
            FormStock form = Ui.StartStock();
            Ui.Find<CheckBox>(form, "chkAlarmOption").Checked = true;
            Ui.Find<CheckBox>(form, "chkEnableEmail").Checked = false;
            return form;
        }

        [Fact]
        public void DailyAlarmSendsOneReminderInItsMinute()
        {
            Ui.Run(() =>
            {
                FormStock form = StartListing();
                WaitForAFreshMinute();
                // delayUpDown takes the hour and minuteUpDown the minute, both set to now, so the
                // daily rule enabled by chkRule5 matches the current minute.
                Ui.Find<NumericUpDown>(form, "delayUpDown").Value = DateTime.Now.Hour;
                Ui.Find<NumericUpDown>(form, "minuteUpDown").Value = DateTime.Now.Minute;
                Ui.Find<TextBox>(form, "messageTextBox").Text = "open";
                Ui.Find<CheckBox>(form, "chkRule5").Checked = true;
                // The second tick falls in the same minute and must add nothing, which is why
                // exactly one item is expected below.
                Ui.Call(form, "CheckTimeTick", null, EventArgs.Empty);
                Ui.Call(form, "CheckTimeTick", null, EventArgs.Empty);
                ListBox list = MessageList(form);
                Assert.Equal(1, list.Items.Count);
                Assert.Contains("open", (string)list.Items[0]);
                // Sending a reminder also shows the message window.
                Assert.True(Ui.Field<FormMsg>(form, "messageForm").Visible);
            });
        }

        [Fact]
        public void UnregisteredCodeIsRefusedAndLaterRemindersCarryTheDefaultMessage()
        {
            Ui.Run(() =>
            {
                FormStock form = StartListing();
                Ui.Find<TextBox>(form, "tbCell1").Text = "user";
                // A code that does not match the user changes lblLimit to the lookup text asserted
                // next.
                Ui.Find<TextBox>(form, "tbPassword3").Text = "20991231wrongcode";
                Assert.Equal(StringTable.StringLookup.GetString(13810), Ui.Find<Label>(form, "lblLimit").Text);

                // Reminders 1 to 3 are listed normally.
                for (int i = 1; i <= 3; i++)
                    Ui.Call(form, "SendReminder", "reminder " + i);
                // The first reminder past the limit opens the shop page, which no program opens here.
                var error = Assert.ThrowsAny<Exception>(() => Ui.Call(form, "SendReminder", "reminder 4"));
                // Ui.Call hands the failure back wrapped, so the Win32Exception raised on the open
                // attempt is checked as the inner exception.
                Assert.IsType<System.ComponentModel.Win32Exception>(error.InnerException);
                // Reminder 4 added nothing, so this fifth call makes the fourth item. It ends with
                // the lookup default text, not with its own words: 3 + 0 + 1 = 4 items.
                Ui.Call(form, "SendReminder", "reminder 5");

                ListBox list = MessageList(form);
                Assert.Equal(4, list.Items.Count);
                Assert.EndsWith("reminder 3", (string)list.Items[2]);
                Assert.EndsWith(StringTable.StringLookup.GetString(13662), (string)list.Items[3]);
            });
        }

        [Fact]
        public void TimedRemindersFireOnceInTheirMinute()
        {
            Ui.Run(() =>
            {
                FormStock form = StartListing();
                WaitForAFreshMinute();
                // Captured once, after the wait, so the dialog row and both hand-built clocks
                // carry the same hour and minute.
                DateTime now = DateTime.Now;
                // A daily clock entered in the dialog, as the user does from the main window.
                using (Ui.WhenOpen("FormMoreTimerReminder", dialog =>
                {
                    TableLayoutPanel table = Ui.Find<TableLayoutPanel>(dialog, StringTable.StringLookup.GetString(13342));
                    ((CheckBox)Cell(table, 1, 0)).Checked = true;
                    ((ComboBox)Cell(table, 1, 1)).SelectedIndex = 0;
                    ((NumericUpDown)Cell(table, 1, 3)).Value = now.Hour;
                    ((NumericUpDown)Cell(table, 1, 4)).Value = now.Minute;
                    Cell(table, 1, 5).Text = "daily";
                    Ui.Find<Button>(dialog, StringTable.StringLookup.GetString(13310)).PerformClick();
                }))
                {
                    Ui.Find<Button>(form, "btnStop").PerformClick();
                }
                var clocks = Ui.Field<List<ClockInfo>>(form, "clocks");
                // The dialog's filled row is saved as the first clock.
                ClockInfo daily = clocks[0];
                // The day after today gives "w" plus a day number that cannot match now. On a
                // Saturday (6) it is (6 + 1) % 7 = 0, so the freq is "w0". done starts true, so
                // the test can see it cleared.
                ClockInfo weekly = new ClockInfo { enabled = true, perwhat = StringTable.StringLookup.GetString(13222), freq = "w" + (((int)now.DayOfWeek + 1) % 7), hour = now.Hour, minute = now.Minute, remark = "other day", done = true };
                ClockInfo off = new ClockInfo { enabled = false, perwhat = daily.perwhat, hour = now.Hour, minute = now.Minute, remark = "off", done = true };
                clocks.AddRange(new[] { weekly, off });
                // The first pass fires the daily clock and marks it done. The second pass sees
                // done and skips it, so only one item is listed.
                Ui.Call(form, "CheckClocks", null, EventArgs.Empty);
                Ui.Call(form, "CheckClocks", null, EventArgs.Empty);
                ListBox list = MessageList(form);
                Assert.Equal(1, list.Items.Count);
                Assert.Contains("daily", (string)list.Items[0]);
                Assert.True(daily.done);
                // Clocks that do not fire in this pass, whether on another day or disabled, end
                // with done cleared even though they started true.
                Assert.False(weekly.done);
                Assert.False(off.done);
            });
        }

        [Fact]
        public void SoundTestWithoutItsFileSaysSoAndTheMessageWindowOpensOnItsButton()
        {
            Ui.Run(() =>
            {
                FormStock form = Ui.StartStock();
                int notices = 0;
                // CloseMessageBoxes closes each message box that appears while the block runs and
                // counts it. The sound test without its file must raise exactly one.
                using (Ui.CloseMessageBoxes(() => notices++))
                {
                    Ui.Find<Button>(form, "btnBrowse").PerformClick();
                }
                Assert.Equal(1, notices);
                FormMsg messages = Ui.Field<FormMsg>(form, "messageForm");
                // btnStart shows the message window.
                Ui.Find<Button>(form, "btnStart").PerformClick();
                Assert.True(messages.Visible);
                // Closed by the user it only hides, and shows again.
                messages.Close();
                Assert.False(messages.Visible);
                Ui.Find<Button>(form, "btnStart").PerformClick();
                Assert.True(messages.Visible);
            });
        }

        /// <summary>
        /// A quote row under the column names the alert rules ask the stand-in for, as the quote
        /// refresh fills it, with the high and low cells they colour.
        /// </summary>
        static DataGridViewRow QuoteRow()
        {
            // With AllowUserToAddRows off there is no placeholder row, so Rows[0] is the only row.
            DataGridView grid = new DataGridView { AllowUserToAddRows = false };
            // Columns take the lookup texts as names because the alert rules read cells by those
            // names.
            foreach (int id in new[] { 220, 538, 666, 712, 2866, 2804, 14212, 14234, 14254, 14274, 684, 2894, 14164, 2948, 1014, 2964 })
                grid.Columns.Add(StringTable.StringLookup.GetString(id), "");
            // Plain-named columns for the high and low cells the rules colour.
            grid.Columns.Add("high", "");
            grid.Columns.Add("low", "");
            grid.Rows.Add();
            DataGridViewRow row = grid.Rows[0];
            // Writes one cell by lookup id. The values below start the price at 10, between the
            // "12" and "8" cells that the first checks cross.
            Action<int, string> set = (id, value) => row.Cells[StringTable.StringLookup.GetString(id)].Value = value;
            set(220, "600000");
            set(538, "name");
            set(666, DateTime.Today.ToString("yyyy-MM-dd"));
            set(14164, "time");
            set(2866, "12");
            set(2804, "8");
            set(14212, "10");
            set(14234, "10");
            set(712, "10");
            set(684, "0");
            set(2894, "0");
            set(1014, "0");
            set(2964, "0");
            return row;
        }

        [Fact]
        public void PriceAlertsFireOnceOnEachChangeOfZone()
        {
            Ui.Run(() =>
            {
                FormStock form = StartListing();
                Ui.Find<NumericUpDown>(form, "numericUpDownRangeRatio").Value = 5;
                DataGridViewRow row = QuoteRow();
                ListBox list = MessageList(form);
                // Writes one cell and runs ProcessRow. Returns the message ProcessRow listed, or
                // null when the list did not grow. It reads form, row and list when called, so
                // reassigning them later retargets it.
                Func<string, int, string> check = (price, id) =>
                {
                    row.Cells[StringTable.StringLookup.GetString(id)].Value = price;
                    int before = list.Items.Count;
                    Ui.Call(form, "ProcessRow", row);
                    return list.Items.Count == before ? null : (string)list.Items[before];
                };
                // Trace: 10 stays inside and gives nothing. 12.7 passes the 12 cell and alerts
                // once. 12.65 stays in that zone, so nothing. 12 gives its own text. 11.5 gives
                // nothing. 7.5, under the 8 cell, alerts.
                Assert.Null(check("10", 712));
                Assert.Contains("12.7" + StringTable.StringLookup.GetString(14406) + StringTable.StringLookup.GetString(14310), check("12.7", 712));
                Assert.Null(check("12.65", 712));
                Assert.Contains(StringTable.StringLookup.GetString(14388), check("12", 712));
                Assert.Null(check("11.5", 712));
                Assert.Contains(StringTable.StringLookup.GetString(14292), check("7.5", 712));
                // A day's high past upper, with a low that fell but stayed above lower, reports the
                // high alone. The rule is asked directly: this window has sent its three reminders.
                row = QuoteRow();
                // The first call on a fresh row sets the rule's starting state. Only the second
                // call, with high 12.2 and low 9, is checked.
                Ui.Call(form, "GetReminderMessage", row);
                row.Cells[StringTable.StringLookup.GetString(14212)].Value = "12.2";
                row.Cells[StringTable.StringLookup.GetString(14234)].Value = "9";
                Assert.Equal(StringTable.StringLookup.GetString(14424) + StringTable.StringLookup.GetString(14442) + "12.2" + StringTable.StringLookup.GetString(248),
                    Ui.Call(form, "GetReminderMessage", row));

                // The other two alerts, on a second window, as an unregistered copy sends three.
                form = StartListing();
                list = MessageList(form);
                row = QuoteRow();
                // Trace against the 6 in the 2894 cell: 5 gives nothing. 7 alerts. 8 gives
                // nothing. 5 gives nothing. 6 alerts again, so reaching the threshold itself
                // counts.
                row.Cells[StringTable.StringLookup.GetString(2894)].Value = "6";
                Assert.Null(check("5", 684));
                Assert.Contains(StringTable.StringLookup.GetString(14194), check("7", 684));
                Assert.Null(check("8", 684));
                Assert.Null(check("5", 684));
                Assert.Contains(StringTable.StringLookup.GetString(14194), check("6", 684));
                // Against 100 in the 1014 cell, 120 alerts once and 130 stays quiet.
                row.Cells[StringTable.StringLookup.GetString(1014)].Value = "100";
                Assert.Null(check("50", 2964));
                Assert.Contains(StringTable.StringLookup.GetString(14176), check("120", 2964));
                Assert.Null(check("130", 2964));
                // Back at the threshold rearms it, so the next drop alerts again (asked directly).
                row.Cells[StringTable.StringLookup.GetString(2964)].Value = "100";
                // At the threshold the text is empty and the rule rearms, so 120 alerts again on
                // the next call.
                Assert.Equal("", Ui.Call(form, "GetBuy1ThresholdText", row));
                row.Cells[StringTable.StringLookup.GetString(2964)].Value = "120";
                Assert.Equal(StringTable.StringLookup.GetString(14176), Ui.Call(form, "GetBuy1ThresholdText", row));

                // A quote dated after today is refused with a notice.
                int notices = 0;
                using (Ui.CloseMessageBoxes(() => notices++))
                {
                    // A date one day ahead adds no message and raises one box.
                    Assert.Null(check(DateTime.Today.AddDays(1).ToString("yyyy-MM-dd"), 666));
                }
                Assert.Equal(1, notices);
            });
        }

        [Fact]
        public void PullbackAlertSkipsARowWithoutABasePriceAndFiresOnADropUnderIt()
        {
            Ui.Run(() =>
            {
                // FormWithdrawBase is used on its own, with its own message window and alarm
                // boxes.
                FormWithdrawBase form = new FormWithdrawBase();
                Ui.Find<CheckBox>(form, "chkAlarmOption").Checked = true;
                Ui.Find<CheckBox>(form, "chkEnableEmail").Checked = false;
                DataGridView grid = new DataGridView { AllowUserToAddRows = false };
                foreach (string name in new[] { "DayWithdrawRatio", "WithdrawRatio", "BasePrice2" })
                    grid.Columns.Add(name, "");
                foreach (int id in new[] { 220, 538, 712, 14164, 2948 })
                    grid.Columns.Add(StringTable.StringLookup.GetString(id), "");
                // Values follow the column order: day ratio 18, ratio 10, no base price, code,
                // name, price 17, time.
                grid.Rows.Add("18", "10", null, "600000", "name", "17", "time");
                DataGridViewRow row = grid.Rows[0];
                ListBox list = Ui.Field<ListBox>(Ui.Field<FormMsg>(form, "messageForm"), "listMsgs");

                // With BasePrice2 empty the row is skipped and nothing is listed.
                Ui.Call(form, "CheckPriceReminder", row);
                Assert.Equal(0, list.Items.Count);
                row.Cells["BasePrice2"].Value = "17";
                // With a base of 17 and a price of 17 one reminder is listed.
                Ui.Call(form, "CheckPriceReminder", row);
                Assert.Equal(1, list.Items.Count);
                Assert.Contains("跌破回撤价", (string)list.Items[0]);
            });
        }

        static Control Cell(TableLayoutPanel table, int row, int column)
        {
            // Controls are indexed row by row. With 6 columns, row 1 column 5 is control 11.
            return table.Controls[row * table.ColumnCount + column];
        }

        [Fact]
        public void TimedRemindersDialogSavesFilledRowsAndRefusesIncompleteOnes()
        {
            Ui.Run(() =>
            {
                var clocks = new List<ClockInfo>();
                // The dialog saves into the list it is given. The test keeps that list to read the
                // result.
                var dialog = new FormMoreTimerReminder(clocks);
                dialog.Show();
                TableLayoutPanel table = Ui.Find<TableLayoutPanel>(dialog, StringTable.StringLookup.GetString(13342));
                ((CheckBox)Cell(table, 1, 0)).Checked = true;
                ((ComboBox)Cell(table, 1, 1)).Text = "位置";
                ((ComboBox)Cell(table, 1, 2)).SelectedIndex = 14;
                ((NumericUpDown)Cell(table, 1, 3)).Value = 9;
                Cell(table, 1, 5).Text = "pay rent";
                Ui.Find<Button>(dialog, StringTable.StringLookup.GetString(13310)).PerformClick();
                // All 12 rows are saved, filled or not, and rows left unchecked are saved
                // disabled.
                Assert.Equal(12, clocks.Count);
                Assert.True(clocks[0].enabled);
                Assert.Equal("位置", clocks[0].perwhat);
                Assert.Equal("15" + StringTable.StringLookup.GetString(13304), clocks[0].freq);
                Assert.Equal(9, clocks[0].hour);
                Assert.Equal(15, clocks[0].minute);
                Assert.Equal("pay rent", clocks[0].remark);
                Assert.False(clocks[1].enabled);

                // Each pass leaves out one field of row 2: the first combo, the second combo, or
                // the remark. Each must be refused with one box, keep the dialog open and leave
                // the saved clocks untouched.
                foreach (int missing in new[] { 1, 2, 5 })
                {
                    var again = new FormMoreTimerReminder(clocks);
                    again.Show();
                    table = Ui.Find<TableLayoutPanel>(again, StringTable.StringLookup.GetString(13342));
                    ((CheckBox)Cell(table, 2, 0)).Checked = true;
                    ((ComboBox)Cell(table, 2, 1)).SelectedIndex = 1;
                    ((ComboBox)Cell(table, 2, 2)).SelectedIndex = 0;
                    Cell(table, 2, 5).Text = "weekly";
                    if (missing == 1)
                        ((ComboBox)Cell(table, 2, 1)).SelectedIndex = -1;
                    else if (missing == 2)
                        ((ComboBox)Cell(table, 2, 2)).SelectedIndex = -1;
                    else
                        Cell(table, 2, 5).Text = "";
                    int refusals = 0;
                    using (Ui.CloseMessageBoxes(() => refusals++))
                    {
                        Ui.Find<Button>(again, StringTable.StringLookup.GetString(13310)).PerformClick();
                    }
                    Assert.Equal(1, refusals);
                    Assert.True(again.Visible);
                    Assert.Equal("pay rent", clocks[0].remark);
                    Assert.False(clocks[1].enabled);
                }
            });
        }
    }
}
