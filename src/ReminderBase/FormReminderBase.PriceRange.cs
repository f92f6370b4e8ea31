/*
 * Turns one price row of the reminder grid into an alert message and moves the row between alert
 * levels. The row's previous level comes from the price cell's Tag. Bands of plus and minus a
 * percentage are built around the upper and lower thresholds, and the current price then picks the
 * next level and message. The bands act as hysteresis, so a price hovering at a threshold does not
 * flip back and forth. While the row stays Normal, the method also checks whether the high or low
 * moved past a threshold since the last call. Each level change goes through SetThresholdStyle,
 * and the current high and low are copied into the last-high and last-low cells for the next call.
 */
using System.Windows.Forms;

namespace ReminderBase
{
    public partial class FormReminderBase : Form
    {
        /// <summary>
        /// Returns an empty string when no branch fires, which happens whenever the price stays
        /// inside the band of its current level. Each case only tests the ways out of the level the
        /// row already has.
        /// </summary>
        private string GetReminderMessage(DataGridViewRow row)
        {
            // Column names come from the string table by id, so every cell lookup below depends on
            // these ids matching the grid's column names; the cell indexer throws for a name the
            // row does not have.
            string priceColumn = StringTable.StringLookup.GetString(712);
            string upperColumn = StringTable.StringLookup.GetString(2866);
            string lowerColumn = StringTable.StringLookup.GetString(2804);
            string highColumn = StringTable.StringLookup.GetString(14212);
            string lowColumn = StringTable.StringLookup.GetString(14234);
            string lastHighColumn = StringTable.StringLookup.GetString(14254);
            string lastLowColumn = StringTable.StringLookup.GetString(14274);

            string text = "";
            // A row that has never been classified has no Tag yet and starts out as Normal.
            if (row.Cells[priceColumn].Tag == null)
            {
                SetThresholdStyle(row, AlertLevel.Normal);
            }
            // This unboxing throws unless the Tag holds an AlertLevel by now, so the call above
            // must leave one there.
            AlertLevel level = (AlertLevel)row.Cells[priceColumn].Tag;
            // The control holds a percentage: a value of 5 gives a ratio of 0.05.
            decimal ratio = this.numericUpDownRangeRatio.Value * 0.01M;

            decimal upper;
            decimal upperHigh;
            decimal upperLow;
            // With ratio 0.05 and upper 100, the band is 95 to 105. With lower 80 it is 76 to 84.
            try
            {
                upper = decimal.Parse(row.Cells[upperColumn].Value.ToString());
                upperHigh = (decimal.One + ratio) * upper;
                upperLow = (decimal.One - ratio) * upper;
            }
            catch
            {
                // A blank or unparsable upper threshold becomes MaxValue, so no price can exceed
                // upper or upperHigh. In the AboveUpperRange case, though, any ordinary price is
                // then below upperLow.
                upper = upperHigh = upperLow = decimal.MaxValue;
            }

            decimal lower;
            decimal lowerHigh;
            decimal lowerLow;
            try
            {
                lower = decimal.Parse(row.Cells[lowerColumn].Value.ToString());
                lowerHigh = (decimal.One + ratio) * lower;
                lowerLow = (decimal.One - ratio) * lower;
            }
            catch
            {
                // A blank lower threshold becomes MinValue, so no price is ever below lower or
                // lowerLow.
                lower = lowerHigh = lowerLow = decimal.MinValue;
            }

            bool highRose = false;
            bool lowFell = false;
            // High and low are parsed outside any try, so a blank or non-numeric value here throws
            // out of the method.
            decimal high = decimal.Parse(row.Cells[highColumn].Value.ToString());
            decimal low = decimal.Parse(row.Cells[lowColumn].Value.ToString());
            // On the first call the last-high and last-low cells are still empty, the parse fails
            // and both flags stay false. The high and low checks therefore start only from the
            // second call.
            try
            {
                decimal lastHigh = decimal.Parse(row.Cells[lastHighColumn].Value.ToString());
                if (high > lastHigh)
                {
                    highRose = true;
                }
            }
            catch
            {
                highRose = false;
            }
            try
            {
                decimal lastLow = decimal.Parse(row.Cells[lastLowColumn].Value.ToString());
                if (low < lastLow)
                {
                    lowFell = true;
                }
            }
            catch
            {
                lowFell = false;
            }

            // The price is parsed without a guard, like high and low.
            decimal price = decimal.Parse(row.Cells[priceColumn].Value.ToString());

            switch (level)
            {
                // Leaving AboveUpperRange needs the price below upper. In the example, a price of
                // 96 gives NearUpper, 94 gives Normal, and 101 changes nothing.
                case AlertLevel.AboveUpperRange:
                    if (price < lowerLow)
                    {
                        text = StringTable.StringLookup.GetString(14292);
                        // The extra string is added only when a non-zero band exists; the same
                        // pattern repeats for every outer-band crossing.
                        if (ratio > 0M)
                        {
                            text += StringTable.StringLookup.GetString(14310);
                        }
                        SetThresholdStyle(row, AlertLevel.BelowLowerRange);
                    }
                    else if (price < lower)
                    {
                        text = StringTable.StringLookup.GetString(14318);
                        SetThresholdStyle(row, AlertLevel.NearLower);
                    }
                    else if (price == lower)
                    {
                        text = StringTable.StringLookup.GetString(14336);
                        SetThresholdStyle(row, AlertLevel.NearLower);
                    }
                    else if (price < upperLow)
                    {
                        text = StringTable.StringLookup.GetString(14354);
                        SetThresholdStyle(row, AlertLevel.Normal);
                    }
                    else if (price < upper)
                    {
                        text = StringTable.StringLookup.GetString(14370);
                        SetThresholdStyle(row, AlertLevel.NearUpper);
                    }
                    else if (price == upper)
                    {
                        text = StringTable.StringLookup.GetString(14388);
                        SetThresholdStyle(row, AlertLevel.NearUpper);
                    }
                    break;
                // From NearUpper, escalation needs a price above upperHigh (105 in the example),
                // and a return to Normal needs one below upperLow (95). Between those two, nothing
                // is reported.
                case AlertLevel.NearUpper:
                    if (price > upperHigh)
                    {
                        text = StringTable.StringLookup.GetString(14406);
                        if (ratio > 0M)
                        {
                            text += StringTable.StringLookup.GetString(14310);
                        }
                        SetThresholdStyle(row, AlertLevel.AboveUpperRange);
                    }
                    else if (price < lowerLow)
                    {
                        text = StringTable.StringLookup.GetString(14292);
                        if (ratio > 0M)
                        {
                            text += StringTable.StringLookup.GetString(14310);
                        }
                        SetThresholdStyle(row, AlertLevel.BelowLowerRange);
                    }
                    else if (price < lower)
                    {
                        text = StringTable.StringLookup.GetString(14318);
                        SetThresholdStyle(row, AlertLevel.NearLower);
                    }
                    else if (price == lower)
                    {
                        text = StringTable.StringLookup.GetString(14336);
                        SetThresholdStyle(row, AlertLevel.NearLower);
                    }
                    else if (price < upperLow)
                    {
                        text = StringTable.StringLookup.GetString(14354);
                        SetThresholdStyle(row, AlertLevel.Normal);
                    }
                    break;
                // From Normal, any touch of a threshold counts. Equal to upper, or up to
                // upperHigh, gives NearUpper, and past upperHigh gives AboveUpperRange. The lower
                // side mirrors this.
                case AlertLevel.Normal:
                    if (price > upperHigh)
                    {
                        text = StringTable.StringLookup.GetString(14406);
                        if (ratio > 0M)
                        {
                            text += StringTable.StringLookup.GetString(14310);
                        }
                        SetThresholdStyle(row, AlertLevel.AboveUpperRange);
                    }
                    else if (price > upper)
                    {
                        text = StringTable.StringLookup.GetString(14424);
                        SetThresholdStyle(row, AlertLevel.NearUpper);
                    }
                    else if (price == upper)
                    {
                        text = StringTable.StringLookup.GetString(14388);
                        SetThresholdStyle(row, AlertLevel.NearUpper);
                    }
                    else if (price < lowerLow)
                    {
                        text = StringTable.StringLookup.GetString(14292);
                        if (ratio > 0M)
                        {
                            text += StringTable.StringLookup.GetString(14310);
                        }
                        SetThresholdStyle(row, AlertLevel.BelowLowerRange);
                    }
                    else if (price < lower)
                    {
                        text = StringTable.StringLookup.GetString(14318);
                        SetThresholdStyle(row, AlertLevel.NearLower);
                    }
                    else if (price == lower)
                    {
                        text = StringTable.StringLookup.GetString(14336);
                        SetThresholdStyle(row, AlertLevel.NearLower);
                    }

                    // Re-reading the Tag after the price checks means the high and low are
                    // examined only when the price itself caused no change.
                    if ((AlertLevel)row.Cells[priceColumn].Tag == AlertLevel.Normal)
                    {
                        if (highRose)
                        {
                            // A high that rose since the last call is graded against the same
                            // upper band as the price, so a spike between checks still raises an
                            // alert.
                            if (high > upperHigh)
                            {
                                text = StringTable.StringLookup.GetString(14406);
                                if (ratio > 0M)
                                {
                                    text += StringTable.StringLookup.GetString(14310);
                                }
                                SetThresholdStyle(row, AlertLevel.AboveUpperRange);
                            }
                            else if (high > upper)
                            {
                                text = StringTable.StringLookup.GetString(14424);
                                SetThresholdStyle(row, AlertLevel.NearUpper);
                            }
                            else if (high == upper)
                            {
                                text = StringTable.StringLookup.GetString(14388);
                                SetThresholdStyle(row, AlertLevel.NearUpper);
                            }
                            // The text is non-empty here only if a high branch just set it, so the
                            // high's value is appended only when it crossed.
                            if (text.Length > 0)
                            {
                                text = text + StringTable.StringLookup.GetString(14442) + row.Cells[highColumn].Value.ToString() + StringTable.StringLookup.GetString(248);
                            }
                        }
                        // This block also runs after a high alert. When the low crossed too, its
                        // message and level replace those of the high.
                        if (lowFell)
                        {
                            if (low < lowerLow)
                            {
                                text = StringTable.StringLookup.GetString(14292);
                                if (ratio > 0M)
                                {
                                    text += StringTable.StringLookup.GetString(14310);
                                }
                                SetThresholdStyle(row, AlertLevel.BelowLowerRange);
                            }
                            else if (low < lower)
                            {
                                text = StringTable.StringLookup.GetString(14318);
                                SetThresholdStyle(row, AlertLevel.NearLower);
                            }
                            else if (low == lower)
                            {
                                text = StringTable.StringLookup.GetString(14336);
                                SetThresholdStyle(row, AlertLevel.NearLower);
                            }
                            // Only a low that crossed gets its value; a high's text stays as it is.
                            if (low <= lower || low < lowerLow)
                            {
                                text = text + StringTable.StringLookup.GetString(14442) + row.Cells[lowColumn].Value.ToString() + StringTable.StringLookup.GetString(248);
                            }
                        }
                    }
                    break;
                // Leaving NearLower upward needs a price above lowerHigh (84 in the example), and
                // escalation needs one below lowerLow (76). Prices from 76 to 84 change nothing.
                case AlertLevel.NearLower:
                    if (price > upperHigh)
                    {
                        text = StringTable.StringLookup.GetString(14406);
                        if (ratio > 0M)
                        {
                            text += StringTable.StringLookup.GetString(14310);
                        }
                        SetThresholdStyle(row, AlertLevel.AboveUpperRange);
                    }
                    else if (price > upper)
                    {
                        text = StringTable.StringLookup.GetString(14424);
                        SetThresholdStyle(row, AlertLevel.NearUpper);
                    }
                    else if (price == upper)
                    {
                        text = StringTable.StringLookup.GetString(14388);
                        SetThresholdStyle(row, AlertLevel.NearUpper);
                    }
                    else if (price > lowerHigh)
                    {
                        text = StringTable.StringLookup.GetString(14354);
                        SetThresholdStyle(row, AlertLevel.Normal);
                    }
                    else if (price < lowerLow)
                    {
                        text = StringTable.StringLookup.GetString(14292);
                        if (ratio > 0M)
                        {
                            text += StringTable.StringLookup.GetString(14310);
                        }
                        SetThresholdStyle(row, AlertLevel.BelowLowerRange);
                    }
                    break;
                // This branch covers BelowLowerRange and any other value. A price still at or
                // below lower stays put, up to lowerHigh gives NearLower, and above lowerHigh
                // gives Normal.
                default:
                    if (price > upperHigh)
                    {
                        text = StringTable.StringLookup.GetString(14406);
                        if (ratio > 0M)
                        {
                            text += StringTable.StringLookup.GetString(14310);
                        }
                        SetThresholdStyle(row, AlertLevel.AboveUpperRange);
                    }
                    else if (price > upper)
                    {
                        text = StringTable.StringLookup.GetString(14424);
                        SetThresholdStyle(row, AlertLevel.NearUpper);
                    }
                    else if (price == upper)
                    {
                        text = StringTable.StringLookup.GetString(14388);
                        SetThresholdStyle(row, AlertLevel.NearUpper);
                    }
                    else if (price > lowerHigh)
                    {
                        text = StringTable.StringLookup.GetString(14354);
                        SetThresholdStyle(row, AlertLevel.Normal);
                    }
                    else if (price > lower)
                    {
                        text = StringTable.StringLookup.GetString(14452);
                        SetThresholdStyle(row, AlertLevel.NearLower);
                    }
                    else if (price == lower)
                    {
                        text = StringTable.StringLookup.GetString(14336);
                        SetThresholdStyle(row, AlertLevel.NearLower);
                    }
                    break;
            }

            // This copy must come after every comparison above, or highRose and lowFell would
            // compare each value with itself. It also runs when no alert fired. The values are
            // stored as strings, which the parse at the top reads back on the next call.
            row.Cells[lastHighColumn].Value = row.Cells[highColumn].Value.ToString();
            row.Cells[lastLowColumn].Value = row.Cells[lowColumn].Value.ToString();
            // The caller gets the empty string when the level did not change.
            return text;
        }
    }
}
