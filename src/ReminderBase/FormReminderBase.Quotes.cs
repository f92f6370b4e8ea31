/*
 * Refreshes a grid of quote rows from market data and marks selected rows that get no quote.
 * HandleRefreshClick checks the accounts and then calls BuildReminderText, which calls
 * Market.ReadFromWeb once and then makes two passes over the grid. The first pass writes each
 * row's quote values into its cells and colours the row by the sign of its change. The second pass
 * sends each selected, enabled row that has a quote to ProcessRow, and lists the rows without one
 * in an optional message box. The remaining helpers check price cells, or store a status enum in a
 * cell's Tag and set the cell's colour to match.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace ReminderBase
{
    public partial class FormReminderBase : Form
    {
        /// <summary>
        /// Empty virtual hook, so a subclass can override it.
        /// </summary>
        protected virtual void FinishCaseInit()
        {
        }

        private void HandleRefreshClick(object sender, EventArgs e)
        {
            // When account validation fails, nothing is fetched and no control is changed.
            if (!ValidateAccounts())
            {
                return;
            }

            // A null sender means a call from code rather than from a click; then the two
            // controls' enabled state is left alone. Otherwise they stay disabled while the
            // rebuild runs on the UI thread.
            if (sender != null)
            {
                this.btnBrowseConfig.Enabled = false;
                this.chkAutoStart.Enabled = false;
            }

            this.BuildReminderText();

            if (sender != null)
            {
                this.btnBrowseConfig.Enabled = true;
                this.chkAutoStart.Enabled = true;
            }
        }
        /// <summary>
        /// Only keys that match a column name are written; other keys are ignored.
        /// </summary>
        private void ApplyRowValues(DataGridViewRow row, Dictionary<string, string> values)
        {
            foreach (var r in values)
            {
                if (row.DataGridView.Columns[r.Key] != null)
                {
                    row.Cells[r.Key].Value = r.Value;
                }
            }
            {
                // A value that contains "%" loses its last character before parsing, for example
                // "-1.25%" becomes -1.25, which is negative, so the row turns green.
                var changeText = row.Cells["zhangdiefu"].Value.ToString();
                if (changeText.Contains("%"))
                {
                    changeText = changeText.Substring(0, changeText.Length - 1);
                }
                decimal zhangdiefu = decimal.Parse(changeText);
                Color c;
                if (zhangdiefu > 0.0M)
                {
                    c = Color.Red;
                }
                else if (zhangdiefu < 0.0M)
                {
                    c = Color.Green;
                }
                else
                {
                    c = Color.Black;
                }
                // Cells from index 0 through the zhangdiefu column, inclusive, get the colour;
                // cells to its right keep theirs.
                for (int i = 0; i <= row.Cells["zhangdiefu"].ColumnIndex; i++)
                {
                    row.Cells[i].Style.ForeColor = c;
                }
            }
        }
        private void BuildReminderText()
        {
            string code = null;
            Dictionary<string, string> result = null;
            Market.ReadFromWeb();
            foreach (DataGridViewRow row in DataGrid.Rows)
            {
                code = Market.GetCombineCode(row);
                result = Market.GetResult(code);
                // A row with a null or empty result keeps its earlier values and colours.
                if (result == null)
                    continue;
                if (result.Count == 0)
                    continue;
                ApplyRowValues(row, result);
            }
            // Pumps pending UI messages so the grid can repaint between the two passes.
            Application.DoEvents();

            var reminderText = "";
            // The second pass checks only rows that are selected and, when an "enabled" column
            // exists, enabled; an empty "enabled" cell counts as not enabled.
            foreach (DataGridViewRow row in DataGrid.Rows)
            {
                if (!CellHasValue(row.Cells["selected"]))
                    continue;
                if (row.DataGridView.Columns.Contains("enabled") && (!CellHasValue(row.Cells["enabled"]) || !bool.Parse(row.Cells["enabled"].Value.ToString())))
                    continue;
                code = Market.GetCombineCode(row);
                result = Market.GetResult(code);
                if (result != null && result.Count != 0)
                {
                    ProcessRow(row);
                }
                else
                {
                    // The label uses a 1-based row number, so the third row with code X adds "第3条
                    // X ".
                    reminderText += ("第" + (row.Index + 1) + "条 " + code + " ");
                }
            }
            Application.DoEvents();

            // An empty string means every checked row had a quote, and nothing is shown.
            ShowRowsWithoutQuotes(reminderText);
        }
        private void ShowRowsWithoutQuotes(string message)
        {
            if (message.Length > 0)
            {
                // The message box appears only while chkRule4 is checked.
                if (chkRule4.Checked)
                {
                    MessageBox.Show("行情提醒！" + message);
                }
            }
        }
        /// <summary>
        /// Returns true only when the cell named by GetString(712) parses to a positive decimal;
        /// null, zero, negative or non-numeric values give false.
        /// </summary>
        protected bool ValidCurPrice(DataGridViewRow row)
        {
            decimal curPrice = 0.0M;
            // If parsing fails, curPrice stays 0, so a blank or non-numeric price counts as
            // invalid.
            try
            {
                curPrice = decimal.Parse(row.Cells[StringTable.StringLookup.GetString(712)].Value.ToString());
            }
            catch { }
            if (curPrice == 0.0M)
            {
                return false;
            }
            if (row.Cells[StringTable.StringLookup.GetString(712)].Value == null)
            {
                return false;
            }
            var priceText = row.Cells[StringTable.StringLookup.GetString(712)].Value.ToString();
            try
            {
                if (decimal.Parse(priceText) > 0.0M)
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Requires a non-zero parsed value in the GetString(712) cell, then a positive value in
        /// the GetString(684) cell.
        /// </summary>
        private bool ValidBuyPrice(DataGridViewRow row)
        {
            decimal curPrice = 0.0M;
            try
            {
                curPrice = decimal.Parse(row.Cells[StringTable.StringLookup.GetString(712)].Value.ToString());
            }
            catch
            {
            }
            if (curPrice == 0.0M)
            {
                return false;
            }
            // Indexing Cells by a column name that does not exist throws, so a missing column also
            // yields false here.
            try
            {
                if (row.Cells[StringTable.StringLookup.GetString(684)].Value == null)
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
            string buyPrice = row.Cells[StringTable.StringLookup.GetString(684)].Value.ToString();
            // A value that contains "%" loses its last character, so "2.5%" parses as 2.5 and
            // returns true.
            if (buyPrice.Contains("%"))
            {
                buyPrice = buyPrice.Substring(0, buyPrice.Length - 1);
            }
            try
            {
                if (decimal.Parse(buyPrice) > 0.0M)
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// The status is kept in the cell's Tag, where later code can read it back; INIT shows
        /// black.
        /// </summary>
        protected void SetColor4Buy1ThreholdStatus(DataGridViewRow row, Buy1ThreholdStatus st)
        {
            row.Cells[StringTable.StringLookup.GetString(2964)].Tag = st;
            if (st == Buy1ThreholdStatus.INIT)
            {
                row.Cells[StringTable.StringLookup.GetString(2964)].Style.ForeColor = Color.Black;
            }
            else
            {
                // Every status other than INIT shows green.
                row.Cells[StringTable.StringLookup.GetString(2964)].Style.ForeColor = Color.Green;
            }
        }
        /// <summary>
        /// Same pattern on the GetString(684) cell: INIT is black and every other status is red.
        /// </summary>
        private void SetRowStatus(DataGridViewRow row, StatusKind status)
        {
            row.Cells[StringTable.StringLookup.GetString(684)].Tag = status;
            if (status == StatusKind.INIT)
            {
                row.Cells[StringTable.StringLookup.GetString(684)].Style.ForeColor = Color.Black;
            }
            else
            {
                row.Cells[StringTable.StringLookup.GetString(684)].Style.ForeColor = Color.Red;
            }
        }
        private void SetThresholdStyle(DataGridViewRow row, AlertLevel level)
        {
            // The level is stored on the price cell, but the colours go on the high and low
            // cells.
            row.Cells[StringTable.StringLookup.GetString(712)].Tag = level;
            // Upper levels turn "high" red and "low" black, lower levels turn "low" green and
            // "high" black, and any other level resets both to black.
            if (level == AlertLevel.AboveUpperRange || level == AlertLevel.NearUpper)
            {
                row.Cells["high"].Style.ForeColor = Color.Red;
                row.Cells["low"].Style.ForeColor = Color.Black;
                return;
            }
            else if (level == AlertLevel.NearLower || level == AlertLevel.BelowLowerRange)
            {
                row.Cells["high"].Style.ForeColor = Color.Black;
                row.Cells["low"].Style.ForeColor = Color.Green;
                return;
            }
            row.Cells["high"].Style.ForeColor = Color.Black;
            row.Cells["low"].Style.ForeColor = Color.Black;
        }
        /// <summary>
        /// The Tag keeps the status for later reads, and the colour mirrors it.
        /// </summary>
        protected void SetCellTag(DataGridViewCell cell, PriceStatus st)
        {
            cell.Tag = st;
            if (st == PriceStatus.ABOVE_RANGE)
            {
                cell.Style.ForeColor = Color.Red;
            }
            else if (st == PriceStatus.EQUAL_RANGE)
            {
                cell.Style.ForeColor = Color.Black;
            }
            else
            {
                // Every status other than ABOVE_RANGE and EQUAL_RANGE shows green.
                cell.Style.ForeColor = Color.Green;
            }
        }
    }
}
