/*
 * Runs the program's first windows on the shared UI thread from Ui. It checks the main stock
 * grid's columns and span header texts. It also checks the withdrawal agreement dialog: OK stays
 * disabled until the box is ticked, and declining leaves agree false after exactly one message
 * box.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ReminderBase;
using Xunit;

namespace StockReminder.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowShowsTheGridWithItsSpanHeaders()
        {
            Ui.Run(() =>
            {
                FormStock form = Ui.StartStock();
                RowMergeView grid = Ui.Find<RowMergeView>(form, "rowMergeViewStock");
                Assert.Equal(30, grid.Columns.Count);
                // The second column after High must be SchemForwardHighB, so inserting or moving
                // columns next to High breaks this check.
                Assert.Equal("SchemForwardHighB", grid.Columns[grid.Columns["High"].Index + 2].Name);
                // spanHeaders is private, so Ui.Field reads it by reflection; only the header
                // texts are compared, in the order Values yields them.
                var spans = Ui.Field<Dictionary<int, KeyValuePair<int, string>>>(grid, "spanHeaders");
                Assert.Equal(new[] { "卖出提醒", "买入提醒", "涨停封单" }, new List<KeyValuePair<int, string>>(spans.Values).ConvertAll(s => s.Value));
            });
        }

        [Fact]
        public void AgreementAcceptsOnlyOnceTickedAndDeclineLeavesItRefused()
        {
            Ui.Run(() =>
            {
                FormAgreementWithdraw accept = new FormAgreementWithdraw();
                accept.Show();
                Button ok = Ui.Find<Button>(accept, "buttonOK");
                Assert.False(ok.Enabled);
                Ui.Find<CheckBox>(accept, "checkBoxYes").Checked = true;
                Assert.True(ok.Enabled);
                ok.PerformClick();
                Assert.True(accept.agree);

                FormAgreementWithdraw decline = new FormAgreementWithdraw();
                decline.Show();
                int notices = 0;
                // Declining shows a modal message box; CloseMessageBoxes closes it from a timer
                // tick inside that modal loop and counts it, so PerformClick returns instead of
                // blocking the UI thread.
                using (Ui.CloseMessageBoxes(() => notices++))
                {
                    Ui.Find<Button>(decline, "buttonNO").PerformClick();
                }
                Assert.False(decline.agree);
                Assert.Equal(1, notices);
            });
        }
    }
}
