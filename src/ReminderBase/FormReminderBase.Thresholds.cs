/*
 * Produces reminder text for a grid row only when a threshold condition is newly met. Each alert
 * keeps its state as a status value in a cell's Tag, so it fires once and rearms when the
 * condition clears. ComposeReminderText asks CalculateThresholdText for the alert fragment and, if
 * there is one, wraps it with row cell values and lookup strings. GetBuy1ThresholdText applies the
 * same fire-once pattern to a price compared with a buy threshold.
 */
namespace ReminderBase
{
    using System;
    using System.Windows.Forms;

    public partial class FormReminderBase : Form
    {
        /// <summary>
        /// Returns an empty string when no alert fires; the last cell is appended, after another
        /// copy of the separator string, only when its value is non-null.
        /// </summary>
        private string ComposeReminderText(DataGridViewRow row)
        {
            string msg = CalculateThresholdText(row);
            if (msg.Length > 0)
            {
                msg = string.Concat(new string[]
                {
                    row.Cells[StringTable.StringLookup.GetString(220)].Value.ToString(),
                    row.Cells[StringTable.StringLookup.GetString(538)].Value.ToString(),
                    StringTable.StringLookup.GetString(14150),
                    row.Cells[StringTable.StringLookup.GetString(684)].Value.ToString(),
                    msg,
                    StringTable.StringLookup.GetString(14158),
                    row.Cells[StringTable.StringLookup.GetString(14164)].Value.ToString()
                });
                if (row.Cells[StringTable.StringLookup.GetString(2948)].Value != null)
                {
                    msg = msg + StringTable.StringLookup.GetString(14158) + row.Cells[StringTable.StringLookup.GetString(2948)].Value.ToString();
                }
            }
            return msg;
        }

        private string GetBuy1ThresholdText(DataGridViewRow row)
        {
            string t = "";
            Buy1ThreholdStatus b;
            // A null Tag means the row has not been checked yet; the cast on the next line relies
            // on SetColor4Buy1ThreholdStatus leaving a status in the Tag.
            if (row.Cells[StringTable.StringLookup.GetString(2964)].Tag == null)
            {
                SetColor4Buy1ThreholdStatus(row, Buy1ThreholdStatus.INIT);
            }
            b = (Buy1ThreholdStatus)row.Cells[StringTable.StringLookup.GetString(2964)].Tag;
            try
            {
                decimal price = decimal.Parse(row.Cells[StringTable.StringLookup.GetString(1014)].Value.ToString());
                decimal threhold = decimal.Parse(row.Cells[StringTable.StringLookup.GetString(2964)].Value.ToString());
                // Strictly below the threshold; an equal price does not fire. RAISED suppresses
                // repeats until the price is back at or above the threshold, which rearms it.
                if (price < threhold)
                {
                    if (b != Buy1ThreholdStatus.RAISED)
                    {
                        t = StringTable.StringLookup.GetString(14176);
                        SetColor4Buy1ThreholdStatus(row, Buy1ThreholdStatus.RAISED);
                    }
                    return t;
                }
                if (b != Buy1ThreholdStatus.INIT)
                {
                    SetColor4Buy1ThreholdStatus(row, Buy1ThreholdStatus.INIT);
                }
            }
            catch { }
            // Reached when the price is at or above the threshold or when parsing throws; a parse
            // failure is swallowed and leaves the status unchanged.
            return "";
        }

        private string CalculateThresholdText(DataGridViewRow row)
        {
            string msg = "";
            StatusKind status;
            string boughtThreholdVal;
            decimal scale, boughtThrehold, rowDelta;
            // Same Tag initialization as in GetBuy1ThresholdText, here done through SetRowStatus.
            if (row.Cells[StringTable.StringLookup.GetString(684)].Tag == null)
            {
                SetRowStatus(row, StatusKind.INIT);
            }
            status = (StatusKind)row.Cells[StringTable.StringLookup.GetString(684)].Tag;
            boughtThreholdVal = row.Cells[StringTable.StringLookup.GetString(684)].Value.ToString();
            scale = 1.0m;
            // A value containing the lookup-706 marker has its last character dropped and is
            // scaled by 0.01, so 5 followed by the marker becomes 0.05; otherwise the number is
            // used as is.
            if (boughtThreholdVal.Contains(StringTable.StringLookup.GetString(706)))
            {
                boughtThreholdVal = boughtThreholdVal.Substring(0, boughtThreholdVal.Length - 1);
                scale = 0.01m;
            }
            // This parse sits outside the try, so a malformed threshold propagates to the caller,
            // unlike a malformed row value.
            boughtThrehold = decimal.Parse(boughtThreholdVal) * scale;
            try
            {
                string rowVal = row.Cells[StringTable.StringLookup.GetString(2894)].Value.ToString();
                scale = 1.0m;
                if (rowVal.Contains(StringTable.StringLookup.GetString(706)))
                {
                    rowVal = rowVal.Substring(0, rowVal.Length - 1);
                    scale = 0.01m;
                }
                rowDelta = decimal.Parse(rowVal) * scale;
                // Fires when the row value is at or below the threshold, equality included; for
                // example, a threshold of 0.05 and a row value of 0.03 fire. RAISED blocks repeats
                // until the row value exceeds the threshold again, which resets the status to
                // INIT.
                if (boughtThrehold >= rowDelta)
                {
                    if (status != StatusKind.RAISED)
                    {
                        msg = StringTable.StringLookup.GetString(14194);
                        SetRowStatus(row, StatusKind.RAISED);
                    }
                    return msg;
                }
                if (status != StatusKind.INIT)
                {
                    SetRowStatus(row, StatusKind.INIT);
                }
            }
            catch { }
            // Also returned when parsing in the try block fails, leaving the status as it was.
            return "";
        }
    }
}
