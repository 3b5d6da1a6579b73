namespace BelneTo.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BelneTo.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの現在のスレッドの CurrentUICulture
        ///   プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap _1_new {
            get {
                object obj = ResourceManager.GetObject("1-new", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _1_new_disabled {
            get {
                object obj = ResourceManager.GetObject("_1_new_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _1_open {
            get {
                object obj = ResourceManager.GetObject("1-open", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _1_open_disabled {
            get {
                object obj = ResourceManager.GetObject("_1_open_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _1_save {
            get {
                object obj = ResourceManager.GetObject("1-save", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _1_save_disabled {
            get {
                object obj = ResourceManager.GetObject("_1_save_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _2_export {
            get {
                object obj = ResourceManager.GetObject("2-export", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _2_export_disabled {
            get {
                object obj = ResourceManager.GetObject("_2_export_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _2_import {
            get {
                object obj = ResourceManager.GetObject("2-import", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _2_import__disabled {
            get {
                object obj = ResourceManager.GetObject("_2_import__disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _2_mark {
            get {
                object obj = ResourceManager.GetObject("_2_mark", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _2_mark_disabled {
            get {
                object obj = ResourceManager.GetObject("_2_mark_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _2_scan {
            get {
                object obj = ResourceManager.GetObject("2-scan", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _2_scan_disabled {
            get {
                object obj = ResourceManager.GetObject("_2_scan_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _3_1 {
            get {
                object obj = ResourceManager.GetObject("3-1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _3_1_disabled {
            get {
                object obj = ResourceManager.GetObject("_3_1_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _3_2 {
            get {
                object obj = ResourceManager.GetObject("3-2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _3_2_disabled {
            get {
                object obj = ResourceManager.GetObject("_3_2_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _3_3 {
            get {
                object obj = ResourceManager.GetObject("3-3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _3_3_disabled {
            get {
                object obj = ResourceManager.GetObject("_3_3_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _3_4 {
            get {
                object obj = ResourceManager.GetObject("3-4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _3_4_disabled {
            get {
                object obj = ResourceManager.GetObject("_3_4_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _4_1 {
            get {
                object obj = ResourceManager.GetObject("4-1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _4_1_disabled {
            get {
                object obj = ResourceManager.GetObject("_4_1_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _4_2 {
            get {
                object obj = ResourceManager.GetObject("4-2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _4_2_disabled {
            get {
                object obj = ResourceManager.GetObject("_4_2_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _5_1 {
            get {
                object obj = ResourceManager.GetObject("5-1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _5_1_disabled {
            get {
                object obj = ResourceManager.GetObject("_5_1_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _5_2 {
            get {
                object obj = ResourceManager.GetObject("5-2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _5_2_disabled {
            get {
                object obj = ResourceManager.GetObject("_5_2_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _6_1 {
            get {
                object obj = ResourceManager.GetObject("6-1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _6_1_disabled {
            get {
                object obj = ResourceManager.GetObject("_6_1_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _6_2 {
            get {
                object obj = ResourceManager.GetObject("6-2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _6_2_disabled {
            get {
                object obj = ResourceManager.GetObject("_6_2_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _6_3 {
            get {
                object obj = ResourceManager.GetObject("6-3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _6_3_disabled {
            get {
                object obj = ResourceManager.GetObject("_6_3_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _7_2 {
            get {
                object obj = ResourceManager.GetObject("7-2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _7_2_disabled {
            get {
                object obj = ResourceManager.GetObject("_7_2_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _7_3 {
            get {
                object obj = ResourceManager.GetObject("7-3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _7_3_disabled {
            get {
                object obj = ResourceManager.GetObject("_7_3_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _7_4_disabled {
            get {
                object obj = ResourceManager.GetObject("_7_4_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _7_5 {
            get {
                object obj = ResourceManager.GetObject("_7_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _7_5_disabled {
            get {
                object obj = ResourceManager.GetObject("_7_5_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _7_print {
            get {
                object obj = ResourceManager.GetObject("7-print", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _7_print_disabled {
            get {
                object obj = ResourceManager.GetObject("_7_print_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _8_1 {
            get {
                object obj = ResourceManager.GetObject("8-1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _8_1_disabled {
            get {
                object obj = ResourceManager.GetObject("_8_1_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _8_2 {
            get {
                object obj = ResourceManager.GetObject("8-2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _8_2_disabled {
            get {
                object obj = ResourceManager.GetObject("_8_2_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _8_3 {
            get {
                object obj = ResourceManager.GetObject("8-3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _8_3_disabled {
            get {
                object obj = ResourceManager.GetObject("_8_3_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _8_4 {
            get {
                object obj = ResourceManager.GetObject("8-4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _8_4_disabled {
            get {
                object obj = ResourceManager.GetObject("_8_4_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _checked {
            get {
                object obj = ResourceManager.GetObject("_checked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _unchecked {
            get {
                object obj = ResourceManager.GetObject("_unchecked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AIHandWrite {
            get {
                object obj = ResourceManager.GetObject("AIHandWrite", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap aileft {
            get {
                object obj = ResourceManager.GetObject("aileft", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap airight {
            get {
                object obj = ResourceManager.GetObject("airight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AlignBottom {
            get {
                object obj = ResourceManager.GetObject("AlignBottom", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AlignCenter {
            get {
                object obj = ResourceManager.GetObject("AlignCenter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AlignHeight {
            get {
                object obj = ResourceManager.GetObject("AlignHeight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AlignLeft {
            get {
                object obj = ResourceManager.GetObject("AlignLeft", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AlignMiddle {
            get {
                object obj = ResourceManager.GetObject("AlignMiddle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AlignRight {
            get {
                object obj = ResourceManager.GetObject("AlignRight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AlignTop {
            get {
                object obj = ResourceManager.GetObject("AlignTop", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AlignWidth {
            get {
                object obj = ResourceManager.GetObject("AlignWidth", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap background {
            get {
                object obj = ResourceManager.GetObject("background", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Bitmap_00 {
            get {
                object obj = ResourceManager.GetObject("Bitmap_00", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Bitmap_01 {
            get {
                object obj = ResourceManager.GetObject("Bitmap_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Bitmap_02 {
            get {
                object obj = ResourceManager.GetObject("Bitmap_02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string CanNotSaveReplace {
            get {
                return ResourceManager.GetString("CanNotSaveReplace", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap CheckObj_Disable {
            get {
                object obj = ResourceManager.GetObject("CheckObj_Disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CheckObj_Down {
            get {
                object obj = ResourceManager.GetObject("CheckObj_Down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CheckObj_Normal {
            get {
                object obj = ResourceManager.GetObject("CheckObj_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CheckObj_Over {
            get {
                object obj = ResourceManager.GetObject("CheckObj_Over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ConfirmAction {
            get {
                return ResourceManager.GetString("ConfirmAction", resourceCulture);
            }
        }
        
        internal static string ConfirmActionTitle {
            get {
                return ResourceManager.GetString("ConfirmActionTitle", resourceCulture);
            }
        }
        
        internal static string ConfirmAddColumn {
            get {
                return ResourceManager.GetString("ConfirmAddColumn", resourceCulture);
            }
        }
        
        internal static string ConfirmApplyAll {
            get {
                return ResourceManager.GetString("ConfirmApplyAll", resourceCulture);
            }
        }
        
        internal static string ConfirmClearRecentWord {
            get {
                return ResourceManager.GetString("ConfirmClearRecentWord", resourceCulture);
            }
        }
        
        internal static string ConfirmDeleteOutObject {
            get {
                return ResourceManager.GetString("ConfirmDeleteOutObject", resourceCulture);
            }
        }
        
        internal static string ConfirmMergeFormula {
            get {
                return ResourceManager.GetString("ConfirmMergeFormula", resourceCulture);
            }
        }
        
        internal static string ConflictWithRowColStrict {
            get {
                return ResourceManager.GetString("ConflictWithRowColStrict", resourceCulture);
            }
        }
        
        internal static string ConflictWithRowColStrictAndPresuffix {
            get {
                return ResourceManager.GetString("ConflictWithRowColStrictAndPresuffix", resourceCulture);
            }
        }
        
        internal static string ContextMenuAddColumns {
            get {
                return ResourceManager.GetString("ContextMenuAddColumns", resourceCulture);
            }
        }
        
        internal static string ContextMenuAddRows {
            get {
                return ResourceManager.GetString("ContextMenuAddRows", resourceCulture);
            }
        }
        
        internal static string ContextMenuChagesCell {
            get {
                return ResourceManager.GetString("ContextMenuChagesCell", resourceCulture);
            }
        }
        
        internal static string ContextMenuChangeCellSizes {
            get {
                return ResourceManager.GetString("ContextMenuChangeCellSizes", resourceCulture);
            }
        }
        
        internal static string ContextMenuChangesCells {
            get {
                return ResourceManager.GetString("ContextMenuChangesCells", resourceCulture);
            }
        }
        
        internal static string ContextMenuDeleteColumns {
            get {
                return ResourceManager.GetString("ContextMenuDeleteColumns", resourceCulture);
            }
        }
        
        internal static string ContextMenuDeleteRows {
            get {
                return ResourceManager.GetString("ContextMenuDeleteRows", resourceCulture);
            }
        }
        
        internal static string ContextMenuInsertColumns {
            get {
                return ResourceManager.GetString("ContextMenuInsertColumns", resourceCulture);
            }
        }
        
        internal static string ContextMenuInsertRows {
            get {
                return ResourceManager.GetString("ContextMenuInsertRows", resourceCulture);
            }
        }
        
        internal static string ContextUndoRedoChangeHeaderSetting {
            get {
                return ResourceManager.GetString("ContextUndoRedoChangeHeaderSetting", resourceCulture);
            }
        }
        
        internal static string DecideAppExit {
            get {
                return ResourceManager.GetString("DecideAppExit", resourceCulture);
            }
        }
        
        internal static string DecideAppExitForAu {
            get {
                return ResourceManager.GetString("DecideAppExitForAu", resourceCulture);
            }
        }

        internal static System.Drawing.Icon document {
            get {
                object obj = ResourceManager.GetObject("document", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static string DPIChange {
            get {
                return ResourceManager.GetString("DPIChange", resourceCulture);
            }
        }
        
        internal static string DuplicateReferenceObject {
            get {
                return ResourceManager.GetString("DuplicateReferenceObject", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap empty4start {
            get {
                object obj = ResourceManager.GetObject("empty4start", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string EndResetPrintOffset {
            get {
                return ResourceManager.GetString("EndResetPrintOffset", resourceCulture);
            }
        }
        
        internal static string ErrorOverloadObject {
            get {
                return ResourceManager.GetString("ErrorOverloadObject", resourceCulture);
            }
        }
        
        internal static string ErrorTabDelete {
            get {
                return ResourceManager.GetString("ErrorTabDelete", resourceCulture);
            }
        }
        
        internal static string ExpectedBackgroundName {
            get {
                return ResourceManager.GetString("ExpectedBackgroundName", resourceCulture);
            }
        }
        
        internal static string ExpectedBoolValue {
            get {
                return ResourceManager.GetString("ExpectedBoolValue", resourceCulture);
            }
        }
        
        internal static string ExpectedJalrelinFileName {
            get {
                return ResourceManager.GetString("ExpectedJalrelinFileName", resourceCulture);
            }
        }
        
        internal static string ExpectedTableFileName {
            get {
                return ResourceManager.GetString("ExpectedTableFileName", resourceCulture);
            }
        }

        internal static string FailureSaveTable {
            get {
                return ResourceManager.GetString("FailureSaveTable", resourceCulture);
            }
        }
        
        internal static string FileNoFile {
            get {
                return ResourceManager.GetString("FileNoFile", resourceCulture);
            }
        }
        
        internal static string FileNoTableData {
            get {
                return ResourceManager.GetString("FileNoTableData", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap FileOpen_00 {
            get {
                object obj = ResourceManager.GetObject("FileOpen_00", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap FileOpen_01 {
            get {
                object obj = ResourceManager.GetObject("FileOpen_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap FileOpen_02 {
            get {
                object obj = ResourceManager.GetObject("FileOpen_02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string FileOpenAccessDenied {
            get {
                return ResourceManager.GetString("FileOpenAccessDenied", resourceCulture);
            }
        }
        
        internal static string FileOpenError0 {
            get {
                return ResourceManager.GetString("FileOpenError0", resourceCulture);
            }
        }
        
        internal static string FilterItiFileOpen {
            get {
                return ResourceManager.GetString("FilterItiFileOpen", resourceCulture);
            }
        }
        
        internal static string FilterTableFile {
            get {
                return ResourceManager.GetString("FilterTableFile", resourceCulture);
            }
        }
        
        internal static string FilterTableFileForLIink {
            get {
                return ResourceManager.GetString("FilterTableFileForLIink", resourceCulture);
            }
        }
        
        internal static string FilterTableFileSave {
            get {
                return ResourceManager.GetString("FilterTableFileSave", resourceCulture);
            }
        }
        
        internal static string FilterTPXSave {
            get {
                return ResourceManager.GetString("FilterTPXSave", resourceCulture);
            }
        }
        
        internal static string FilterXML {
            get {
                return ResourceManager.GetString("FilterXML", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap FontBold {
            get {
                object obj = ResourceManager.GetObject("FontBold", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap FontItalic {
            get {
                object obj = ResourceManager.GetObject("FontItalic", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap FontStrike {
            get {
                object obj = ResourceManager.GetObject("FontStrike", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap FontUnderline {
            get {
                object obj = ResourceManager.GetObject("FontUnderline", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string HasFormulaConfirm {
            get {
                return ResourceManager.GetString("HasFormulaConfirm", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap ImageObj_Disable {
            get {
                object obj = ResourceManager.GetObject("ImageObj_Disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ImageObj_Down {
            get {
                object obj = ResourceManager.GetObject("ImageObj_Down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ImageObj_Normal {
            get {
                object obj = ResourceManager.GetObject("ImageObj_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ImageObj_Over {
            get {
                object obj = ResourceManager.GetObject("ImageObj_Over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ImpossibleAddSheet {
            get {
                return ResourceManager.GetString("ImpossibleAddSheet", resourceCulture);
            }
        }
        
        internal static string INVALID_IMGOBJ_PARAMETER {
            get {
                return ResourceManager.GetString("INVALID_IMGOBJ_PARAMETER", resourceCulture);
            }
        }
        
        internal static string InvalidBackImageName {
            get {
                return ResourceManager.GetString("InvalidBackImageName", resourceCulture);
            }
        }
        
        internal static string InvalidDPIValue {
            get {
                return ResourceManager.GetString("InvalidDPIValue", resourceCulture);
            }
        }
        
        internal static string InvalidEmptyName {
            get {
                return ResourceManager.GetString("InvalidEmptyName", resourceCulture);
            }
        }
        
        internal static string InvalidFieldRange {
            get {
                return ResourceManager.GetString("InvalidFieldRange", resourceCulture);
            }
        }
        
        internal static string InvalidFile {
            get {
                return ResourceManager.GetString("InvalidFile", resourceCulture);
            }
        }
        
        internal static string InvalidFontName {
            get {
                return ResourceManager.GetString("InvalidFontName", resourceCulture);
            }
        }
        
        internal static string InvalidFontSize {
            get {
                return ResourceManager.GetString("InvalidFontSize", resourceCulture);
            }
        }
        
        internal static string InvalidFontSizeRange {
            get {
                return ResourceManager.GetString("InvalidFontSizeRange", resourceCulture);
            }
        }
        
        internal static string InvalidFormula {
            get {
                return ResourceManager.GetString("InvalidFormula", resourceCulture);
            }
        }
        
        internal static string InvalidFormulaReference {
            get {
                return ResourceManager.GetString("InvalidFormulaReference", resourceCulture);
            }
        }
        
        internal static string InvalidInputRows {
            get {
                return ResourceManager.GetString("InvalidInputRows", resourceCulture);
            }
        }
        
        internal static string InvalidInputTab {
            get {
                return ResourceManager.GetString("InvalidInputTab", resourceCulture);
            }
        }
        
        internal static string InvalidNameInput {
            get {
                return ResourceManager.GetString("InvalidNameInput", resourceCulture);
            }
        }
        
        internal static string InvalidNumberValue {
            get {
                return ResourceManager.GetString("InvalidNumberValue", resourceCulture);
            }
        }
        
        internal static string InvalidNumRange {
            get {
                return ResourceManager.GetString("InvalidNumRange", resourceCulture);
            }
        }
        
        internal static string InvalidOption {
            get {
                return ResourceManager.GetString("InvalidOption", resourceCulture);
            }
        }
        
        internal static string InvalidOptionOrder {
            get {
                return ResourceManager.GetString("InvalidOptionOrder", resourceCulture);
            }
        }
        
        internal static string InvalidPageCount {
            get {
                return ResourceManager.GetString("InvalidPageCount", resourceCulture);
            }
        }
        
        internal static string InvalidPreviewOption {
            get {
                return ResourceManager.GetString("InvalidPreviewOption", resourceCulture);
            }
        }
        
        internal static string InvalidPrintCopies {
            get {
                return ResourceManager.GetString("InvalidPrintCopies", resourceCulture);
            }
        }
        
        internal static string InvalidPrinterOption {
            get {
                return ResourceManager.GetString("InvalidPrinterOption", resourceCulture);
            }
        }
        
        internal static string InvalidRectSetRange {
            get {
                return ResourceManager.GetString("InvalidRectSetRange", resourceCulture);
            }
        }
        
        internal static string InvalidSheetCount {
            get {
                return ResourceManager.GetString("InvalidSheetCount", resourceCulture);
            }
        }
        
        internal static string InvalidTableFile {
            get {
                return ResourceManager.GetString("InvalidTableFile", resourceCulture);
            }
        }
        
        internal static string InvalidTabOption {
            get {
                return ResourceManager.GetString("InvalidTabOption", resourceCulture);
            }
        }
        
        internal static string InvalidValue {
            get {
                return ResourceManager.GetString("InvalidValue", resourceCulture);
            }
        }
        
        internal static string JalreLin6RegKey {
            get {
                return ResourceManager.GetString("JalreLin6RegKey", resourceCulture);
            }
        }
        
        internal static string JalreLin6SKRecentFile {
            get {
                return ResourceManager.GetString("JalreLin6SKRecentFile", resourceCulture);
            }
        }
        
        internal static System.Drawing.Icon BelneTo {
            get {
                object obj = ResourceManager.GetObject("BelneTo", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Bitmap LabelObj_Disable {
            get {
                object obj = ResourceManager.GetObject("LabelObj_Disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LabelObj_Down {
            get {
                object obj = ResourceManager.GetObject("LabelObj_Down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LabelObj_Normal {
            get {
                object obj = ResourceManager.GetObject("LabelObj_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LabelObj_Over {
            get {
                object obj = ResourceManager.GetObject("LabelObj_Over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string LabelTable_Get_NumRowCol {
            get {
                return ResourceManager.GetString("LabelTable_Get_NumRowCol", resourceCulture);
            }
        }
        
        internal static string LabelTableCantDuplicate {
            get {
                return ResourceManager.GetString("LabelTableCantDuplicate", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap manual_00 {
            get {
                object obj = ResourceManager.GetObject("manual_00", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap manual_01 {
            get {
                object obj = ResourceManager.GetObject("manual_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap manual_02 {
            get {
                object obj = ResourceManager.GetObject("manual_02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string MessageBoxTitle {
            get {
                return ResourceManager.GetString("MessageBoxTitle", resourceCulture);
            }
        }
        
        internal static string MessageBoxTitleForAu {
            get {
                return ResourceManager.GetString("MessageBoxTitleForAu", resourceCulture);
            }
        }
        
        internal static string MsgClearField {
            get {
                return ResourceManager.GetString("MsgClearField", resourceCulture);
            }
        }
        
        internal static string MsgConfirmRestore {
            get {
                return ResourceManager.GetString("MsgConfirmRestore", resourceCulture);
            }
        }
        
        internal static string MsgConfirmTableInit {
            get {
                return ResourceManager.GetString("MsgConfirmTableInit", resourceCulture);
            }
        }
        
        internal static string MsgDeleteLabelObject {
            get {
                return ResourceManager.GetString("MsgDeleteLabelObject", resourceCulture);
            }
        }
        
        internal static string MsgDeleteTableLink {
            get {
                return ResourceManager.GetString("MsgDeleteTableLink", resourceCulture);
            }
        }
        
        internal static string MsgEquInputSettle {
            get {
                return ResourceManager.GetString("MsgEquInputSettle", resourceCulture);
            }
        }
        
        internal static string MsgExistEditingLabel {
            get {
                return ResourceManager.GetString("MsgExistEditingLabel", resourceCulture);
            }
        }
        
        internal static string MsgFileNotExists {
            get {
                return ResourceManager.GetString("MsgFileNotExists", resourceCulture);
            }
        }
        
        internal static string NameOfPDFWriter {
            get {
                return ResourceManager.GetString("NameOfPDFWriter", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap newback {
            get {
                object obj = ResourceManager.GetObject("newback", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string NoBackground {
            get {
                return ResourceManager.GetString("NoBackground", resourceCulture);
            }
        }
        
        internal static string NofityNoTableData {
            get {
                return ResourceManager.GetString("NofityNoTableData", resourceCulture);
            }
        }
        
        internal static string NoPdfReader {
            get {
                return ResourceManager.GetString("NoPdfReader", resourceCulture);
            }
        }
        
        internal static string NoPDFWriter {
            get {
                return ResourceManager.GetString("NoPDFWriter", resourceCulture);
            }
        }
        
        internal static string NoPrinter {
            get {
                return ResourceManager.GetString("NoPrinter", resourceCulture);
            }
        }
        
        internal static string NotifyFileSave {
            get {
                return ResourceManager.GetString("NotifyFileSave", resourceCulture);
            }
        }
        
        internal static string NotifyFileSaveForAu {
            get {
                return ResourceManager.GetString("NotifyFileSaveForAu", resourceCulture);
            }
        }
        
        internal static string NotifyOldVersionFile {
            get {
                return ResourceManager.GetString("NotifyOldVersionFile", resourceCulture);
            }
        }
        
        internal static string NotifySheetClose {
            get {
                return ResourceManager.GetString("NotifySheetClose", resourceCulture);
            }
        }
        
        internal static string NoTitle {
            get {
                return ResourceManager.GetString("NoTitle", resourceCulture);
            }
        }
        
        internal static string NullReferenceObject {
            get {
                return ResourceManager.GetString("NullReferenceObject", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap openback {
            get {
                object obj = ResourceManager.GetObject("openback", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string PathInvalidNP {
            get {
                return ResourceManager.GetString("PathInvalidNP", resourceCulture);
            }
        }
        
        internal static string PathInvalidOther {
            get {
                return ResourceManager.GetString("PathInvalidOther", resourceCulture);
            }
        }
        
        internal static string PathInvalidRM {
            get {
                return ResourceManager.GetString("PathInvalidRM", resourceCulture);
            }
        }
        
        internal static string PathWork {
            get {
                return ResourceManager.GetString("PathWork", resourceCulture);
            }
        }
        
        internal static string PrintConform {
            get {
                return ResourceManager.GetString("PrintConform", resourceCulture);
            }
        }
        
        internal static string PrintScaleInvalid {
            get {
                return ResourceManager.GetString("PrintScaleInvalid", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap property_angle_left {
            get {
                object obj = ResourceManager.GetObject("property_angle_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap property_angle_right {
            get {
                object obj = ResourceManager.GetObject("property_angle_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap property_label_background {
            get {
                object obj = ResourceManager.GetObject("property_label_background", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap property_label_background2 {
            get {
                object obj = ResourceManager.GetObject("property_label_background2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap property_label_background3 {
            get {
                object obj = ResourceManager.GetObject("property_label_background3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap property_splitter {
            get {
                object obj = ResourceManager.GetObject("property_splitter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap QrObj_Disable {
            get {
                object obj = ResourceManager.GetObject("QrObj_Disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap QrObj_Down {
            get {
                object obj = ResourceManager.GetObject("QrObj_Down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap QrObj_Normal {
            get {
                object obj = ResourceManager.GetObject("QrObj_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap QrObj_Over {
            get {
                object obj = ResourceManager.GetObject("QrObj_Over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string RegExpExportComplete {
            get {
                return ResourceManager.GetString("RegExpExportComplete", resourceCulture);
            }
        }
        
        internal static string RegExpImportComplete {
            get {
                return ResourceManager.GetString("RegExpImportComplete", resourceCulture);
            }
        }
        
        internal static string ReplaceString0 {
            get {
                return ResourceManager.GetString("ReplaceString0", resourceCulture);
            }
        }
        
        internal static string ResetPrintOffset {
            get {
                return ResourceManager.GetString("ResetPrintOffset", resourceCulture);
            }
        }
        
        internal static string SameAsDefaultName {
            get {
                return ResourceManager.GetString("SameAsDefaultName", resourceCulture);
            }
        }
        
        internal static string SameFieldNo {
            get {
                return ResourceManager.GetString("SameFieldNo", resourceCulture);
            }
        }
        
        internal static string SameNameUsed {
            get {
                return ResourceManager.GetString("SameNameUsed", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap SaveAsPDF {
            get {
                object obj = ResourceManager.GetObject("SaveAsPDF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap SaveAsPDFDisabled {
            get {
                object obj = ResourceManager.GetObject("SaveAsPDFDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ScanerNoneMessage {
            get {
                return ResourceManager.GetString("ScanerNoneMessage", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Scanner_00 {
            get {
                object obj = ResourceManager.GetObject("Scanner_00", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Scanner_01 {
            get {
                object obj = ResourceManager.GetObject("Scanner_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Scanner_02 {
            get {
                object obj = ResourceManager.GetObject("Scanner_02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string SetDPIValue {
            get {
                return ResourceManager.GetString("SetDPIValue", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap SettleEquation {
            get {
                object obj = ResourceManager.GetObject("SettleEquation", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap SettleEquationDisable {
            get {
                object obj = ResourceManager.GetObject("SettleEquationDisable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ShapeObj_Disable {
            get {
                object obj = ResourceManager.GetObject("ShapeObj_Disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ShapeObj_Down {
            get {
                object obj = ResourceManager.GetObject("ShapeObj_Down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ShapeObj_Normal {
            get {
                object obj = ResourceManager.GetObject("ShapeObj_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ShapeObj_Over {
            get {
                object obj = ResourceManager.GetObject("ShapeObj_Over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Icon sid {
            get {
                object obj = ResourceManager.GetObject("sid", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Bitmap statrupbottomshadow {
            get {
                object obj = ResourceManager.GetObject("statrupbottomshadow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string StatusBackDPI {
            get {
                return ResourceManager.GetString("StatusBackDPI", resourceCulture);
            }
        }
        
        internal static string StatusBackSize {
            get {
                return ResourceManager.GetString("StatusBackSize", resourceCulture);
            }
        }
        
        internal static string StatusCAP {
            get {
                return ResourceManager.GetString("StatusCAP", resourceCulture);
            }
        }
        
        internal static string StatusKANA {
            get {
                return ResourceManager.GetString("StatusKANA", resourceCulture);
            }
        }

        internal static string StatusNormalSTR {
            get {
                return ResourceManager.GetString("StatusNormalSTR", resourceCulture);
            }
        }
        
        internal static string StatusNUM {
            get {
                return ResourceManager.GetString("StatusNUM", resourceCulture);
            }
        }
        
        internal static string StatusPaperSize {
            get {
                return ResourceManager.GetString("StatusPaperSize", resourceCulture);
            }
        }
        
        internal static string StatusSCRL {
            get {
                return ResourceManager.GetString("StatusSCRL", resourceCulture);
            }
        }
        
        internal static string StatusTabeSize {
            get {
                return ResourceManager.GetString("StatusTabeSize", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap t1_normal {
            get {
                object obj = ResourceManager.GetObject("t1_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap t1_over {
            get {
                object obj = ResourceManager.GetObject("t1_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap t1_select {
            get {
                object obj = ResourceManager.GetObject("t1_select", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap t2_normal {
            get {
                object obj = ResourceManager.GetObject("t2_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap t2_over {
            get {
                object obj = ResourceManager.GetObject("t2_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap t2_select {
            get {
                object obj = ResourceManager.GetObject("t2_select", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap t3_normal {
            get {
                object obj = ResourceManager.GetObject("t3_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap t3_over {
            get {
                object obj = ResourceManager.GetObject("t3_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap t3_select {
            get {
                object obj = ResourceManager.GetObject("t3_select", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string TableLinkAndLabelTableCantCreateWithOutTableData {
            get {
                return ResourceManager.GetString("TableLinkAndLabelTableCantCreateWithOutTableData", resourceCulture);
            }
        }
        
        internal static string TableLinkAndLabelTableCantExist {
            get {
                return ResourceManager.GetString("TableLinkAndLabelTableCantExist", resourceCulture);
            }
        }
        
        internal static string TableLinkCantCreateWithoutDifferentTable {
            get {
                return ResourceManager.GetString("TableLinkCantCreateWithoutDifferentTable", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap TableObj_Disable {
            get {
                object obj = ResourceManager.GetObject("TableObj_Disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TableObj_Down {
            get {
                object obj = ResourceManager.GetObject("TableObj_Down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TableObj_Normal {
            get {
                object obj = ResourceManager.GetObject("TableObj_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TableObj_Over {
            get {
                object obj = ResourceManager.GetObject("TableObj_Over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string TableUpdateFailed {
            get {
                return ResourceManager.GetString("TableUpdateFailed", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap template_00 {
            get {
                object obj = ResourceManager.GetObject("template_00", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap template_01 {
            get {
                object obj = ResourceManager.GetObject("template_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap template_02 {
            get {
                object obj = ResourceManager.GetObject("template_02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap templateback {
            get {
                object obj = ResourceManager.GetObject("templateback", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap templateopen_00 {
            get {
                object obj = ResourceManager.GetObject("templateopen_00", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap templateopen_01 {
            get {
                object obj = ResourceManager.GetObject("templateopen_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap templateopen_02 {
            get {
                object obj = ResourceManager.GetObject("templateopen_02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TextArrayObj_Disable {
            get {
                object obj = ResourceManager.GetObject("TextArrayObj_Disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TextArrayObj_Down {
            get {
                object obj = ResourceManager.GetObject("TextArrayObj_Down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TextArrayObj_Normal {
            get {
                object obj = ResourceManager.GetObject("TextArrayObj_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TextArrayObj_Over {
            get {
                object obj = ResourceManager.GetObject("TextArrayObj_Over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TextObj_Disable {
            get {
                object obj = ResourceManager.GetObject("TextObj_Disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TextObj_Down {
            get {
                object obj = ResourceManager.GetObject("TextObj_Down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TextObj_Normal {
            get {
                object obj = ResourceManager.GetObject("TextObj_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TextObj_Over {
            get {
                object obj = ResourceManager.GetObject("TextObj_Over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TextOneObj_Disable {
            get {
                object obj = ResourceManager.GetObject("TextOneObj_Disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TextOneObj_Down {
            get {
                object obj = ResourceManager.GetObject("TextOneObj_Down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TextOneObj_Normal {
            get {
                object obj = ResourceManager.GetObject("TextOneObj_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TextOneObj_Over {
            get {
                object obj = ResourceManager.GetObject("TextOneObj_Over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string TipFileOpen {
            get {
                return ResourceManager.GetString("TipFileOpen", resourceCulture);
            }
        }
        
        internal static string TipImageOpen {
            get {
                return ResourceManager.GetString("TipImageOpen", resourceCulture);
            }
        }
        
        internal static string TipScannerRead {
            get {
                return ResourceManager.GetString("TipScannerRead", resourceCulture);
            }
        }
        
        internal static string TipShowNext {
            get {
                return ResourceManager.GetString("TipShowNext", resourceCulture);
            }
        }
        
        internal static string TipTwainSetting {
            get {
                return ResourceManager.GetString("TipTwainSetting", resourceCulture);
            }
        }
        
        internal static string TrialStringBottom {
            get {
                return ResourceManager.GetString("TrialStringBottom", resourceCulture);
            }
        }
        
        internal static string TrialStringTop {
            get {
                return ResourceManager.GetString("TrialStringTop", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap tutorial_00 {
            get {
                object obj = ResourceManager.GetObject("tutorial_00", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap tutorial_01 {
            get {
                object obj = ResourceManager.GetObject("tutorial_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap tutorial_02 {
            get {
                object obj = ResourceManager.GetObject("tutorial_02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TWAIN_00 {
            get {
                object obj = ResourceManager.GetObject("TWAIN_00", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TWAIN_01 {
            get {
                object obj = ResourceManager.GetObject("TWAIN_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TWAIN_02 {
            get {
                object obj = ResourceManager.GetObject("TWAIN_02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string WarningExistName {
            get {
                return ResourceManager.GetString("WarningExistName", resourceCulture);
            }
        }
    }
}
