/*
 * Checks FormStock's rules for deriving a row's category and market from its stock code, and the
 * tracking of the buy-1 volume at a limit-up price. It also checks EmMarket's polling of ticked
 * rows and its test for whether a quote replaces the stored one. Grid tests run inside Ui.Run, so
 * the controls live on the shared STA thread, and private members are reached by reflection
 * through Ui.Call and Ui.Field. Columns that EmMarket or the form look up by name are created from
 * StringLookup ids, so the grid carries exactly the names the lookup returns.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using StringTable;
using Xunit;

namespace StockReminder.Tests
{
    public class StockRulesTests
    {
        [Fact]
        public void CategoryAndMarketFollowTheCodeAndTheChosenCategory()
        {
            Ui.Run(() =>
            {
                // The grid as FormStock sets it up, without the edit handler that the loaded window adds.
                FormStock form = new FormStock();
                // Calling InnitCtr4Cell directly builds the named columns that the rules read and
                // write, without showing the form.
                Ui.Call(form, "InnitCtr4Cell");
                DataGridView grid = Ui.Find<RowMergeView>(form, "rowMergeViewStock");
                grid.Rows.Add();
                DataGridViewRow row = grid.Rows[0];
                // Each triple is a code, then the expected category, then the expected market; the
                // last two, a code with a letter and a seven-digit code, expect both to stay
                // empty.
                var expected = new[]
                {
                    new[] { "00700", "港股", "hk" }, new[] { "000001", "深市A股", "sz" }, new[] { "600000", "沪市A股", "sh" },
                    new[] { "200002", "B股", "sz" }, new[] { "900901", "B股", "sh" }, new[] { "510300", "基金", "sh" },
                    new[] { "400001", "其他", "sh" }, new[] { "100001", "其他", "sz" }, new[] { "60000A", "", "" }, new[] { "6000001", "", "" },
                };
                foreach (string[] e in expected)
                {
                    row.Cells["Code"].Value = e[0];
                    // Both outputs are reset before each call, so a case that sets nothing reads
                    // as empty, not as the previous case's values.
                    string cat = "", market = "";
                    FormStock.GenCatMarketFromCode(row, ref cat, ref market);
                    Assert.Equal(e[1], cat);
                    Assert.Equal(e[2], market);
                }

                // With the category set to 沪市A股, the market follows the category and gives sh,
                // although the code 000001 alone gives sz in the table above.
                row.Cells["Code"].Value = "000001";
                row.Cells["CatMarketFromCode"].Value = "沪市A股";
                FormStock.GenMarketFromCat(row);
                Assert.Equal("sh", row.Cells["SchemCatMarket"].Value);
                // Other categories go back to the code, where a 000 code marked 沪市A股 was already sh.
                row.Cells["CatMarketFromCode"].Value = "基金";
                FormStock.GenMarketFromCat(row);
                Assert.Equal("sz", row.Cells["SchemCatMarket"].Value);
                // A 400 code under 其他 falls back to the code rule, which gives sh, matching the
                // table.
                row.Cells["Code"].Value = "400001";
                row.Cells["CatMarketFromCode"].Value = "其他";
                FormStock.GenMarketFromCat(row);
                Assert.Equal("sh", row.Cells["SchemCatMarket"].Value);
            });
        }

        /// <summary>
        /// A grid with the quote columns under the names EmMarket asks the stand-in for.
        /// </summary>
        static DataGridView QuoteGrid(params string[] codes)
        {
            // Three columns are named from StringLookup, and each row fills them with the code,
            // "sh" and "stock" in that order.
            DataGridView grid = new DataGridView();
            foreach (int id in new[] { 220, 232, 792 })
                grid.Columns.Add(StringLookup.GetString(id), "");
            // Without this the grid keeps a placeholder new row, which would be one more row for
            // EmMarket to read.
            grid.AllowUserToAddRows = false;
            foreach (string code in codes)
                grid.Rows.Add(code, "sh", "stock");
            return grid;
        }

        [Fact]
        public void LimitUpBuy1IsTrackedAtTheQuotedLimitPrice()
        {
            Ui.Run(() =>
            {
                FormStock form = new FormStock();
                // CaseInit prepares the form's grid; the test adds the threshold column itself
                // before adding its single row.
                Ui.Call(form, "CaseInit");
                DataGridView grid = Ui.Find<RowMergeView>(form, "rowMergeViewStock");
                // The threshold column that the status colour is kept in, under the stand-in's name.
                grid.Columns.Add(StringLookup.GetString(2964), "");
                grid.Rows.Add();
                DataGridViewRow row = grid.Rows[0];
                row.Cells["CatMarketFromCode"].Value = "沪市A股";
                // 10.13 * 1.1 = 11.143, quoted as 11.14.
                row.Cells["UsualBeforeOpenPrice"].Value = "10.13";
                row.Cells["Price"].Value = "11.14";
                row.Cells["Buy1"].Value = "5000";
                // The Price column index is passed as the changed column; at the limit price of
                // 11.14 the Buy1 volume of 5000 must be copied into Buy1Max.
                Ui.Call(form, "UpdateBuy1Threhold", grid.Columns["Price"].Index, row);
                Assert.Equal("5000", row.Cells["Buy1Max"].Value);
            });
        }

        [Fact]
        public void RepeatedRowsArePolledOnceAndRowsNotTickedNotAtAll()
        {
            Ui.Run(() =>
            {
                // Two rows share 600000 and only those two are ticked, so 600001 is skipped and
                // the duplicate collapses into one polled entry, giving a count of 1.
                DataGridView grid = QuoteGrid("600000", "600000", "600001");
                // The tick column, under the name EmMarket asks for; the last row's is still empty.
                grid.Columns.Add(StringLookup.GetString(774), "");
                // Column 3 is the tick column just added after the three from QuoteGrid.
                grid.Rows[0].Cells[3].Value = "True";
                grid.Rows[1].Cells[3].Value = "True";
                EmMarket market = new EmMarket(grid);
                market.ReadFromWeb();
                var polled = Ui.Field<Dictionary<string, HqInfo>>(market, "mapToday");
                Assert.Equal(1, polled.Count);
                // Every polled entry gets stop set once the count has been checked.
                foreach (HqInfo info in polled.Values)
                    info.stop = true;
            });
        }

        static Dictionary<string, string> Quote(string date, string time)
        {
            // Builds a quote with only the date and time entries, under the keys StringLookup
            // returns for ids 654 and 666.
            return new Dictionary<string, string> { { StringLookup.GetString(654), date }, { StringLookup.GetString(666), time } };
        }

        [Fact]
        public void OnlyANewerQuoteReplacesTheStoredOne()
        {
            // IsNewer reads no grid data, so an empty DataGridView is enough.
            EmMarket market = new EmMarket(new DataGridView());
            Func<Dictionary<string, string>, bool> isNewer = r => (bool)Ui.Call(market, "IsNewer", "600000sh", r);
            var stored = Ui.Field<Dictionary<string, Dictionary<string, string>>>(market, "hqs");

            // A quote without date and time is not newer, while any dated quote wins against a
            // missing or empty stored one.
            Assert.False(isNewer(new Dictionary<string, string>()));
            Assert.True(isNewer(Quote("2026-12-10", "10:00:00")));
            stored["600000sh"] = new Dictionary<string, string>();
            Assert.True(isNewer(Quote("2026-12-10", "10:00:00")));
            stored["600000sh"] = Quote("2026-12-10", "10:00:00");
            // Against a stored quote, a later day wins whatever the time and an earlier day loses;
            // on the same day the time decides.
            Assert.True(isNewer(Quote("2026-12-11", "09:00:00")));
            Assert.False(isNewer(Quote("2026-12-09", "11:00:00")));
            Assert.True(isNewer(Quote("2026-12-10", "11:00:00")));
            Assert.False(isNewer(Quote("2026-12-10", "09:00:00")));
            // An unparsable date raises FormatException, which Invoke wraps in
            // TargetInvocationException, so the catch unwraps it for Assert.Throws.
            Assert.Throws<FormatException>(() => { try { isNewer(Quote("soon", "11:00:00")); } catch (System.Reflection.TargetInvocationException e) { throw e.InnerException; } });
        }
    }
}
