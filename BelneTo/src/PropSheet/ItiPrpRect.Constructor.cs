/*
 * Prepares the property dialog by filling its font-size, font-name, currency-sample and
 * date-format combo boxes, then building the operator and bracket strings from button captions.
 * Font names come from the shared ItiApp name and charset lists when both already hold entries.
 * Otherwise the text from GetEnumFontFamilies is parsed, and both the shared lists and the combo
 * box are filled from it. Exceptions are logged through WriteBJYLogFile and not rethrown, so the
 * form still opens even when some lists are left partly filled.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BelneTo.Extension;
using BelneTo.Objects;
using BelneTo.MainClasses;
using ItiProLib.Types;

namespace BelneTo.PropSheet
{
    internal partial class ItiPrpRect  : Form , InterfaceObjectProperty
    {     
        #region 変数
        private string str_old_formula = "";
        private string strPrefx = "";
        private string strD8Express = "(（*＊）)";
        private Keys[] nonShiftKeys = new Keys[] { Keys.Oemcomma, Keys.OemQuotes, Keys.Oemtilde, Keys.OemPipe };
        private Keys[] ShiftKeys = new Keys[] { Keys.OemMinus, Keys.OemPeriod, Keys.OemQuestion };
        #endregion

        /// <summary>
        /// Forwards to the fix-sub view's control and yields null when that view does not exist, so
        /// callers must check for null before use.
        /// </summary>
        private NumericUpDownEx num_curl
        {
            get
            {
                if (ItiApp.MainFrame.form_view_fixsub != null) return ItiApp.MainFrame.form_view_fixsub.num_curl;
                return null;
            }
        }

        public ItiPrpRect()
        {
            this.InitializeComponent();
            BelneToLib.ResetControlFont(this);
            BelneToLib.ResetControlPosition(this);

            // Each size is added as text, in the order of m_nlistFontSize.
            foreach (int num in ItiObjectView.m_nlistFontSize)
            {
                this.comboBoxFontSize.Items.Add(Convert.ToString(num));
            }
            // flag is true only when both shared lists have entries. If either list is null,
            // reading Count throws, and the catch swaps in empty lists so the enumeration branch
            // rebuilds them.
            bool flag = false;
            try
            {
                flag = (ItiApp.m_listFontNames.Count > 0) && (ItiApp.m_listCharset.Count > 0);
            }
            catch (Exception exception)
            {
                ItiApp.WriteBJYLogFile(exception.ToString());
                ItiApp.m_listFontNames = new List<string>();
                ItiApp.m_listCharset = new List<byte>();
                flag = false;
            }
            if (flag)
            {
                try
                {
                    // Copies the cached names. An exception is logged and stops the remaining
                    // names from being added.
                    foreach (string str in ItiApp.m_listFontNames)
                    {
                        this.comboBoxFontName.Items.Add(str);
                    }
                }
                catch (Exception exception2)
                {
                    ItiApp.WriteBJYLogFile(exception2.ToString());
                }
            }
            else
            {
                try
                {
                    // The result is read as CRLF-separated lines of the form "name:charset". For
                    // example, "FontA:0\r\nFontB:128" gives index 7, so text1 is "FontA:0", and
                    // the loop then continues on "FontB:128".
                    string strFontFamilies = ItiApp.GetEnumFontFamilies();
                    int index = 0;
                    while (strFontFamilies.Length > 0)
                    {
                        index = strFontFamilies.IndexOf("\r\n");
                        if (index < 0)
                        {
                            index = strFontFamilies.Length;
                        }
                        string text1 = strFontFamilies.Substring(0, index);
                        if (text1.Length > 0)
                        {
                            // LastIndexOf splits at the final colon, so a name that contains a
                            // colon stays whole. Lines with no colon are skipped.
                            int num5 = text1.LastIndexOf(":");
                            if (num5 >= 0)
                            {
                                try
                                {
                                    string str4 = text1.Substring(0, num5);
                                    string s = text1.Substring(num5 + 1);
                                    // num5 is reused here to hold the name's position in the
                                    // shared list, which is -1 when the name is new.
                                    num5 = ItiApp.m_listFontNames.IndexOf(str4);
                                    if (num5 == -1)
                                    {
                                        try
                                        {
                                            // The charset is converted before either list grows. A
                                            // non-numeric value or one above 255 throws first,
                                            // which keeps the name list and charset list aligned
                                            // by index.
                                            byte num6 = Convert.ToByte(s);
                                            ItiApp.m_listFontNames.Add(str4);
                                            ItiApp.m_listCharset.Add(num6);
                                            ItiFont font = ItiFont.CreateItiFont(str4, 8, FontStyle.Regular);
                                            font = ItiFont.CreateItiFont(str4, 8, FontStyle.Italic | FontStyle.Underline | FontStyle.Strikeout | FontStyle.Bold);
                                            // The combo box gets the face name reported by the
                                            // created font, not the parsed string.
                                            this.comboBoxFontName.Items.Add(font.lfFaceName);
                                        }
                                        catch (Exception exception3)
                                        {
                                            ItiApp.WriteBJYLogFile(exception3.ToString());
                                        }
                                    }
                                    else
                                    {
                                        try
                                        {
                                            // For a repeated name, the stored charset is replaced
                                            // only while it is 0 or 1. A later line can upgrade
                                            // those values but cannot overwrite a higher one.
                                            if (ItiApp.m_listCharset[num5] <= 1)
                                            {
                                                byte num7 = Convert.ToByte(s);
                                                ItiApp.m_listCharset[num5] = num7;
                                            }
                                        }
                                        catch (Exception exception4)
                                        {
                                            ItiApp.WriteBJYLogFile(exception4.ToString());
                                        }
                                    }
                                }
                                catch (Exception exception5)
                                {
                                    ItiApp.WriteBJYLogFile(exception5.ToString());
                                }
                            }
                        }
                        // index equals Length only for a last line with no trailing CRLF.
                        // Otherwise the line and its two-character CRLF are cut off.
                        if (index != strFontFamilies.Length)
                        {
                            strFontFamilies = strFontFamilies.Substring(index + 2, strFontFamilies.Length - (index + 2));
                        }
                        else
                        {
                            strFontFamilies = "";
                        }
                    }
                }
                catch (Exception exception6)
                {
                    ItiApp.WriteBJYLogFile(exception6.ToString());
                }
            }
            // Setting Sorted after the loops reorders the existing entries alphabetically.
            comboBoxFontName.Sorted = true;            
            // Each of the four symbols is followed by "1234", giving samples such as "$1234".
            for (var i = 0; i < "¥$£€".Length; i++)
            {
                cmbCurrency.Items.Add(Convert.ToString("¥$£€"[i] + "1234"));
            }

            try
            {
                DateTime currdate = System.DateTime.Now;
                // The ja-JP format info makes era and weekday names Japanese whatever the current
                // culture is.
                System.Globalization.DateTimeFormatInfo mdtinfo = System.Globalization.CultureInfo.GetCultureInfo("ja-JP").DateTimeFormat;
                this.comboBoxUseDateFormat.Items.Clear();

                for (int i = 0; i < ItiRect.ListDateTimeFormat.Count; i++)
                {
                    // Single-part formats show a Japanese "year/month/day/weekday only" label
                    // followed by today's value in that format.
                    if (ItiRect.ListDateTimeFormat[i].ToLower() == "yyyy" || ItiRect.ListDateTimeFormat[i].ToLower() == "yy" || ItiRect.ListDateTimeFormat[i].ToLower() == "y")
                        this.comboBoxUseDateFormat.Items.Add("年のみ(" + currdate.ToString(ItiRect.ListDateTimeFormat[i], mdtinfo) + ")");
                    else if (ItiRect.ListDateTimeFormat[i].ToLower() == "ee")
                    {
                        // A three-character SpecialYear shows its last character as is. A longer
                        // one drops its first two characters and uses the rest as a format for
                        // today. One shorter than two makes Substring throw, which ends the whole
                        // list through the outer catch.
                        if (ItiRect.SpecialYear.Length == 3)
                            this.comboBoxUseDateFormat.Items.Add("年のみ(" + ItiRect.SpecialYear.Substring(2, ItiRect.SpecialYear.Length - 2) + ")");
                        else
                            this.comboBoxUseDateFormat.Items.Add("年のみ(" + currdate.ToString(ItiRect.SpecialYear.Substring(2, ItiRect.SpecialYear.Length - 2), mdtinfo) + ")");
                    }
                    else if (ItiRect.ListDateTimeFormat[i].ToLower() == "mm")
                        this.comboBoxUseDateFormat.Items.Add("月のみ(" + currdate.ToString(ItiRect.ListDateTimeFormat[i], mdtinfo) + ")");
                    else if (ItiRect.ListDateTimeFormat[i].ToLower() == "dd")
                        this.comboBoxUseDateFormat.Items.Add("日のみ(" + currdate.ToString(ItiRect.ListDateTimeFormat[i], mdtinfo) + ")");
                    else if (ItiRect.ListDateTimeFormat[i].ToLower() == "ddd")
                        this.comboBoxUseDateFormat.Items.Add("曜日のみ(" + currdate.ToString(ItiRect.ListDateTimeFormat[i], mdtinfo) + ")");
                    else
                    {
                        // The longer tokens are replaced first ("eeee", then "eee", then "ee"), so
                        // a shorter token never consumes part of a longer one. The result is then
                        // formatted with today's date.
                        string _str = ItiRect.ListDateTimeFormat[i].Replace("gg", "");
                        _str = _str.Replace("eeee", ItiRect.SpecialYear);
                        _str = _str.Replace("eee", ItiRect.SpecialYearShort);
                        if (ItiRect.SpecialYear.Length == 3)
                            _str = _str.Replace("ee", ItiRect.SpecialYear.Substring(2, ItiRect.SpecialYear.Length - 2));
                        else
                            _str = _str.Replace("ee", currdate.ToString(ItiRect.SpecialYear.Substring(2, ItiRect.SpecialYear.Length - 2), mdtinfo));
                        this.comboBoxUseDateFormat.Items.Add(currdate.ToString(_str, mdtinfo));
                    }
                }

                // The operator set is taken from the button captions, so formula input and the
                // buttons share one source. The result is multiply, "&", plus, then minus.
                strOperator += btnMultiply.Text + "&";
                strOperator += btnPlus.Text + btnMinus.Text;
                strBracketOpen += btnLeftBraket.Text;
                strBracketClose += btnRightBraket.Text;

                txtFormula.Font = this.Font;
            }
            catch (Exception exception)
            {
                // This single catch covers both the date list and the operator strings. A
                // date-format exception therefore also leaves strOperator and the bracket strings
                // unfilled, and txtFormula keeps its own font.
                ItiApp.WriteBJYLogFile(exception.ToString());
            }
        }
    }
}
