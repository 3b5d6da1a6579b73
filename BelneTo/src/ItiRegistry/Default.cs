/*
 * Exposes each default property as a static property backed by SettingsFile under the key
 * "Default." plus the property's name, which [CallerMemberName] supplies to Get and Set. Many
 * names repeat ones in AutoValue, but the prefix keeps the two sets in separate elements, so
 * assigning one never changes the other. A read returns the stored value or the inline default and
 * caches it on first read. Each assignment saves the whole file at once.
 */
using System.Collections.Specialized;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace BelneTo.ItiRegistry
{
    /// <summary>
    /// The default properties that new objects take, set in the default-property dialog.
    /// </summary>
    internal static class Default
    {
        /// <summary>
        /// Uses the same key scheme as AutoValue.Get with a different prefix, so renaming a
        /// property here orphans its stored value, which then reads as the default.
        /// </summary>
        static T Get<T>(T def, [CallerMemberName] string name = null)
        {
            return SettingsFile.Get("Default." + name, def);
        }

        /// <summary>
        /// T comes from the property's type, so the value is saved in the form Get later converts
        /// it back from.
        /// </summary>
        static void Set<T>(T value, [CallerMemberName] string name = null)
        {
            SettingsFile.Set("Default." + name, value);
        }

        public static int AlignTextHorizon { get { return Get(0); } set { Set(value); } }
        public static int AlignTextVertical { get { return Get(0); } set { Set(value); } }
        public static bool AutoSave { get { return Get(false); } set { Set(value); } }
        public static bool AutoSaveClean { get { return Get(false); } set { Set(value); } }
        public static int AutoSaveCleanTime { get { return Get(30); } set { Set(value); } }
        /// <summary>
        /// The default is ItiApp.AppPath followed directly by "AutoSave", with no separator added.
        /// The result is a folder under AppPath only if AppPath ends in a separator, just as the
        /// Settings.xml path is built.
        /// </summary>
        public static string AutoSavePath { get { return Get(ItiApp.AppPath + "AutoSave"); } set { Set(value); } }
        public static bool AutoSaveReplace { get { return Get(true); } set { Set(value); } }
        /// <summary>
        /// AutoSaveTime defaults to 10 and AutoSaveCleanTime to 30. They are independent keys with
        /// no range check between them.
        /// </summary>
        public static int AutoSaveTime { get { return Get(10); } set { Set(value); } }
        public static bool AutoShowConfirmLabelObj { get { return Get(true); } set { Set(value); } }
        public static bool AutoShowCustomScannerUI { get { return Get(false); } set { Set(value); } }
        public static float CharDistance { get { return Get(0f); } set { Set(value); } }
        public static bool CreateObjTopOrder { get { return Get(true); } set { Set(value); } }
        /// <summary>
        /// Defaults to -1 as AutoValue.Currency does, but the two values are stored under separate
        /// keys.
        /// </summary>
        public static int Currency { get { return Get(-1); } set { Set(value); } }
        public static int DecimalPoint { get { return Get(0); } set { Set(value); } }
        public static int DecimalRound { get { return Get(0); } set { Set(value); } }
        public static int DecimalTransparent { get { return Get(0); } set { Set(value); } }
        public static int DefaultFontSizeMax { get { return Get(72); } set { Set(value); } }
        public static int DefaultFontSizeMin { get { return Get(6); } set { Set(value); } }
        public static bool DefaultFontSizeUseState { get { return Get(false); } set { Set(value); } }
        public static int DefaultNumOfRows { get { return Get(1); } set { Set(value); } }
        public static int DefaultNumPerRows { get { return Get(1); } set { Set(value); } }
        public static int DefaultShiftDateTime { get { return Get(0); } set { Set(value); } }
        public static bool DefaultShiftDateTimeState { get { return Get(false); } set { Set(value); } }
        public static bool FontAutoSize { get { return Get(false); } set { Set(value); } }
        public static Color FontColor { get { return Get(Color.Black); } set { Set(value); } }
        public static string FontName { get { return Get("MS Gothic"); } set { Set(value); } }
        public static float FontSize { get { return Get(12f); } set { Set(value); } }
        public static FontStyle FontStyle { get { return Get(FontStyle.Regular); } set { Set(value); } }
        public static bool HideZero { get { return Get(false); } set { Set(value); } }
        public static int InvoiceDateFormat { get { return Get(0); } set { Set(value); } }
        /// <summary>
        /// The invoice strings default to empty. An assigned null is dropped from the file at save,
        /// so the next run reads empty again.
        /// </summary>
        public static string InvoiceName { get { return Get(""); } set { Set(value); } }
        public static string InvoiceNumber { get { return Get(""); } set { Set(value); } }
        public static string InvoiceOther1 { get { return Get(""); } set { Set(value); } }
        public static string InvoiceOther2 { get { return Get(""); } set { Set(value); } }
        public static string InvoiceOther3 { get { return Get(""); } set { Set(value); } }
        public static bool IsFixCharNum { get { return Get(false); } set { Set(value); } }
        public static bool IsPrinted { get { return Get(false); } set { Set(value); } }
        public static float LineSpace { get { return Get(0f); } set { Set(value); } }
        public static bool NoBackColor { get { return Get(true); } set { Set(value); } }
        public static bool NoBackInPrint { get { return Get(false); } set { Set(value); } }
        public static bool NoWrap { get { return Get(false); } set { Set(value); } }
        public static float PaddingBottom { get { return Get(0f); } set { Set(value); } }
        public static float PaddingLeft { get { return Get(0f); } set { Set(value); } }
        public static float PaddingRight { get { return Get(0f); } set { Set(value); } }
        public static float PaddingTop { get { return Get(0f); } set { Set(value); } }
        public static bool PropTypographyUseState { get { return Get(true); } set { Set(value); } }
        public static bool SaveNoReplace { get { return Get(false); } set { Set(value); } }
        public static int ShowBothWindow { get { return Get(0); } set { Set(value); } }
        public static bool ShowPaperScale { get { return Get(false); } set { Set(value); } }
        public static bool StringVertical { get { return Get(false); } set { Set(value); } }
        /// <summary>
        /// These defaults use AutoValue's constants, the same strings AutoValue's own typography
        /// properties start from.
        /// </summary>
        public static string TypographyCantEndLine { get { return Get(AutoValue.TypographyDefaultCantEndLine); } set { Set(value); } }
        public static string TypographyCantStartLine { get { return Get(AutoValue.TypographyDefaultCantStartLine); } set { Set(value); } }
        public static bool TypographyUseState { get { return Get(true); } set { Set(value); } }
        public static bool Use1000 { get { return Get(false); } set { Set(value); } }
        public static bool UseCustomizedPadding { get { return Get(false); } set { Set(value); } }
        /// <summary>
        /// AutoValue has a property of the same name under its own key. Each reads true until set.
        /// </summary>
        public static bool UseLastFolderAsDefault { get { return Get(true); } set { Set(value); } }
    }
}
