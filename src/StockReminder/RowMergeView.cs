using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace StockReminder
{
    /// <summary>
    /// A grid that can draw a header band over a run of columns, above their own headers.
    /// </summary>
    public class RowMergeView : DataGridView
    {
        /// <summary>
        /// First column of each band, with its column count and text.
        /// </summary>
        private readonly Dictionary<int, KeyValuePair<int, string>> spanHeaders = new Dictionary<int, KeyValuePair<int, string>>();

        public Color MergeColumnHeaderBackColor { get; set; }

        /// <summary>
        /// Kept as the designer sets it, from FormStock's resources.
        /// </summary>
        public List<string> MergeColumnNames { get; set; }

        public void AddSpanHeader(int firstColumn, int count, string text)
        {
            spanHeaders[firstColumn] = new KeyValuePair<int, string>(count, text);
            // The columns' own headers move to the lower half, below the band.
            for (int i = firstColumn; i < firstColumn + count; i++)
            {
                Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomCenter;
            }
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            // The band takes one line; two lines stay below it for headers that wrap.
            ColumnHeadersHeight = 3 * (Font.Height + 8);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (KeyValuePair<int, KeyValuePair<int, string>> span in spanHeaders)
            {
                Rectangle band = Rectangle.Empty;
                for (int i = span.Key; i < span.Key + span.Value.Key; i++)
                {
                    Rectangle header = GetCellDisplayRectangle(i, -1, true);
                    if (header.Width > 0)
                    {
                        band = band.IsEmpty ? header : Rectangle.Union(band, header);
                    }
                }
                if (band.IsEmpty)
                {
                    continue;
                }
                band.Height = Font.Height + 8;
                using (Brush back = new SolidBrush(MergeColumnHeaderBackColor))
                using (Pen border = new Pen(GridColor))
                {
                    e.Graphics.FillRectangle(back, band);
                    e.Graphics.DrawRectangle(border, band.X, band.Y, band.Width - 1, band.Height - 1);
                }
                Font font = ColumnHeadersDefaultCellStyle.Font == null ? Font : ColumnHeadersDefaultCellStyle.Font;
                TextRenderer.DrawText(e.Graphics, span.Value.Value, font, band, ColumnHeadersDefaultCellStyle.ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }
    }
}
