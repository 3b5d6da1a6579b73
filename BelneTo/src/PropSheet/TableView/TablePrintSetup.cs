/*
 * Builds a dialog that reads the table sheet's paper orientation when it loads and takes four
 * margins in millimetres. On OK it writes the chosen orientation back to the sheet. It then sizes
 * the printable area from the default printer's paper minus the margins, counts the column pages
 * and row pages the sheet needs, and stores their product in m_nPages. MarginForTablePrint
 * converts between the millimetre boxes and hundredths of an inch in both directions.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using BelneTo.MainClasses;

namespace BelneTo.PropSheet.TableView
{
    /// <summary>
    /// Print settings of the table: paper orientation and margins (typed in mm, kept in hundredths
    /// of an inch as the sheet's PrintInfo holds them). OK sets the orientation on the table's
    /// sheet and counts the pages the table takes on the default printer's paper.
    /// </summary>
    internal class TablePrintSetup : Form
    {
        /// <summary>
        /// One hundredth of an inch is 0.254 mm, so a margin of 50 becomes 12.7 mm and back.
        /// </summary>
        const float fMmPerHundredthInch = 0.254f;

        /// <summary>
        /// Set by the caller before showing the dialog; when it or its sheet is null, Portrait is
        /// preselected, nothing is written and m_nPages stays 1.
        /// </summary>
        public ItiTableView m_Table = null;
        /// <summary>The pages the table needs, worked out on OK.</summary>
        public int m_nPages = 1;

        private RadioButton radioPortrait = new RadioButton();
        private RadioButton radioLandscape = new RadioButton();
        /// <summary>
        /// Indexed top, bottom, left, right; MarginForTablePrint relies on this order in both
        /// directions.
        /// </summary>
        private NumericUpDown[] m_numMargins = new NumericUpDown[4];

        public TablePrintSetup()
        {
            string[] names = { "上", "下", "左", "右" };
            GroupBox groupOrientation = new GroupBox();
            GroupBox groupMargin = new GroupBox();
            groupOrientation.Text = "用紙の向き";
            groupOrientation.Bounds = new Rectangle(12, 8, 260, 52);
            radioPortrait.Text = "縦";
            radioPortrait.Bounds = new Rectangle(16, 20, 100, 24);
            radioLandscape.Text = "横";
            radioLandscape.Bounds = new Rectangle(130, 20, 100, 24);
            groupOrientation.Controls.AddRange(new Control[] { radioPortrait, radioLandscape });
            groupMargin.Text = "余白(mm)";
            groupMargin.Bounds = new Rectangle(12, 68, 260, 84);
            for (int i = 0; i < 4; i++)
            {
                Label label = new Label();
                label.Text = names[i];
                // i % 2 picks the column and i / 2 the row, so top and bottom share the first row
                // and left and right the second; for i = 3 the label lands at x 140, y 52.
                label.Bounds = new Rectangle(16 + (i % 2) * 124, 24 + (i / 2) * 28, 24, 20);
                m_numMargins[i] = new NumericUpDown();
                m_numMargins[i].Bounds = new Rectangle(44 + (i % 2) * 124, 22 + (i / 2) * 28, 70, 24);
                m_numMargins[i].DecimalPlaces = 1;
                // Up to 100 mm with one decimal place; the MarginForTablePrint setter clamps
                // larger values to this maximum.
                m_numMargins[i].Maximum = 100;
                groupMargin.Controls.Add(label);
                groupMargin.Controls.Add(m_numMargins[i]);
            }
            Button buttonOK = new Button();
            Button buttonCancel = new Button();
            buttonOK.Text = "OK";
            buttonOK.Bounds = new Rectangle(116, 162, 75, 26);
            // OK has no DialogResult of its own, so the form closes only once buttonOK_Click has
            // finished counting and sets the result.
            buttonOK.Click += new EventHandler(buttonOK_Click);
            buttonCancel.Text = "キャンセル";
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Bounds = new Rectangle(197, 162, 75, 26);
            Controls.AddRange(new Control[] { groupOrientation, groupMargin, buttonOK, buttonCancel });

            BelneToLib.SetDialogStyle(this, "表の印刷設定", new Size(284, 200), buttonOK, buttonCancel);
        }

        /// <summary>Margins in hundredths of an inch.</summary>
        public PrintMargin MarginForTablePrint
        {
            get
            {
                PrintMargin margin = new PrintMargin();
                margin.Top = ToInch100(m_numMargins[0]);
                margin.Bottom = ToInch100(m_numMargins[1]);
                margin.Left = ToInch100(m_numMargins[2]);
                margin.Right = ToInch100(m_numMargins[3]);
                return margin;
            }
            set
            {
                // Each value is turned into millimetres rounded to one decimal: 50 gives 12.7,
                // while 500 gives 127 and is clamped to 100.
                int[] values = { value.Top, value.Bottom, value.Left, value.Right };
                for (int i = 0; i < 4; i++)
                    m_numMargins[i].Value = Math.Min(m_numMargins[i].Maximum, Convert.ToDecimal(Math.Round(values[i] * fMmPerHundredthInch, 1)));
            }
        }

        private static int ToInch100(NumericUpDown num)
        {
            // Millimetres back to hundredths of an inch, rounded to the nearest integer: 12.7
            // gives 50.
            return Convert.ToInt32((float)num.Value / fMmPerHundredthInch);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            bool bLandscape = m_Table != null && m_Table.m_sheet != null && m_Table.m_sheet.PrintInfo.Orientation == PrintOrientation.Landscape;
            radioLandscape.Checked = bLandscape;
            radioPortrait.Checked = !bLandscape;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            m_nPages = 1;
            if (m_Table != null && m_Table.m_sheet != null)
            {
                SheetView sheet = m_Table.m_sheet;
                sheet.PrintInfo.Orientation = radioLandscape.Checked ? PrintOrientation.Landscape : PrintOrientation.Portrait;
                // PaperSize is in hundredths of an inch, the same unit as the margins; landscape
                // swaps the paper's width and height.
                PaperSize paper = new PrinterSettings().DefaultPageSettings.PaperSize;
                PrintMargin margin = MarginForTablePrint;
                int nWidth = (radioLandscape.Checked ? paper.Height : paper.Width) - margin.Left - margin.Right;
                int nHeight = (radioLandscape.Checked ? paper.Width : paper.Height) - margin.Top - margin.Bottom;
                // Column 0 holds the print check and is not printed.
                int nColumnPages = CountPages(sheet.ColumnCount, 1, nWidth, sheet.GetColumnWidth);
                int nRowPages = CountPages(sheet.RowCount, 0, nHeight, sheet.GetRowHeight);
                // Column pages times row pages: 2 column pages and 3 row pages give 6.
                m_nPages = Math.Max(1, nColumnPages * nRowPages);
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>How many pages of the given room the rows or columns from nFirst take.</summary>
        private static int CountPages(int nCount, int nFirst, int nRoom, Func<int, int> size)
        {
            // Fills pages greedily. An item starts a new page only if the current page already
            // holds something, so an item larger than the room still takes a single page. With
            // room 100 and sizes 60, 50 and 30, the sizes fill as 60 | 50+30, giving 2 pages. No
            // items still gives 1.
            int nPages = 1;
            int nUsed = 0;
            for (int i = nFirst; i < nCount; i++)
            {
                int n = size(i);
                if (nUsed > 0 && nUsed + n > nRoom)
                {
                    nPages++;
                    nUsed = 0;
                }
                nUsed += n;
            }
            return nPages;
        }
    }
}
