using BelneTo.MainClasses;
using BelneTo.Objects;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Globalization;
using System.Windows.Forms;

namespace BelneTo.PropSheet
{
    internal partial class ItiPrpRect : System.Windows.Forms.Form, InterfaceObjectProperty
    {
        public static string strOperator;
        public static string strBracketOpen;
        public static string strBracketClose;
        private bool m_bLoadedWordList = false;
        private string strD8Express = "(（*＊）)";
        private bool bIsChanged = false;
        private Keys[] nonShiftKeys = new Keys[] { Keys.Oemcomma, Keys.OemQuotes, Keys.Oemtilde, Keys.OemPipe };
        private Keys[] ShiftKeys = new Keys[] { Keys.OemMinus, Keys.OemPeriod, Keys.OemQuestion };
        public List<ItiRect> m_itiListRect = null;
        private float fPrevFontSize = 1.0f;
        private bool bIsUserMouseClick = false;
        private string str_old_formula = "";
        float fIncrement = 0;

        private List<Control> lstControl1 = new List<Control>();
        private List<Jalrelin.extension.LabelEx> lstLabel1 = new List<Jalrelin.extension.LabelEx>();
        private List<Control> lstControl2 = new List<Control>();
        private List<Jalrelin.extension.LabelEx> lstLabel2 = new List<Jalrelin.extension.LabelEx>();
        private List<Control> lstControl3 = new List<Control>();
        private List<Jalrelin.extension.LabelEx> lstLabel3 = new List<Jalrelin.extension.LabelEx>();
        private List<Control> lstControl4 = new List<Control>();
        private List<Jalrelin.extension.LabelEx> lstLabel4 = new List<Jalrelin.extension.LabelEx>();

        [NonSerialized]
        private bool lastNoLink = false;
        private string strPrefx = "";
        private IContainer components = null;

        public ItiPrpRect()
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
            InitForm("tmpPanelMain");

            BelneToLib.ResetControlFont(this);
            BelneToLib.ResetControlPosition(this);
            foreach (int nFontSize in ItiObjectView.m_nlistFontSize)
            {
                // Sizes are added as strings, in the order of m_nlistFontSize.
                comboBoxFontSize.Items.Add(Convert.ToString(nFontSize));
            }
            ItiApp.WriteBJYLogFile("<< IPR-1-3(S)");

            ItiApp.WriteBJYLogFile("<< IPR-1-3-4(S)");

            ItiApp.WriteBJYLogFile("<< IPR-1-3-9(S)");
            //フォント名をソートする
            comboBoxFontName.Sorted = true;
            for (int yy = 0; yy < "?$?€".Length; yy++)
                cmbCurrency.Items.Add(Convert.ToString("?$?€"[yy].ToString() + "1234"));
            ItiApp.WriteBJYLogFile(">> IPR-1-3-9(E)");

            ItiApp.WriteBJYLogFile("<< IPR-1-3-10(S)");

            // Any exception ends this block, so the remaining date items and the operator and
            // bracket strings are skipped, but the dialog still opens.
            try
            {
                // One captured time keeps every sample on the same instant.
                DateTime now = DateTime.Now;
                DateTimeFormatInfo dateTimeFormatInfo =
                    CultureInfo.GetCultureInfo("ja-JP").DateTimeFormat;

                comboBoxUseDateFormat.Items.Clear();
                for (int i = 0; i < ItiRect.ListDateTimeFormat.Count; i++)
                {
                    // ToLower only picks the label. The stored pattern goes to ToString unchanged,
                    // where case counts, e.g. "MM" is the month and "mm" the minutes.
                    if ((ItiRect.ListDateTimeFormat[i].ToLower() == "yyyy") || (ItiRect.ListDateTimeFormat[i].ToLower() == "yy") || ItiRect.ListDateTimeFormat[i].ToLower() == "y")
                        comboBoxUseDateFormat.Items.Add("年のみ(" + now.ToString(ItiRect.ListDateTimeFormat[i], dateTimeFormatInfo) + ")");
                    else if (ItiRect.ListDateTimeFormat[i].ToLower() == "ee")
                    {
                        // With a length of 3, the text from index 2 is shown literally. Otherwise
                        // it is used as a format for now. A length below 2 makes Substring throw.
                        if (ItiRect.SpecialYear.Length == 3)
                        {
                            // 和暦(西暦)のみ
                            comboBoxUseDateFormat.Items.Add("年のみ(" + ItiRect.SpecialYear.Substring(2, ItiRect.SpecialYear.Length - 2) + ")");
                        }
                        else
                        {
                            // 和暦のみ
                            comboBoxUseDateFormat.Items.Add("年のみ(" + now.ToString(ItiRect.SpecialYear.Substring(2, ItiRect.SpecialYear.Length - 2), dateTimeFormatInfo) + ")");
                        }
                    }
                    else if (ItiRect.ListDateTimeFormat[i].ToLower() == "mm")
                        comboBoxUseDateFormat.Items.Add("月のみ(" + now.ToString(ItiRect.ListDateTimeFormat[i], dateTimeFormatInfo) + ")");
                    else if (ItiRect.ListDateTimeFormat[i].ToLower() == "dd")
                        comboBoxUseDateFormat.Items.Add("日のみ(" + now.ToString(ItiRect.ListDateTimeFormat[i], dateTimeFormatInfo) + ")");
                    else if (ItiRect.ListDateTimeFormat[i].ToLower() == "ddd")
                        comboBoxUseDateFormat.Items.Add("曜日のみ(" + now.ToString(ItiRect.ListDateTimeFormat[i], dateTimeFormatInfo) + ")");
                    else
                    {
                        // Order matters: "eeee" is replaced before "eee" and "eee" before "ee", so
                        // a shorter token never eats part of a longer one. "gg" is dropped first.
                        string sTmp = ItiRect.ListDateTimeFormat[i].Replace("gg", "");
                        sTmp = sTmp.Replace("eeee", ItiRect.SpecialYear);
                        sTmp = sTmp.Replace("eee", ItiRect.SpecialYearShort);

                        if (ItiRect.SpecialYear.Length == 3)
                            sTmp = sTmp.Replace("ee", ItiRect.SpecialYear.Substring(2, ItiRect.SpecialYear.Length - 2));
                        else
                            sTmp = sTmp.Replace("ee", now.ToString(ItiRect.SpecialYear.Substring(2, ItiRect.SpecialYear.Length - 2), dateTimeFormatInfo));

                        // The substituted text is used as a format string again, so any format
                        // letters brought in by the replacements are interpreted by ToString.
                        comboBoxUseDateFormat.Items.Add(now.ToString(sTmp, dateTimeFormatInfo));
                    }
                }

                // These static strings are appended to, not assigned, so each construction adds
                // the button texts again, and all instances share the result.
                strOperator = strOperator + btnMultiply.Text + "&" + btnPlus.Text + btnMinus.Text;
                strBracketOpen = strBracketOpen + btnLeftBraket.Text;
                strBracketClose = strBracketClose + btnRightBraket.Text;

                txtFormula.Font = this.Font;

            }
            catch (Exception err3)
            {
                ItiApp.WriteBJYLogFile(err3.ToString());
            }
            ItiApp.WriteBJYLogFile(">> IPR-1-3-10(E)");
            ItiApp.WriteBJYLogFile(">> IPR-1(E)");
        }
    }
}
