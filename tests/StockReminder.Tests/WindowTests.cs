/*
 * Drives the started main window and its phone-help wizard through Ui. Ticking automatic start
 * must enable checkTimer at the chosen seconds and disable the manual controls, and unticking must
 * reverse this. FormCellHelp must show its steps panel by panel for the chosen account. Each test
 * starts from Ui.StartStock, which deletes the settings file first, so the form opens with its
 * defaults.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ReminderBase;
using Xunit;

namespace StockReminder.Tests
{
    public class WindowTests
    {
        [Fact]
        public void AutoCheckLocksTheManualControlsAndRunsTheTimer()
        {
            Ui.Run(() =>
            {
                FormStock form = Ui.StartStock();
                Ui.Find<NumericUpDown>(form, "intervalSeconds").Value = 7;
                Ui.Find<CheckBox>(form, "chkAutoStart").Checked = true;
                Timer timer = Ui.Field<Timer>(form, "checkTimer");
                Assert.True(timer.Enabled);
                // intervalSeconds holds seconds and Timer.Interval is in milliseconds, so 7
                // becomes 7000.
                Assert.Equal(7000, timer.Interval);
                foreach (string name in new[] { "btnBrowseConfig", "btnAddRow", "btnRemoveRow", "intervalSeconds", "chkRule4", "autoStartCheck" })
                    Assert.False(Ui.Find<Control>(form, name).Enabled, name);

                Ui.Find<CheckBox>(form, "chkAutoStart").Checked = false;
                Assert.False(timer.Enabled);
                Assert.True(Ui.Find<Button>(form, "btnAddRow").Enabled);
                Assert.True(Ui.Find<CheckBox>(form, "chkRule4").Checked);
            });
        }

        static FormCellHelp OpenHelp()
        {
            // Single fails the test if the wizard is not open, or is open more than once.
            return Application.OpenForms.OfType<FormCellHelp>().Single();
        }

        [Fact]
        public void HelpWizardWalksTheChosenAccountsStepsAndStopsWithoutACarrier()
        {
            Ui.Run(() =>
            {
                FormStock form = Ui.StartStock();
                Ui.Find<ComboBox>(form, "cbCarrier2").SelectedIndex = 1;
                // Both cell numbers are filled, so the wizard must list both, in account order;
                // the step 2 hint must show the password typed here.
                Ui.Find<TextBox>(form, "tbCell1").Text = "12345";
                Ui.Find<TextBox>(form, "tbPassword2").Text = "secret";
                Ui.Find<TextBox>(form, "tbCell2").Text = "67890";

                Ui.Call(form, "ShowCellHelp", null, EventArgs.Empty);
                FormCellHelp help = OpenHelp();
                ComboBox cells = Ui.Field<ComboBox>(help, "cbCells");
                Assert.Equal(new object[] { "12345", "67890" }, cells.Items.Cast<object>().ToArray());
                // No step panel is visible until an account is chosen.
                Assert.False(Ui.Field<Panel>(help, "panelStep1").Visible);
                cells.SelectedIndex = 0;
                Assert.True(Ui.Field<Panel>(help, "panelStep1").Visible);
                Assert.Contains("12345", Ui.Field<Label>(help, "lblStep1Question").Text);
                // Each Yes answer reveals the next panel; the third answer ends the wizard, shows
                // one message box and disposes the form.
                Ui.Field<RadioButton>(help, "rbStep1Yes").Checked = true;
                Assert.True(Ui.Field<Panel>(help, "panelStep2").Visible);
                Assert.Contains("secret", Ui.Field<Label>(help, "lblStep2Hint").Text);
                Ui.Field<RadioButton>(help, "rbStep2Yes").Checked = true;
                Assert.True(Ui.Field<Panel>(help, "panelStep3").Visible);
                int notices = 0;
                using (Ui.CloseMessageBoxes(() => notices++))
                {
                    Ui.Field<RadioButton>(help, "rbStep3Yes").Checked = true;
                }
                Assert.Equal(1, notices);
                Assert.True(help.IsDisposed);

                // The second account has no carrier: the wizard says so and closes.
                Ui.Call(form, "ShowCellHelp", null, EventArgs.Empty);
                help = OpenHelp();
                using (Ui.CloseMessageBoxes(() => notices++))
                {
                    // Choosing the second account raises the no-carrier notice at once, taking the
                    // count to 2, and the wizard disposes itself.
                    Ui.Field<ComboBox>(help, "cbCells").SelectedIndex = 1;
                }
                Assert.Equal(2, notices);
                Assert.True(help.IsDisposed);
            });
        }
    }
}
