/*
 * Exposes each remembered value as a static property whose getter and setter go through Get and
 * Set, which key it as "AutoValue." plus the property's own name and hand it to SettingsFile. A
 * read returns the stored value, or the default written inline in that getter when the file holds
 * none or it fails to convert. The first read fixes the value in SettingsFile's cache, so later
 * reads use neither the file nor the default. Each assignment rewrites the whole settings file,
 * and collection properties hand back the cached instance itself.
 */
using System.Collections.Specialized;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using FarPoint.Win.Spread;

namespace BelneTo.ItiRegistry
{
    /// <summary>
    /// The values the program remembers from the last use: window layout, last paths, the properties last chosen for new objects.
    /// </summary>
    internal static class AutoValue
    {
        /// <summary>Characters that may not begin a line (kinsoku).</summary>
        public const string TypographyDefaultCantStartLine = "、。，．・：；？！゛゜ヽヾゝゞ々ー）］｝」』!),.:;?]}｡｣､･ｰ";
        /// <summary>Characters that may not end a line.</summary>
        public const string TypographyDefaultCantEndLine = "（［｛「『([{｢";

        /// <summary>
        /// [CallerMemberName] is filled with the property's name from both its get and set
        /// accessors, so renaming a property changes its key and the value stored under the old
        /// name then reads as the default. The default expression is evaluated on every read,
        /// though SettingsFile uses it only while the key is not yet cached.
        /// </summary>
        static T Get<T>(T def, [CallerMemberName] string name = null)
        {
            return SettingsFile.Get("AutoValue." + name, def);
        }

        /// <summary>
        /// T is inferred from the property's type, so the value is saved in the form Get later
        /// converts back from. SettingsFile.Set saves at once, so setting several properties in a
        /// row rewrites the file once per assignment.
        /// </summary>
        static void Set<T>(T value, [CallerMemberName] string name = null)
        {
            SettingsFile.Set("AutoValue." + name, value);
        }

