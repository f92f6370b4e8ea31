/*
 * Tests for how settings are saved and loaded. The first test writes a settings file in the layout
 * SaveConfig produces, with ⊙ between fields, and checks that starting FormStock puts each line
 * back into its fields, controls, clock list and stock grid. Mail passwords load whether stored as
 * plain base64 or protected with DPAPI for the current user, and a save stores them protected.
 * FormWithdrawBase writes its settings to a stream and reads them back, and the test checks that a
 * line with too few fields throws.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using ReminderBase;
using StringTable;
using Xunit;

namespace StockReminder.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void StartReadsBackSettingsInSaveConfigsLayout()
        {
            // The folder must exist before the file can be written.
            Directory.CreateDirectory(Path.GetDirectoryName(Ui.SettingsFile));
            // The loader reads lines in this order, so moving one shifts every later field.
            File.WriteAllLines(Ui.SettingsFile, new[]
            {
                "#" + StringLookup.GetString(14890),
                "900⊙600",
                "True⊙False⊙3⊙False⊙",
                "True⊙False⊙",
                "True⊙7⊙30⊙wake up⊙",
                StringLookup.GetString(15020),
                "True⊙位置⊙15" + StringLookup.GetString(13304) + "⊙9⊙15⊙pay rent",
                "False⊙日报⊙⊙10⊙15⊙",
                StringLookup.GetString(13502),
                // The first password as settings saved it before it was encrypted, the second as now.
                "True⊙现价 ≤⊙12345⊙" + Convert.ToBase64String(Encoding.UTF8.GetBytes("secret")) + "⊙note",
                "False⊙⊙⊙" + Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes("hidden"), null, DataProtectionScope.CurrentUser)) + "⊙",
                "30",
                "False",
                "True⊙5⊙沪市A股⊙sh⊙⊙10.50⊙5⊙11.03⊙⊙⊙⊙⊙20⊙⊙",
                "False⊙⊙未知板块⊙⊙⊙⊙⊙⊙⊙⊙⊙⊙⊙⊙a" + StringLookup.GetString(14874) + "b⊙",
                "⊙6⊙⊙⊙⊙⊙⊙⊙⊙⊙⊙⊙⊙⊙",
            }, Encoding.UTF8);
            Ui.Run(() =>
            {
                // No agreement: the settings say it was not to show again.
                FormStock form = Ui.StartStock(keepSettings: true);
                Assert.Equal(900, Ui.Field<int>(form, "formWidth"));
                Assert.Equal(600, Ui.Field<int>(form, "formHeight"));
                Assert.True(Ui.Find<CheckBox>(form, "chkAlarmOption").Checked);
                Assert.False(Ui.Find<CheckBox>(form, "chkEnableEmail").Checked);
                Assert.Equal(3, Ui.Find<NumericUpDown>(form, "numericUpDownRangeRatio").Value);
                // isRunning comes out true from the third line, whose fields also set the alarm
                // box, the mail box and the ratio of 3.
                Assert.True(Ui.Field<bool>(form, "isRunning"));
                Assert.False(Ui.Field<bool>(form, "closeOnExit"));
                Assert.True(Ui.Find<CheckBox>(form, "chkRule5").Checked);
                Assert.Equal(7, Ui.Find<NumericUpDown>(form, "delayUpDown").Value);
                Assert.Equal(30, Ui.Find<NumericUpDown>(form, "minuteUpDown").Value);
                Assert.Equal("wake up", Ui.Find<TextBox>(form, "messageTextBox").Text);

                var clocks = Ui.Field<List<ClockInfo>>(form, "clocks");
                // Two clock lines give two clocks, the disabled one included.
                Assert.Equal(2, clocks.Count);
                Assert.Equal(new object[] { true, "位置", "15" + StringLookup.GetString(13304), 9, 15, "pay rent" },
                    new object[] { clocks[0].enabled, clocks[0].perwhat, clocks[0].freq, clocks[0].hour, clocks[0].minute, clocks[0].remark });

                Assert.True(Ui.Find<CheckBox>(form, "chkRule1").Checked);
                Assert.Equal("现价 ≤", Ui.Find<ComboBox>(form, "cbCarrier2").Text);
                Assert.Equal("12345", Ui.Find<TextBox>(form, "tbCell1").Text);
                // The plain base64 password and the DPAPI one both load as text.
                Assert.Equal("secret", Ui.Find<TextBox>(form, "tbPassword2").Text);
                Assert.Equal("hidden", Ui.Find<TextBox>(form, "tbPassword4").Text);
                Assert.Equal("note", Ui.Find<TextBox>(form, "tbPassword3").Text);
                Assert.False(Ui.Find<CheckBox>(form, "chkRule3").Checked);
                Assert.Equal(30, Ui.Find<NumericUpDown>(form, "intervalSeconds").Value);
                Assert.False(Ui.Field<bool>(form, "ShowAgreement"));

                DataGridView grid = Ui.Find<RowMergeView>(form, "rowMergeViewStock");
                // Three saved grid lines give four rows.
                Assert.Equal(4, grid.Rows.Count);
                DataGridViewRow row = grid.Rows[0];
                Assert.Equal(true, row.Cells["NotifyStock"].Value);
                Assert.Equal("5", row.Cells["Hand"].Value);
                Assert.Equal("沪市A股", row.Cells["CatMarketFromCode"].Value);
                Assert.Equal("11.03", row.Cells["SchemForwardHighB"].Value);
                Assert.Equal("20", row.Cells["Buy1Ratio"].Value);
                // A category the list lacks is skipped, and then derived from the blank code; the
                // escaped separator comes back.
                Assert.Equal("", grid.Rows[1].Cells["CatMarketFromCode"].Value);
                Assert.Equal(false, grid.Rows[1].Cells["NotifyStock"].Value);
                // The lookup text between "a" and "b" loads back as ⊙, which would otherwise split
                // the field.
                Assert.Equal("a⊙b", grid.Rows[1].Cells["Buy1ThreholdLb"].Value);
                // A box saved unset comes back unset.
                Assert.Null(grid.Rows[2].Cells["NotifyStock"].Value);
                Assert.Equal("6", grid.Rows[2].Cells["Hand"].Value);
            });
        }

        [Fact]
        public void SaveKeepsMailPasswordsEncrypted()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Ui.SettingsFile));
            Ui.Run(() =>
            {
                FormStock form = Ui.StartStock();
                // The row column that SaveConfig asks the stand-in for, so that it gets past the grid.
                Ui.Find<RowMergeView>(form, "rowMergeViewStock").Columns.Add(StringLookup.GetString(2758), "");
                Ui.Find<TextBox>(form, "tbPassword2").Text = "secret";
                Ui.Call(form, "SaveConfig");
                string saved = File.ReadAllLines(Ui.SettingsFile, Encoding.UTF8)[7].Split('⊙')[3];
                Assert.NotEqual(Convert.ToBase64String(Encoding.UTF8.GetBytes("secret")), saved);
                // The saved value is not the plain base64 of the password, and DPAPI for the
                // current user turns it back into the password.
                Assert.Equal("secret", Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(saved), null, DataProtectionScope.CurrentUser)));
            });
        }

        [Fact]
        public void WithdrawSettingsLineRoundTripsAndAShortLineThrows()
        {
            Ui.Run(() =>
            {
                FormWithdrawBase saved = new FormWithdrawBase();
                Ui.Field<CheckBox>(saved, "checkEnableRange").Checked = true;
                Ui.Field<NumericUpDown>(saved, "numericUpDownRange").Value = 12;
                Ui.Field<NumericUpDown>(saved, "numericUpDownWithdrawRatio").Value = 25;
                MemoryStream data = new MemoryStream();
                StreamWriter writer = new StreamWriter(data);
                saved.SaveMore2File(writer);
                writer.Flush();

                FormWithdrawBase loaded = new FormWithdrawBase();
                // Set before loading and false afterwards, which shows the load overwrites it from
                // the saved line.
                Ui.Field<CheckBox>(loaded, "checkEnableWithdraw").Checked = true;
                loaded.LoadMoreFromFile(new StreamReader(new MemoryStream(data.ToArray())));
                Assert.True(Ui.Field<CheckBox>(loaded, "checkEnableRange").Checked);
                Assert.Equal(12, Ui.Field<NumericUpDown>(loaded, "numericUpDownRange").Value);
                Assert.False(Ui.Field<CheckBox>(loaded, "checkEnableWithdraw").Checked);
                Assert.Equal(25, Ui.Field<NumericUpDown>(loaded, "numericUpDownWithdrawRatio").Value);

                var shortLine = new StreamReader(new MemoryStream(Encoding.UTF8.GetBytes("True,12\n")));
                // Two comma-separated fields are fewer than the loader reads, so it throws instead
                // of keeping its current values.
                Assert.Throws<IndexOutOfRangeException>(() => loaded.LoadMoreFromFile(shortLine));
            });
        }
    }
}