        /// <summary>
        /// Ints are stored as invariant text. A stored value that doesn't parse, such as "abc" for
        /// this int, makes the converter throw; SettingsFile swallows that and the property reads
        /// as its default of 0.
        /// </summary>
        public static int AlignLocation { get { return Get(0); } set { Set(value); } }
        public static int AlignTextHorizon { get { return Get(0); } set { Set(value); } }
        public static int AlignTextVertical { get { return Get(0); } set { Set(value); } }
        /// <summary>
        /// Floats also go through the type converter as invariant text, so 1.5 is written as "1.5"
        /// whatever decimal separator the user's culture uses.
        /// </summary>
        public static float ApplyHorzMove { get { return Get(0f); } set { Set(value); } }
        public static bool ApplyPrint { get { return Get(false); } set { Set(value); } }
        public static float ApplyVerzMove { get { return Get(0f); } set { Set(value); } }
        public static bool AutoSaveClean { get { return Get(false); } set { Set(value); } }
        /// <summary>
        /// Reads as 30 until a value is stored. The file is loaded once, and the first read is
        /// cached, so a hand edit of the file during the run is not seen.
        /// </summary>
        public static int AutoSaveCleanTime { get { return Get(30); } set { Set(value); } }
        public static bool AutoShowConfirmLabelObj { get { return Get(true); } set { Set(value); } }
        public static bool AutoUpdateNotShow { get { return Get(false); } set { Set(value); } }
        public static bool BPProcOptimize { get { return Get(false); } set { Set(value); } }
        public static float CharDistance { get { return Get(0f); } set { Set(value); } }
        public static bool CheckCurrency { get { return Get(false); } set { Set(value); } }
        public static bool CreateObjTopOrder { get { return Get(true); } set { Set(value); } }
        /// <summary>
        /// Defaults to -1, unlike the zero defaults around it. The getter returns whatever int was
        /// stored, with no range check.
        /// </summary>
        public static int Currency { get { return Get(-1); } set { Set(value); } }
        public static int DecimalPoint { get { return Get(0); } set { Set(value); } }
        public static int DecimalRound { get { return Get(0); } set { Set(value); } }
        public static int DecimalTransparent { get { return Get(0); } set { Set(value); } }
        /// <summary>
        /// DefaultFontSizeMax and DefaultFontSizeMin are separate keys reading 72 and 6 until set.
        /// Nothing here keeps the minimum below the maximum.
        /// </summary>
        public static int DefaultFontSizeMax { get { return Get(72); } set { Set(value); } }
        public static int DefaultFontSizeMin { get { return Get(6); } set { Set(value); } }
        public static bool DefaultFontSizeUseState { get { return Get(false); } set { Set(value); } }
        public static int DefaultNumOfRows { get { return Get(1); } set { Set(value); } }
        public static int DefaultNumPerRows { get { return Get(1); } set { Set(value); } }
        public static int EqualSize { get { return Get(0); } set { Set(value); } }
        /// <summary>
        /// A Rectangle is written through its converter as its four numbers in invariant text. With
        /// no entry it reads as Rectangle.Empty, all zeros.
        /// </summary>
        public static Rectangle FixSubDialogPosition { get { return Get(Rectangle.Empty); } set { Set(value); } }
        public static int FixSubDialogShowed { get { return Get(0); } set { Set(value); } }
        public static bool FontAutoSize { get { return Get(false); } set { Set(value); } }
        /// <summary>
        /// A Color goes through ColorConverter, so Color.Black is written as the text "Black" and
        /// read back as the same known color.
        /// </summary>
        public static Color FontColor { get { return Get(Color.Black); } set { Set(value); } }
        public static string FontName { get { return Get("MS Gothic"); } set { Set(value); } }
        public static float FontSize { get { return Get(12f); } set { Set(value); } }
        /// <summary>
        /// The enum converter writes member names, so Bold | Italic is stored as "Bold, Italic".
        /// FontStyle.Regular in the getter still names the enum member even though the property
        /// shares the type's name.
        /// </summary>
        public static FontStyle FontStyle { get { return Get(FontStyle.Regular); } set { Set(value); } }
        public static bool HideZero { get { return Get(false); } set { Set(value); } }
        public static bool InitsettingAuto { get { return Get(true); } set { Set(value); } }
        public static bool InputTextStatus { get { return Get(false); } set { Set(value); } }
        /// <summary>
        /// All the Is...TBar flags default to true, so on a first run each of them reads as true.
        /// </summary>
        public static bool IsArrangeTBar { get { return Get(true); } set { Set(value); } }
        public static bool IsBackImageTBar { get { return Get(true); } set { Set(value); } }
        public static bool IsControlTBar { get { return Get(true); } set { Set(value); } }
        public static bool IsCreateShapeTBar { get { return Get(true); } set { Set(value); } }
        public static bool IsEditTBar { get { return Get(true); } set { Set(value); } }
        public static bool IsFixCharNum { get { return Get(false); } set { Set(value); } }
        public static bool IsFontTBar { get { return Get(true); } set { Set(value); } }
        public static bool IsMainTBar { get { return Get(true); } set { Set(value); } }
        public static bool IsObjectTBar { get { return Get(true); } set { Set(value); } }
        public static bool IsPrinted { get { return Get(false); } set { Set(value); } }
        public static bool IsStatusBar { get { return Get(true); } set { Set(value); } }
        public static bool IsTableDataTBar { get { return Get(true); } set { Set(value); } }
        public static bool IsToolbarBig { get { return Get(false); } set { Set(value); } }
        public static Color ItiCheckColor { get { return Get(Color.Black); } set { Set(value); } }
        public static bool ItiCheckIsChecked { get { return Get(true); } set { Set(value); } }
        public static bool ItiCheckShowOutline { get { return Get(false); } set { Set(value); } }
        public static int ItiCheckTransparent { get { return Get(0); } set { Set(value); } }
        public static int ItiCheckType { get { return Get(0); } set { Set(value); } }
        public static float ItiCheckWeight { get { return Get(1f); } set { Set(value); } }
        public static float ItiShapeAngle { get { return Get(0f); } set { Set(value); } }
        public static Color ItiShapeBrushColor { get { return Get(Color.White); } set { Set(value); } }
        /// <summary>
        /// ItiShapeFDash1 and ItiShapeFDash2 default to 4 and 2 and are separate keys, so assigning
        /// only one leaves the other as it was.
        /// </summary>
        public static float ItiShapeFDash1 { get { return Get(4f); } set { Set(value); } }
        public static float ItiShapeFDash2 { get { return Get(2f); } set { Set(value); } }
        public static float ItiShapeFPenWidth { get { return Get(1f); } set { Set(value); } }
        public static bool ItiShapeIsDashLine { get { return Get(false); } set { Set(value); } }
        public static bool ItiShapeIsEdged { get { return Get(true); } set { Set(value); } }
        public static bool ItiShapeIsFilled { get { return Get(false); } set { Set(value); } }
        public static int ItiShapeLineStyleBegin { get { return Get(0); } set { Set(value); } }
        public static int ItiShapeLineStyleEnd { get { return Get(0); } set { Set(value); } }
        public static int ItiShapeNFillPattern { get { return Get(0); } set { Set(value); } }
        public static int ItiShapeNType { get { return Get(0); } set { Set(value); } }
        public static int ItiShapeNumOfBorn { get { return Get(5); } set { Set(value); } }
        public static Color ItiShapePenColor { get { return Get(Color.Black); } set { Set(value); } }
        public static int ItiShapeRoundedSize { get { return Get(10); } set { Set(value); } }
        public static float ItiShapeSizeBeginPt { get { return Get(5f); } set { Set(value); } }
        public static float ItiShapeSizeEndPt { get { return Get(5f); } set { Set(value); } }
        public static bool ItiShowAlignHandle { get { return Get(true); } set { Set(value); } }
        public static bool ItiShowSizeHandle { get { return Get(true); } set { Set(value); } }
        /// <summary>
        /// The default new SizeF(100f, 50f) is built on each read but used only while no size is
        /// stored or cached.
        /// </summary>
        public static SizeF LastObjectSize { get { return Get(new SizeF(100f, 50f)); } set { Set(value); } }
        public static float LineSpace { get { return Get(0f); } set { Set(value); } }
        /// <summary>
        /// PrintMargin is written as text only if its type converter converts both to and from
        /// string. Otherwise SettingsFile stores it as Base64 of its binary serialization. A value
        /// that can't be serialized either way is kept for this run only.
        /// </summary>
        public static PrintMargin MarginForTablePrint { get { return Get(new PrintMargin()); } set { Set(value); } }
        public static bool NoBackInPrint { get { return Get(false); } set { Set(value); } }
        public static bool NoWrap { get { return Get(false); } set { Set(value); } }
        public static Rectangle ObjectListDialogPosition { get { return Get(Rectangle.Empty); } set { Set(value); } }
        public static int ObjectListDialogShowed { get { return Get(0); } set { Set(value); } }
        /// <summary>
        /// Defaults to 300. The stored int is not clamped here, so a 0 or negative value in the
        /// file comes back as is.
        /// </summary>
        public static int PDFFileDPI { get { return Get(300); } set { Set(value); } }
        public static float PaddingBottom { get { return Get(0f); } set { Set(value); } }
        public static float PaddingLeft { get { return Get(0f); } set { Set(value); } }
        public static float PaddingRight { get { return Get(0f); } set { Set(value); } }
        public static float PaddingTop { get { return Get(0f); } set { Set(value); } }
        public static int PrevPrintAdjustUnit { get { return Get(0); } set { Set(value); } }
        /// <summary>The folder (with its separator) or file last saved or opened; the documents folder at first.</summary>
        public static string PreviousFilePath { get { return Get(System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments) + System.IO.Path.DirectorySeparatorChar); } set { Set(value); } }
        public static int PreviousImageFilterIndex { get { return Get(1); } set { Set(value); } }
        /// <summary>
        /// Path strings default to empty. Assigning null keeps null cached for this run, but Save
        /// drops the element, so the next run reads "" again.
        /// </summary>
        public static string PreviousImageObjectPath { get { return Get(""); } set { Set(value); } }
        public static string PreviousImagePath { get { return Get(""); } set { Set(value); } }
        public static string PreviousPrintImageSave { get { return Get(""); } set { Set(value); } }
        public static int PreviousTableFilterIndex { get { return Get(1); } set { Set(value); } }
        public static string PreviousTablePath { get { return Get(""); } set { Set(value); } }
        public static string PreviousXMLPath { get { return Get(""); } set { Set(value); } }
        public static int PrintAdjustPUnit { get { return Get(0); } set { Set(value); } }
        public static int PrintAdjustUnit { get { return Get(0); } set { Set(value); } }
        /// <summary>
        /// PrintHeightRate and PrintWidthRate default to 1, while the move values and flags around
        /// them default to 0 or false.
        /// </summary>
        public static float PrintHeightRate { get { return Get(1f); } set { Set(value); } }
        public static float PrintHorizMove { get { return Get(0f); } set { Set(value); } }
        public static bool PrintLock { get { return Get(false); } set { Set(value); } }
        public static bool PrintStretch { get { return Get(false); } set { Set(value); } }
        public static float PrintVertMove { get { return Get(0f); } set { Set(value); } }
        public static float PrintWidthRate { get { return Get(1f); } set { Set(value); } }
        public static bool PropTypographyUseState { get { return Get(true); } set { Set(value); } }
        public static Rectangle PropertyDialogPosition { get { return Get(Rectangle.Empty); } set { Set(value); } }
        public static int PropertyDialogShowed { get { return Get(0); } set { Set(value); } }
        /// <summary>
        /// Get returns the cached collection itself, so Add or Remove on it changes the remembered
        /// list without calling Set. Such edits reach the file only at the next Save, which runs at
        /// exit or on any property assignment, since Save writes every cached value.
        /// </summary>
        public static StringCollection RecentFileList { get { return Get(new StringCollection()); } set { Set(value); } }
        public static bool ShowAtTop { get { return Get(false); } set { Set(value); } }
        public static int ShowBothWindow { get { return Get(0); } set { Set(value); } }
        public static bool ShowPropertyPanel { get { return Get(true); } set { Set(value); } }
        public static bool ShowStartUpDialog { get { return Get(true); } set { Set(value); } }
        public static int SplitterDistance { get { return Get(400); } set { Set(value); } }
        public static int SplitterTableDistance { get { return Get(200); } set { Set(value); } }
        public static bool StringVertical { get { return Get(false); } set { Set(value); } }
        public static bool TabSelectFront { get { return Get(true); } set { Set(value); } }
        public static Rectangle TableDialogPosition { get { return Get(Rectangle.Empty); } set { Set(value); } }
        public static int TableDialogShowed { get { return Get(0); } set { Set(value); } }
        public static int ToolBarLocation { get { return Get(0); } set { Set(value); } }
        /// <summary>Docked tool strips, one "name,panel,x,y" line each (panel: 0 top, 1 left, 2 right, 3 bottom).</summary>
        public static StringCollection ToolStripLayout { get { return Get(new StringCollection()); } set { Set(value); } }
        /// <summary>
        /// Both typography strings start from the constants above. An assigned empty string is
        /// stored and read back as empty, not as the default, so restoring the default needs the
        /// constant assigned explicitly.
        /// </summary>
        public static string TypographyCantEndLine { get { return Get(TypographyDefaultCantEndLine); } set { Set(value); } }
        public static string TypographyCantStartLine { get { return Get(TypographyDefaultCantStartLine); } set { Set(value); } }
        public static bool TypographyUseState { get { return Get(true); } set { Set(value); } }
        public static bool Use1000 { get { return Get(false); } set { Set(value); } }
        public static bool UseLastFolderAsDefault { get { return Get(true); } set { Set(value); } }
        public static bool UseVirtualGuide { get { return Get(false); } set { Set(value); } }
        /// <summary>
        /// Stored by enum name, for example "Maximized". An unknown name in the file makes
        /// conversion fail, and the property falls back to Normal.
        /// </summary>
        public static FormWindowState WindowState { get { return Get(FormWindowState.Normal); } set { Set(value); } }
        /// <summary>
        /// Defaults to a 1024 by 768 rectangle at 0,0.
        /// </summary>
        public static Rectangle WindowsSize { get { return Get(new Rectangle(0, 0, 1024, 768)); } set { Set(value); } }
        /// <summary>
        /// The four favourite lists pair with the four Name properties by letter. Each name
        /// defaults to its own letter, so group A reads as "A" until it is renamed.
        /// </summary>
        public static StringCollection WordListFavouriteA { get { return Get(new StringCollection()); } set { Set(value); } }
        public static string WordListFavouriteAName { get { return Get("A"); } set { Set(value); } }
        public static StringCollection WordListFavouriteB { get { return Get(new StringCollection()); } set { Set(value); } }
        public static string WordListFavouriteBName { get { return Get("B"); } set { Set(value); } }
        public static StringCollection WordListFavouriteC { get { return Get(new StringCollection()); } set { Set(value); } }
        public static string WordListFavouriteCName { get { return Get("C"); } set { Set(value); } }
        public static StringCollection WordListFavouriteD { get { return Get(new StringCollection()); } set { Set(value); } }
        public static string WordListFavouriteDName { get { return Get("D"); } set { Set(value); } }
        /// <summary>
        /// Like RecentFileList, this is the cached collection, so edits made in place are saved
        /// only when Save next runs.
        /// </summary>
        public static StringCollection WordListRecent { get { return Get(new StringCollection()); } set { Set(value); } }
    }
}
