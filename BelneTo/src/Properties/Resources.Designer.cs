namespace BelneTo.Properties {
    /// <summary>
    ///  Creates a typed .NET resource class.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        /// <summary>
        ///  Returns the cached resource manager created by the ResourceManager class.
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
        ///  Temporarily overrides the current thread's CurrentUICulture for all
        ///  resource lookups using this class.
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

        internal static System.Drawing.Bitmap _01_BG_bg_01 {
            get {
                object obj = ResourceManager.GetObject("_01_BG_bg_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _01_BG_bg_02 {
            get {
                object obj = ResourceManager.GetObject("_01_BG_bg_02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _01_BG_bg_03 {
            get {
                object obj = ResourceManager.GetObject("_01_BG_bg_03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _01_BG_bg_04 {
            get {
                object obj = ResourceManager.GetObject("_01_BG_bg_04", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _01_BG_bg_05 {
            get {
                object obj = ResourceManager.GetObject("_01_BG_bg_05", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _01_BG_bg_06 {
            get {
                object obj = ResourceManager.GetObject("_01_BG_bg_06", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _01_BG_bg_07 {
            get {
                object obj = ResourceManager.GetObject("01_BG_bg_07", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _01_BG_btn_01 {
            get {
                object obj = ResourceManager.GetObject("01_BG_btn_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _01_BG_btn_02 {
            get {
                object obj = ResourceManager.GetObject("01_BG_btn_02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _01_BG_btn_03 {
            get {
                object obj = ResourceManager.GetObject("01_BG_btn_03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _02_01_01_Btn_100Percent_1 {
            get {
                object obj = ResourceManager.GetObject("02_01_01_Btn_100Percent_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _02_01_01_Btn_100Percent_2 {
            get {
                object obj = ResourceManager.GetObject("02_01_01_Btn_100Percent_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _02_01_01_Btn_100Percent_3 {
            get {
                object obj = ResourceManager.GetObject("02_01_01_Btn_100Percent_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _02_01_01_Btn_Other_15_1 {
            get {
                object obj = ResourceManager.GetObject("02_01_01_Btn_Other_15_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _02_01_01_Btn_Other_15_2 {
            get {
                object obj = ResourceManager.GetObject("02_01_01_Btn_Other_15_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _02_01_01_Btn_Other_15_3 {
            get {
                object obj = ResourceManager.GetObject("02_01_01_Btn_Other_15_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _02_01_01_Btn_Other_16_1 {
            get {
                object obj = ResourceManager.GetObject("02_01_01_Btn_Other_16_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _02_01_01_Btn_Other_16_2 {
            get {
                object obj = ResourceManager.GetObject("02_01_01_Btn_Other_16_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _02_01_01_Btn_Other_16_3 {
            get {
                object obj = ResourceManager.GetObject("02_01_01_Btn_Other_16_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _02_01_01_Btn_Other_17_1 {
            get {
                object obj = ResourceManager.GetObject("02_01_01_Btn_Other_17_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _02_01_01_Btn_Other_17_2 {
            get {
                object obj = ResourceManager.GetObject("02_01_01_Btn_Other_17_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _02_01_01_Btn_Other_17_3 {
            get {
                object obj = ResourceManager.GetObject("02_01_01_Btn_Other_17_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _03_Base_01_353x170 {
            get {
                object obj = ResourceManager.GetObject("_03_Base_01_353x170", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _03_Base_01_353x75 {
            get {
                object obj = ResourceManager.GetObject("_03_Base_01_353x75", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _03_Base_02_353x146 {
            get {
                object obj = ResourceManager.GetObject("_03_Base_02_353x146", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _03_Base_02_353x220 {
            get {
                object obj = ResourceManager.GetObject("_03_Base_02_353x220", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _03_Base_03_353x242 {
            get {
                object obj = ResourceManager.GetObject("_03_Base_03_353x242", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _03_Base_03_353x342 {
            get {
                object obj = ResourceManager.GetObject("_03_Base_03_353x342", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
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
        
        internal static System.Drawing.Bitmap _10_5_1 {
            get {
                object obj = ResourceManager.GetObject("10_5_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _10_5_2 {
            get {
                object obj = ResourceManager.GetObject("10_5_2", resourceCulture);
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
        
        internal static System.Drawing.Bitmap arrow_first {
            get {
                object obj = ResourceManager.GetObject("arrow_first", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap arrow_last {
            get {
                object obj = ResourceManager.GetObject("arrow_last", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap arrow_next {
            get {
                object obj = ResourceManager.GetObject("arrow_next", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap arrow_prev {
            get {
                object obj = ResourceManager.GetObject("arrow_prev", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b1_mo {
            get {
                object obj = ResourceManager.GetObject("b1_mo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b1_off {
            get {
                object obj = ResourceManager.GetObject("b1_off", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b1_on {
            get {
                object obj = ResourceManager.GetObject("b1_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b2_mo {
            get {
                object obj = ResourceManager.GetObject("b2_mo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b2_off {
            get {
                object obj = ResourceManager.GetObject("b2_off", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b2_on {
            get {
                object obj = ResourceManager.GetObject("b2_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b3_mo {
            get {
                object obj = ResourceManager.GetObject("b3_mo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b3_off {
            get {
                object obj = ResourceManager.GetObject("b3_off", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b3_on {
            get {
                object obj = ResourceManager.GetObject("b3_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b4_1_down {
            get {
                object obj = ResourceManager.GetObject("b4-1_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b4_1_normal {
            get {
                object obj = ResourceManager.GetObject("b4-1_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b4_1_normal1 {
            get {
                object obj = ResourceManager.GetObject("b4-1_normal1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b4_1_over {
            get {
                object obj = ResourceManager.GetObject("b4-1_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b4_2_down {
            get {
                object obj = ResourceManager.GetObject("b4-2_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b4_2_normal {
            get {
                object obj = ResourceManager.GetObject("b4-2_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b4_2_over {
            get {
                object obj = ResourceManager.GetObject("b4-2_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b4_3_down {
            get {
                object obj = ResourceManager.GetObject("b4-3_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b4_3_normal {
            get {
                object obj = ResourceManager.GetObject("b4-3_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b4_3_over {
            get {
                object obj = ResourceManager.GetObject("b4-3_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b4_md {
            get {
                object obj = ResourceManager.GetObject("b4_md", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b4_mo {
            get {
                object obj = ResourceManager.GetObject("b4_mo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b4_no {
            get {
                object obj = ResourceManager.GetObject("b4_no", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b5_md {
            get {
                object obj = ResourceManager.GetObject("b5_md", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b5_mo {
            get {
                object obj = ResourceManager.GetObject("b5_mo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b5_no {
            get {
                object obj = ResourceManager.GetObject("b5_no", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap back {
            get {
                object obj = ResourceManager.GetObject("back", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap background {
            get {
                object obj = ResourceManager.GetObject("background", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap backimage1 {
            get {
                object obj = ResourceManager.GetObject("backimage1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap backimage2 {
            get {
                object obj = ResourceManager.GetObject("backimage2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap backimage3 {
            get {
                object obj = ResourceManager.GetObject("backimage3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Bar_Base_1_353x34_01 {
            get {
                object obj = ResourceManager.GetObject("Bar_Base_1_353x34_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Bar_Base_1_353x34_02 {
            get {
                object obj = ResourceManager.GetObject("Bar_Base_1_353x34_02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Bar_Base_2_353x126_01 {
            get {
                object obj = ResourceManager.GetObject("Bar_Base_2_353x126_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Bar_Base_2_353x126_02 {
            get {
                object obj = ResourceManager.GetObject("Bar_Base_2_353x126_02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Bar_Base_3_353x126_01 {
            get {
                object obj = ResourceManager.GetObject("Bar_Base_3_353x126_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Bar_Base_3_353x126_02 {
            get {
                object obj = ResourceManager.GetObject("Bar_Base_3_353x126_02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Bar_Base_4_353x68_01 {
            get {
                object obj = ResourceManager.GetObject("Bar_Base_4_353x68_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Bar_Base_4_353x68_02 {
            get {
                object obj = ResourceManager.GetObject("Bar_Base_4_353x68_02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Bar_Base_5_353x126_01 {
            get {
                object obj = ResourceManager.GetObject("Bar_Base_5_353x126_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Bar_Base_5_353x126_02 {
            get {
                object obj = ResourceManager.GetObject("Bar_Base_5_353x126_02", resourceCulture);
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
        
        internal static System.Drawing.Bitmap btn_positioningsheet1 {
            get {
                object obj = ResourceManager.GetObject("btn_positioningsheet1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap btn_positioningsheet2 {
            get {
                object obj = ResourceManager.GetObject("btn_positioningsheet2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap btn_positioningsheet3 {
            get {
                object obj = ResourceManager.GetObject("btn_positioningsheet3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap btnClose00 {
            get {
                object obj = ResourceManager.GetObject("btnClose00", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap btnClose01 {
            get {
                object obj = ResourceManager.GetObject("btnClose01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap btnClose02 {
            get {
                object obj = ResourceManager.GetObject("btnClose02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap btnPreview1 {
            get {
                object obj = ResourceManager.GetObject("btnPreview1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap btnPreview2 {
            get {
                object obj = ResourceManager.GetObject("btnPreview2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap btnPreview3 {
            get {
                object obj = ResourceManager.GetObject("btnPreview3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap btnReset1 {
            get {
                object obj = ResourceManager.GetObject("btnReset1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap btnReset2 {
            get {
                object obj = ResourceManager.GetObject("btnReset2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap btnReset3 {
            get {
                object obj = ResourceManager.GetObject("btnReset3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap btnScan1 {
            get {
                object obj = ResourceManager.GetObject("btnScan1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap btnScan2 {
            get {
                object obj = ResourceManager.GetObject("btnScan2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap btnScan3 {
            get {
                object obj = ResourceManager.GetObject("btnScan3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap btnscanner00 {
            get {
                object obj = ResourceManager.GetObject("btnscanner00", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap btnscanner01 {
            get {
                object obj = ResourceManager.GetObject("btnscanner01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap btnscanner02 {
            get {
                object obj = ResourceManager.GetObject("btnscanner02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap btntemplate00 {
            get {
                object obj = ResourceManager.GetObject("btntemplate00", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap btntemplate01 {
            get {
                object obj = ResourceManager.GetObject("btntemplate01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap btntemplate02 {
            get {
                object obj = ResourceManager.GetObject("btntemplate02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string CanNotSaveReplace {
            get {
                return ResourceManager.GetString("CanNotSaveReplace", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap check1 {
            get {
                object obj = ResourceManager.GetObject("check1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap check2 {
            get {
                object obj = ResourceManager.GetObject("check2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap check3 {
            get {
                object obj = ResourceManager.GetObject("check3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap check4 {
            get {
                object obj = ResourceManager.GetObject("check4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap check5 {
            get {
                object obj = ResourceManager.GetObject("check5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap check6 {
            get {
                object obj = ResourceManager.GetObject("check6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap check7 {
            get {
                object obj = ResourceManager.GetObject("check7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap check8 {
            get {
                object obj = ResourceManager.GetObject("check8", resourceCulture);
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
        
        internal static string ExpectedItiproFileName {
            get {
                return ResourceManager.GetString("ExpectedItiproFileName", resourceCulture);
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
        
        internal static System.Drawing.Bitmap FixedPhrase_Base_14_353x91_01 {
            get {
                object obj = ResourceManager.GetObject("FixedPhrase_Base_14_353x91_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FixedPhrase_Base_14_353x91_02 {
            get {
                object obj = ResourceManager.GetObject("FixedPhrase_Base_14_353x91_02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FixedPhrase_Base_14_353x91_021 {
            get {
                object obj = ResourceManager.GetObject("FixedPhrase_Base_14_353x91_021", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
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
        
        internal static System.Drawing.Bitmap help__1_ {
            get {
                object obj = ResourceManager.GetObject("help__1_", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap help__2_ {
            get {
                object obj = ResourceManager.GetObject("help__2_", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap help__3_ {
            get {
                object obj = ResourceManager.GetObject("help__3_", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap img_sort_down {
            get {
                object obj = ResourceManager.GetObject("img_sort_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap img_sort_up {
            get {
                object obj = ResourceManager.GetObject("img_sort_up", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ImpossibleAddSheet {
            get {
                return ResourceManager.GetString("ImpossibleAddSheet", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Insertion_Base_6_353x68_01 {
            get {
                object obj = ResourceManager.GetObject("Insertion_Base_6_353x68_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Insertion_Base_6_353x68_02 {
            get {
                object obj = ResourceManager.GetObject("Insertion_Base_6_353x68_02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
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
        
        internal static string ItiPro6RegKey {
            get {
                return ResourceManager.GetString("ItiPro6RegKey", resourceCulture);
            }
        }
        
        internal static string ItiPro6SKRecentFile {
            get {
                return ResourceManager.GetString("ItiPro6SKRecentFile", resourceCulture);
            }
        }
        
        internal static System.Drawing.Icon BelneTo {
            get {
                object obj = ResourceManager.GetObject("BelneTo", resourceCulture);
                return ((System.Drawing.Icon)(obj));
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
        
        internal static System.Drawing.Bitmap leftback1 {
            get {
                object obj = ResourceManager.GetObject("leftback1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap leftback2 {
            get {
                object obj = ResourceManager.GetObject("leftback2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap leftback3 {
            get {
                object obj = ResourceManager.GetObject("leftback3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap leftbackimage1 {
            get {
                object obj = ResourceManager.GetObject("leftbackimage1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap leftbackimage2 {
            get {
                object obj = ResourceManager.GetObject("leftbackimage2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap leftbackimage3 {
            get {
                object obj = ResourceManager.GetObject("leftbackimage3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap leftbackrecog1 {
            get {
                object obj = ResourceManager.GetObject("leftbackrecog1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap leftbackrecog2 {
            get {
                object obj = ResourceManager.GetObject("leftbackrecog2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap leftbackrecog3 {
            get {
                object obj = ResourceManager.GetObject("leftbackrecog3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap leftbackscan1 {
            get {
                object obj = ResourceManager.GetObject("leftbackscan1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap leftbackscan2 {
            get {
                object obj = ResourceManager.GetObject("leftbackscan2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap leftbackscan3 {
            get {
                object obj = ResourceManager.GetObject("leftbackscan3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap leftedit1 {
            get {
                object obj = ResourceManager.GetObject("leftedit1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap leftedit2 {
            get {
                object obj = ResourceManager.GetObject("leftedit2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap leftedit3 {
            get {
                object obj = ResourceManager.GetObject("leftedit3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap leftprint1 {
            get {
                object obj = ResourceManager.GetObject("leftprint1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap leftprint2 {
            get {
                object obj = ResourceManager.GetObject("leftprint2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap leftprint3 {
            get {
                object obj = ResourceManager.GetObject("leftprint3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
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
        
        internal static System.Drawing.Bitmap map_01 {
            get {
                object obj = ResourceManager.GetObject("map_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap map_02 {
            get {
                object obj = ResourceManager.GetObject("map_02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap map_03 {
            get {
                object obj = ResourceManager.GetObject("map_03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap map_04 {
            get {
                object obj = ResourceManager.GetObject("map_04", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap map_05 {
            get {
                object obj = ResourceManager.GetObject("map_05", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap map_07 {
            get {
                object obj = ResourceManager.GetObject("map_07", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap map_08 {
            get {
                object obj = ResourceManager.GetObject("map_08", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap map_09 {
            get {
                object obj = ResourceManager.GetObject("map_09", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap map_10 {
            get {
                object obj = ResourceManager.GetObject("map_10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap map_11 {
            get {
                object obj = ResourceManager.GetObject("map_11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap map_12 {
            get {
                object obj = ResourceManager.GetObject("map_12", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap map_13 {
            get {
                object obj = ResourceManager.GetObject("map_13", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap map_14 {
            get {
                object obj = ResourceManager.GetObject("map_14", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap map_15 {
            get {
                object obj = ResourceManager.GetObject("map_15", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap map_17 {
            get {
                object obj = ResourceManager.GetObject("map_17", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap map_18 {
            get {
                object obj = ResourceManager.GetObject("map_18", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap map_19 {
            get {
                object obj = ResourceManager.GetObject("map_19", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap map_20 {
            get {
                object obj = ResourceManager.GetObject("map_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap map_21 {
            get {
                object obj = ResourceManager.GetObject("map_21", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap map_22 {
            get {
                object obj = ResourceManager.GetObject("map_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap map_23 {
            get {
                object obj = ResourceManager.GetObject("map_23", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap map_24 {
            get {
                object obj = ResourceManager.GetObject("map_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap map_25 {
            get {
                object obj = ResourceManager.GetObject("map_25", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap map_26 {
            get {
                object obj = ResourceManager.GetObject("map_26", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap map_27 {
            get {
                object obj = ResourceManager.GetObject("map_27", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap map_28 {
            get {
                object obj = ResourceManager.GetObject("map_28", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap map_29 {
            get {
                object obj = ResourceManager.GetObject("map_29", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap map_30 {
            get {
                object obj = ResourceManager.GetObject("map_30", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap map_31 {
            get {
                object obj = ResourceManager.GetObject("map_31", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap map_32 {
            get {
                object obj = ResourceManager.GetObject("map_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap map_33 {
            get {
                object obj = ResourceManager.GetObject("map_33", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap map_34 {
            get {
                object obj = ResourceManager.GetObject("map_34", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap map_35 {
            get {
                object obj = ResourceManager.GetObject("map_35", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap map_36 {
            get {
                object obj = ResourceManager.GetObject("map_36", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap map_37 {
            get {
                object obj = ResourceManager.GetObject("map_37", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap map_38 {
            get {
                object obj = ResourceManager.GetObject("map_38", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap map_39 {
            get {
                object obj = ResourceManager.GetObject("map_39", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap map_40 {
            get {
                object obj = ResourceManager.GetObject("map_40", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap map_41 {
            get {
                object obj = ResourceManager.GetObject("map_41", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap map_42 {
            get {
                object obj = ResourceManager.GetObject("map_42", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap map_43 {
            get {
                object obj = ResourceManager.GetObject("map_43", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap map_44 {
            get {
                object obj = ResourceManager.GetObject("map_44", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap map_45 {
            get {
                object obj = ResourceManager.GetObject("map_45", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap map_46 {
            get {
                object obj = ResourceManager.GetObject("map_46", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap map_47 {
            get {
                object obj = ResourceManager.GetObject("map_47", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap map_48 {
            get {
                object obj = ResourceManager.GetObject("map_48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap map_49 {
            get {
                object obj = ResourceManager.GetObject("map_49", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap map_50 {
            get {
                object obj = ResourceManager.GetObject("map_50", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap map_51 {
            get {
                object obj = ResourceManager.GetObject("map_51", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap map_52 {
            get {
                object obj = ResourceManager.GetObject("map_52", resourceCulture);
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
        
        internal static System.Drawing.Bitmap modebarcode1 {
            get {
                object obj = ResourceManager.GetObject("modebarcode1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap modebarcode11 {
            get {
                object obj = ResourceManager.GetObject("modebarcode11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap modebarcode2 {
            get {
                object obj = ResourceManager.GetObject("modebarcode2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap modebarcode21 {
            get {
                object obj = ResourceManager.GetObject("modebarcode21", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap modebarcode3 {
            get {
                object obj = ResourceManager.GetObject("modebarcode3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap modebarcode31 {
            get {
                object obj = ResourceManager.GetObject("modebarcode31", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap modecheck1 {
            get {
                object obj = ResourceManager.GetObject("modecheck1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap modecheck2 {
            get {
                object obj = ResourceManager.GetObject("modecheck2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap modecheck3 {
            get {
                object obj = ResourceManager.GetObject("modecheck3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap modeimage1 {
            get {
                object obj = ResourceManager.GetObject("modeimage1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap modeimage2 {
            get {
                object obj = ResourceManager.GetObject("modeimage2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap modeimage3 {
            get {
                object obj = ResourceManager.GetObject("modeimage3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap modelabel1 {
            get {
                object obj = ResourceManager.GetObject("modelabel1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap modelabel2 {
            get {
                object obj = ResourceManager.GetObject("modelabel2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap modelabel3 {
            get {
                object obj = ResourceManager.GetObject("modelabel3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap modeqr1 {
            get {
                object obj = ResourceManager.GetObject("modeqr1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap modeqr2 {
            get {
                object obj = ResourceManager.GetObject("modeqr2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap modeqr3 {
            get {
                object obj = ResourceManager.GetObject("modeqr3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap modeshape1 {
            get {
                object obj = ResourceManager.GetObject("modeshape1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap modeshape2 {
            get {
                object obj = ResourceManager.GetObject("modeshape2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap modeshape3 {
            get {
                object obj = ResourceManager.GetObject("modeshape3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap modetable1 {
            get {
                object obj = ResourceManager.GetObject("modetable1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap modetable2 {
            get {
                object obj = ResourceManager.GetObject("modetable2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap modetable3 {
            get {
                object obj = ResourceManager.GetObject("modetable3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap modetext1 {
            get {
                object obj = ResourceManager.GetObject("modetext1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap modetext2 {
            get {
                object obj = ResourceManager.GetObject("modetext2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap modetext3 {
            get {
                object obj = ResourceManager.GetObject("modetext3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap moji_yohaku {
            get {
                object obj = ResourceManager.GetObject("moji_yohaku", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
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
        
        internal static System.Drawing.Bitmap newtemplate00 {
            get {
                object obj = ResourceManager.GetObject("newtemplate00", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap newtemplate01 {
            get {
                object obj = ResourceManager.GetObject("newtemplate01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap newtemplate02 {
            get {
                object obj = ResourceManager.GetObject("newtemplate02", resourceCulture);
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
        
        internal static System.Drawing.Bitmap ocr_arrow {
            get {
                object obj = ResourceManager.GetObject("ocr_arrow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ocr_copy_button1 {
            get {
                object obj = ResourceManager.GetObject("ocr_copy_button1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ocr_copy_button2 {
            get {
                object obj = ResourceManager.GetObject("ocr_copy_button2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ocr_copy_button3 {
            get {
                object obj = ResourceManager.GetObject("ocr_copy_button3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ocr_inputimage1 {
            get {
                object obj = ResourceManager.GetObject("ocr_inputimage1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ocr_inputimage2 {
            get {
                object obj = ResourceManager.GetObject("ocr_inputimage2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ocr_inputimage3 {
            get {
                object obj = ResourceManager.GetObject("ocr_inputimage3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ocr_savepape1 {
            get {
                object obj = ResourceManager.GetObject("ocr_savepape1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ocr_savepape2 {
            get {
                object obj = ResourceManager.GetObject("ocr_savepape2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ocr_savepape3 {
            get {
                object obj = ResourceManager.GetObject("ocr_savepape3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ocrback {
            get {
                object obj = ResourceManager.GetObject("ocrback", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ocrdataclose00 {
            get {
                object obj = ResourceManager.GetObject("ocrdataclose00", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ocrdataclose01 {
            get {
                object obj = ResourceManager.GetObject("ocrdataclose01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ocrdataclose02 {
            get {
                object obj = ResourceManager.GetObject("ocrdataclose02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ocrdatafile00 {
            get {
                object obj = ResourceManager.GetObject("ocrdatafile00", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ocrdatafile01 {
            get {
                object obj = ResourceManager.GetObject("ocrdatafile01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ocrdatafile02 {
            get {
                object obj = ResourceManager.GetObject("ocrdatafile02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ocrdatafolder1 {
            get {
                object obj = ResourceManager.GetObject("ocrdatafolder1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ocrdatafolder2 {
            get {
                object obj = ResourceManager.GetObject("ocrdatafolder2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ocrdatafolder3 {
            get {
                object obj = ResourceManager.GetObject("ocrdatafolder3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ocrdatanext00 {
            get {
                object obj = ResourceManager.GetObject("ocrdatanext00", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ocrdatanext01 {
            get {
                object obj = ResourceManager.GetObject("ocrdatanext01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ocrdatanext02 {
            get {
                object obj = ResourceManager.GetObject("ocrdatanext02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ocrdataprev00 {
            get {
                object obj = ResourceManager.GetObject("ocrdataprev00", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ocrdataprev01 {
            get {
                object obj = ResourceManager.GetObject("ocrdataprev01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ocrdataprev02 {
            get {
                object obj = ResourceManager.GetObject("ocrdataprev02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ocrdatasave00 {
            get {
                object obj = ResourceManager.GetObject("ocrdatasave00", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ocrdatasave01 {
            get {
                object obj = ResourceManager.GetObject("ocrdatasave01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ocrdatasave02 {
            get {
                object obj = ResourceManager.GetObject("ocrdatasave02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ocrdatasaveall00 {
            get {
                object obj = ResourceManager.GetObject("ocrdatasaveall00", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ocrdatasaveall01 {
            get {
                object obj = ResourceManager.GetObject("ocrdatasaveall01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ocrdatasaveall02 {
            get {
                object obj = ResourceManager.GetObject("ocrdatasaveall02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ocrdatasavecsv00 {
            get {
                object obj = ResourceManager.GetObject("ocrdatasavecsv00", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ocrdatasavecsv01 {
            get {
                object obj = ResourceManager.GetObject("ocrdatasavecsv01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ocrdatasavecsv02 {
            get {
                object obj = ResourceManager.GetObject("ocrdatasavecsv02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ocrdatascanner00 {
            get {
                object obj = ResourceManager.GetObject("ocrdatascanner00", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ocrdatascanner01 {
            get {
                object obj = ResourceManager.GetObject("ocrdatascanner01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ocrdatascanner02 {
            get {
                object obj = ResourceManager.GetObject("ocrdatascanner02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap OCRItemMake1 {
            get {
                object obj = ResourceManager.GetObject("OCRItemMake1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap OCRItemMake2 {
            get {
                object obj = ResourceManager.GetObject("OCRItemMake2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap OCRItemMake3 {
            get {
                object obj = ResourceManager.GetObject("OCRItemMake3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap OCRItemsSelect1 {
            get {
                object obj = ResourceManager.GetObject("OCRItemsSelect1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap OCRItemsSelect2 {
            get {
                object obj = ResourceManager.GetObject("OCRItemsSelect2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap OCRItemsSelect3 {
            get {
                object obj = ResourceManager.GetObject("OCRItemsSelect3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap OCROff1 {
            get {
                object obj = ResourceManager.GetObject("OCROff1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap OCROff2 {
            get {
                object obj = ResourceManager.GetObject("OCROff2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap OCROff3 {
            get {
                object obj = ResourceManager.GetObject("OCROff3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ocrrecognize00 {
            get {
                object obj = ResourceManager.GetObject("ocrrecognize00", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ocrrecognize01 {
            get {
                object obj = ResourceManager.GetObject("ocrrecognize01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ocrrecognize02 {
            get {
                object obj = ResourceManager.GetObject("ocrrecognize02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap OCRReMake1 {
            get {
                object obj = ResourceManager.GetObject("OCRReMake1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap OCRReMake2 {
            get {
                object obj = ResourceManager.GetObject("OCRReMake2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap OCRReMake3 {
            get {
                object obj = ResourceManager.GetObject("OCRReMake3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ocrtemplateback {
            get {
                object obj = ResourceManager.GetObject("ocrtemplateback", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ocrtemplatedata_L_1 {
            get {
                object obj = ResourceManager.GetObject("ocrtemplatedata_L_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ocrtemplatedata_L_2 {
            get {
                object obj = ResourceManager.GetObject("ocrtemplatedata_L_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ocrtemplatedata_L_3 {
            get {
                object obj = ResourceManager.GetObject("ocrtemplatedata_L_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ocrtemplateeditfile01 {
            get {
                object obj = ResourceManager.GetObject("ocrtemplateeditfile01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ocrtemplateeditfile02 {
            get {
                object obj = ResourceManager.GetObject("ocrtemplateeditfile02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ocrtemplateeditfile03 {
            get {
                object obj = ResourceManager.GetObject("ocrtemplateeditfile03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ocrtemplateeditsave01 {
            get {
                object obj = ResourceManager.GetObject("ocrtemplateeditsave01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ocrtemplateeditsave02 {
            get {
                object obj = ResourceManager.GetObject("ocrtemplateeditsave02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ocrtemplateeditsave03 {
            get {
                object obj = ResourceManager.GetObject("ocrtemplateeditsave03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ocrtemplateeditscan01 {
            get {
                object obj = ResourceManager.GetObject("ocrtemplateeditscan01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ocrtemplateeditscan02 {
            get {
                object obj = ResourceManager.GetObject("ocrtemplateeditscan02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ocrtemplateeditscan03 {
            get {
                object obj = ResourceManager.GetObject("ocrtemplateeditscan03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap OCRTemplateFromBlank {
            get {
                object obj = ResourceManager.GetObject("OCRTemplateFromBlank", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ocrtemplatenewfile00 {
            get {
                object obj = ResourceManager.GetObject("ocrtemplatenewfile00", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ocrtemplatenewfile01 {
            get {
                object obj = ResourceManager.GetObject("ocrtemplatenewfile01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ocrtemplatenewfile02 {
            get {
                object obj = ResourceManager.GetObject("ocrtemplatenewfile02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ocrtemplatenewscan00 {
            get {
                object obj = ResourceManager.GetObject("ocrtemplatenewscan00", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ocrtemplatenewscan01 {
            get {
                object obj = ResourceManager.GetObject("ocrtemplatenewscan01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ocrtemplatenewscan03 {
            get {
                object obj = ResourceManager.GetObject("ocrtemplatenewscan03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap OCRTemplateToImageBack {
            get {
                object obj = ResourceManager.GetObject("OCRTemplateToImageBack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap OCRTemplateToTableBack {
            get {
                object obj = ResourceManager.GetObject("OCRTemplateToTableBack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ocrtemplateview_L_1 {
            get {
                object obj = ResourceManager.GetObject("ocrtemplateview-L_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ocrtemplateview_L_2 {
            get {
                object obj = ResourceManager.GetObject("ocrtemplateview-L_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ocrtemplateview_L_3 {
            get {
                object obj = ResourceManager.GetObject("ocrtemplateview-L_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap OCRToImageBack {
            get {
                object obj = ResourceManager.GetObject("OCRToImageBack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap OCRToTableBack {
            get {
                object obj = ResourceManager.GetObject("OCRToTableBack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap openback {
            get {
                object obj = ResourceManager.GetObject("openback", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap openocr1 {
            get {
                object obj = ResourceManager.GetObject("openocr1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap openocr2 {
            get {
                object obj = ResourceManager.GetObject("openocr2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap openocr3 {
            get {
                object obj = ResourceManager.GetObject("openocr3", resourceCulture);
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
        
        internal static System.Drawing.Bitmap print1 {
            get {
                object obj = ResourceManager.GetObject("print1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap print2 {
            get {
                object obj = ResourceManager.GetObject("print2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap print3 {
            get {
                object obj = ResourceManager.GetObject("print3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string PrintConform {
            get {
                return ResourceManager.GetString("PrintConform", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap printimage1 {
            get {
                object obj = ResourceManager.GetObject("printimage1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap printimage2 {
            get {
                object obj = ResourceManager.GetObject("printimage2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap printimage3 {
            get {
                object obj = ResourceManager.GetObject("printimage3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap printoffset1 {
            get {
                object obj = ResourceManager.GetObject("printoffset1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap printoffset2 {
            get {
                object obj = ResourceManager.GetObject("printoffset2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap printoffset3 {
            get {
                object obj = ResourceManager.GetObject("printoffset3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap printpdf1 {
            get {
                object obj = ResourceManager.GetObject("printpdf1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap printpdf2 {
            get {
                object obj = ResourceManager.GetObject("printpdf2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap printpdf3 {
            get {
                object obj = ResourceManager.GetObject("printpdf3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string PrintScaleInvalid {
            get {
                return ResourceManager.GetString("PrintScaleInvalid", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap printsetting1 {
            get {
                object obj = ResourceManager.GetObject("printsetting1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap printsetting2 {
            get {
                object obj = ResourceManager.GetObject("printsetting2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap printsetting3 {
            get {
                object obj = ResourceManager.GetObject("printsetting3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap printtpx1 {
            get {
                object obj = ResourceManager.GetObject("printtpx1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap printtpx2 {
            get {
                object obj = ResourceManager.GetObject("printtpx2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap printtpx3 {
            get {
                object obj = ResourceManager.GetObject("printtpx3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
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
        
        internal static System.Drawing.Bitmap propTabExp1 {
            get {
                object obj = ResourceManager.GetObject("propTabExp1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap propTabExp2 {
            get {
                object obj = ResourceManager.GetObject("propTabExp2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap propTabExp3 {
            get {
                object obj = ResourceManager.GetObject("propTabExp3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap propTabIllust1 {
            get {
                object obj = ResourceManager.GetObject("propTabIllust1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap propTabIllust2 {
            get {
                object obj = ResourceManager.GetObject("propTabIllust2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap propTabIllust3 {
            get {
                object obj = ResourceManager.GetObject("propTabIllust3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap propTabLink1 {
            get {
                object obj = ResourceManager.GetObject("propTabLink1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap propTabLink2 {
            get {
                object obj = ResourceManager.GetObject("propTabLink2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap propTabLink3 {
            get {
                object obj = ResourceManager.GetObject("propTabLink3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap propTabReg1 {
            get {
                object obj = ResourceManager.GetObject("propTabReg1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap propTabReg2 {
            get {
                object obj = ResourceManager.GetObject("propTabReg2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap propTabReg3 {
            get {
                object obj = ResourceManager.GetObject("propTabReg3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap propTabSet1 {
            get {
                object obj = ResourceManager.GetObject("propTabSet1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap propTabSet2 {
            get {
                object obj = ResourceManager.GetObject("propTabSet2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap propTabSet3 {
            get {
                object obj = ResourceManager.GetObject("propTabSet3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap propTabStyle1 {
            get {
                object obj = ResourceManager.GetObject("propTabStyle1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap propTabStyle2 {
            get {
                object obj = ResourceManager.GetObject("propTabStyle2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap propTabStyle3 {
            get {
                object obj = ResourceManager.GetObject("propTabStyle3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap propTabView1 {
            get {
                object obj = ResourceManager.GetObject("propTabView1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap propTabView2 {
            get {
                object obj = ResourceManager.GetObject("propTabView2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap propTabView3 {
            get {
                object obj = ResourceManager.GetObject("propTabView3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap recogauto1 {
            get {
                object obj = ResourceManager.GetObject("recogauto1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap recogauto2 {
            get {
                object obj = ResourceManager.GetObject("recogauto2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap recogauto3 {
            get {
                object obj = ResourceManager.GetObject("recogauto3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap recogmanual1 {
            get {
                object obj = ResourceManager.GetObject("recogmanual1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap recogmanual2 {
            get {
                object obj = ResourceManager.GetObject("recogmanual2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap recogmanual3 {
            get {
                object obj = ResourceManager.GetObject("recogmanual3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap recogopen1 {
            get {
                object obj = ResourceManager.GetObject("recogopen1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap recogopen2 {
            get {
                object obj = ResourceManager.GetObject("recogopen2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap recogopen3 {
            get {
                object obj = ResourceManager.GetObject("recogopen3", resourceCulture);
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
        
        internal static System.Drawing.Bitmap road_01 {
            get {
                object obj = ResourceManager.GetObject("road_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_02 {
            get {
                object obj = ResourceManager.GetObject("road_02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_03 {
            get {
                object obj = ResourceManager.GetObject("road_03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_04 {
            get {
                object obj = ResourceManager.GetObject("road_04", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_05 {
            get {
                object obj = ResourceManager.GetObject("road_05", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_06 {
            get {
                object obj = ResourceManager.GetObject("road_06", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_07 {
            get {
                object obj = ResourceManager.GetObject("road_07", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_08 {
            get {
                object obj = ResourceManager.GetObject("road_08", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_09 {
            get {
                object obj = ResourceManager.GetObject("road_09", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_10 {
            get {
                object obj = ResourceManager.GetObject("road_10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_11 {
            get {
                object obj = ResourceManager.GetObject("road_11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_12 {
            get {
                object obj = ResourceManager.GetObject("road_12", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_13 {
            get {
                object obj = ResourceManager.GetObject("road_13", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_14 {
            get {
                object obj = ResourceManager.GetObject("road_14", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_15 {
            get {
                object obj = ResourceManager.GetObject("road_15", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_16 {
            get {
                object obj = ResourceManager.GetObject("road_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_17 {
            get {
                object obj = ResourceManager.GetObject("road_17", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_18 {
            get {
                object obj = ResourceManager.GetObject("road_18", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_19 {
            get {
                object obj = ResourceManager.GetObject("road_19", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_20 {
            get {
                object obj = ResourceManager.GetObject("road_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_21 {
            get {
                object obj = ResourceManager.GetObject("road_21", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_22 {
            get {
                object obj = ResourceManager.GetObject("road_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_23 {
            get {
                object obj = ResourceManager.GetObject("road_23", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_24 {
            get {
                object obj = ResourceManager.GetObject("road_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_25 {
            get {
                object obj = ResourceManager.GetObject("road_25", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_26 {
            get {
                object obj = ResourceManager.GetObject("road_26", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_27 {
            get {
                object obj = ResourceManager.GetObject("road_27", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_28 {
            get {
                object obj = ResourceManager.GetObject("road_28", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_29 {
            get {
                object obj = ResourceManager.GetObject("road_29", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_30 {
            get {
                object obj = ResourceManager.GetObject("road_30", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_31 {
            get {
                object obj = ResourceManager.GetObject("road_31", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_32 {
            get {
                object obj = ResourceManager.GetObject("road_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_33 {
            get {
                object obj = ResourceManager.GetObject("road_33", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_34 {
            get {
                object obj = ResourceManager.GetObject("road_34", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_35 {
            get {
                object obj = ResourceManager.GetObject("road_35", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_36 {
            get {
                object obj = ResourceManager.GetObject("road_36", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_37 {
            get {
                object obj = ResourceManager.GetObject("road_37", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_38 {
            get {
                object obj = ResourceManager.GetObject("road_38", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_39 {
            get {
                object obj = ResourceManager.GetObject("road_39", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_40 {
            get {
                object obj = ResourceManager.GetObject("road_40", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_41 {
            get {
                object obj = ResourceManager.GetObject("road_41", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_42 {
            get {
                object obj = ResourceManager.GetObject("road_42", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_43 {
            get {
                object obj = ResourceManager.GetObject("road_43", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_44 {
            get {
                object obj = ResourceManager.GetObject("road_44", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_45 {
            get {
                object obj = ResourceManager.GetObject("road_45", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_46 {
            get {
                object obj = ResourceManager.GetObject("road_46", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_47 {
            get {
                object obj = ResourceManager.GetObject("road_47", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_48 {
            get {
                object obj = ResourceManager.GetObject("road_48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_49 {
            get {
                object obj = ResourceManager.GetObject("road_49", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_50 {
            get {
                object obj = ResourceManager.GetObject("road_50", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_51 {
            get {
                object obj = ResourceManager.GetObject("road_51", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_52 {
            get {
                object obj = ResourceManager.GetObject("road_52", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_53 {
            get {
                object obj = ResourceManager.GetObject("road_53", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_54 {
            get {
                object obj = ResourceManager.GetObject("road_54", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_55 {
            get {
                object obj = ResourceManager.GetObject("road_55", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_56 {
            get {
                object obj = ResourceManager.GetObject("road_56", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_57 {
            get {
                object obj = ResourceManager.GetObject("road_57", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_58 {
            get {
                object obj = ResourceManager.GetObject("road_58", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_59 {
            get {
                object obj = ResourceManager.GetObject("road_59", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_60 {
            get {
                object obj = ResourceManager.GetObject("road_60", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_61 {
            get {
                object obj = ResourceManager.GetObject("road_61", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_62 {
            get {
                object obj = ResourceManager.GetObject("road_62", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_63 {
            get {
                object obj = ResourceManager.GetObject("road_63", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_64 {
            get {
                object obj = ResourceManager.GetObject("road_64", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_65 {
            get {
                object obj = ResourceManager.GetObject("road_65", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_66 {
            get {
                object obj = ResourceManager.GetObject("road_66", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_67 {
            get {
                object obj = ResourceManager.GetObject("road_67", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_68 {
            get {
                object obj = ResourceManager.GetObject("road_68", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_69 {
            get {
                object obj = ResourceManager.GetObject("road_69", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_70 {
            get {
                object obj = ResourceManager.GetObject("road_70", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_71 {
            get {
                object obj = ResourceManager.GetObject("road_71", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_72 {
            get {
                object obj = ResourceManager.GetObject("road_72", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_73 {
            get {
                object obj = ResourceManager.GetObject("road_73", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_74 {
            get {
                object obj = ResourceManager.GetObject("road_74", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_75 {
            get {
                object obj = ResourceManager.GetObject("road_75", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_76 {
            get {
                object obj = ResourceManager.GetObject("road_76", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_77 {
            get {
                object obj = ResourceManager.GetObject("road_77", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_78 {
            get {
                object obj = ResourceManager.GetObject("road_78", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_79 {
            get {
                object obj = ResourceManager.GetObject("road_79", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_80 {
            get {
                object obj = ResourceManager.GetObject("road_80", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap road_81 {
            get {
                object obj = ResourceManager.GetObject("road_81", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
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
        
        internal static System.Drawing.Bitmap scan__setting_back {
            get {
                object obj = ResourceManager.GetObject("scan__setting_back", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap scanchange1 {
            get {
                object obj = ResourceManager.GetObject("scanchange1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap scanchange2 {
            get {
                object obj = ResourceManager.GetObject("scanchange2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap scanchange3 {
            get {
                object obj = ResourceManager.GetObject("scanchange3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ScanerNoneMessage {
            get {
                return ResourceManager.GetString("ScanerNoneMessage", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap scanguide1 {
            get {
                object obj = ResourceManager.GetObject("scanguide1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap scanguide2 {
            get {
                object obj = ResourceManager.GetObject("scanguide2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap scanguide3 {
            get {
                object obj = ResourceManager.GetObject("scanguide3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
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
        
        internal static System.Drawing.Bitmap scanopen1 {
            get {
                object obj = ResourceManager.GetObject("scanopen1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap scanopen2 {
            get {
                object obj = ResourceManager.GetObject("scanopen2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap scanopen3 {
            get {
                object obj = ResourceManager.GetObject("scanopen3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap scanopen4 {
            get {
                object obj = ResourceManager.GetObject("scanopen4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap scanopen5 {
            get {
                object obj = ResourceManager.GetObject("scanopen5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap scanopen6 {
            get {
                object obj = ResourceManager.GetObject("scanopen6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap scanprint1 {
            get {
                object obj = ResourceManager.GetObject("scanprint1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap scanprint2 {
            get {
                object obj = ResourceManager.GetObject("scanprint2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap scanprint3 {
            get {
                object obj = ResourceManager.GetObject("scanprint3", resourceCulture);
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
        
        internal static System.Drawing.Icon sid {
            get {
                object obj = ResourceManager.GetObject("sid", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SidePosImage {
            get {
                object obj = ResourceManager.GetObject("SidePosImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SidePosImageDisabled {
            get {
                object obj = ResourceManager.GetObject("SidePosImageDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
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
        
        internal static System.Drawing.Bitmap t4_normal {
            get {
                object obj = ResourceManager.GetObject("t4_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap t4_over {
            get {
                object obj = ResourceManager.GetObject("t4_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap t4_select {
            get {
                object obj = ResourceManager.GetObject("t4_select", resourceCulture);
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
        
        internal static System.Drawing.Bitmap templatemodify00 {
            get {
                object obj = ResourceManager.GetObject("templatemodify00", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap templatemodify01 {
            get {
                object obj = ResourceManager.GetObject("templatemodify01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap templatemodify02 {
            get {
                object obj = ResourceManager.GetObject("templatemodify02", resourceCulture);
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
        
        internal static System.Drawing.Bitmap text01 {
            get {
                object obj = ResourceManager.GetObject("text01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap text02 {
            get {
                object obj = ResourceManager.GetObject("text02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TextObj_Down {
            get {
                object obj = ResourceManager.GetObject("TextObj_Down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TextOneObj_Down {
            get {
                object obj = ResourceManager.GetObject("TextOneObj_Down", resourceCulture);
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
        
        internal static System.Drawing.Bitmap toolStripBackgroundRotateCW_Image1 {
            get {
                object obj = ResourceManager.GetObject("toolStripBackgroundRotateCW_Image1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap toolStripBackgroundRotateCW_ImageD {
            get {
                object obj = ResourceManager.GetObject("toolStripBackgroundRotateCW_ImageD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap toolStripBackgroundZoomAllImage {
            get {
                object obj = ResourceManager.GetObject("toolStripBackgroundZoomAllImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap toolStripBackgroundZoomAllImageD {
            get {
                object obj = ResourceManager.GetObject("toolStripBackgroundZoomAllImageD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap toolStripBackgroundZoomIn_Image {
            get {
                object obj = ResourceManager.GetObject("toolStripBackgroundZoomIn_Image", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap toolStripBackgroundZoomIn_ImageD {
            get {
                object obj = ResourceManager.GetObject("toolStripBackgroundZoomIn_ImageD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap toolStripBackgroundZoomNormalImage {
            get {
                object obj = ResourceManager.GetObject("toolStripBackgroundZoomNormalImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap toolStripBackgroundZoomNormalImageD {
            get {
                object obj = ResourceManager.GetObject("toolStripBackgroundZoomNormalImageD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap toolStripBackgroundZoomOut_Image {
            get {
                object obj = ResourceManager.GetObject("toolStripBackgroundZoomOut_Image", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap toolStripBackgroundZoomOut_ImageD {
            get {
                object obj = ResourceManager.GetObject("toolStripBackgroundZoomOut_ImageD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap toolStripEditCopy_Image {
            get {
                object obj = ResourceManager.GetObject("toolStripEditCopy_Image", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap toolStripEditCopy_ImageD {
            get {
                object obj = ResourceManager.GetObject("toolStripEditCopy_ImageD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap toolStripEditCut_Image {
            get {
                object obj = ResourceManager.GetObject("toolStripEditCut_Image", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap toolStripEditCut_ImageD {
            get {
                object obj = ResourceManager.GetObject("toolStripEditCut_ImageD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap toolStripEditDelete_Image {
            get {
                object obj = ResourceManager.GetObject("toolStripEditDelete_Image", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap toolStripEditDelete_ImageD {
            get {
                object obj = ResourceManager.GetObject("toolStripEditDelete_ImageD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap toolStripEditPaste_Image {
            get {
                object obj = ResourceManager.GetObject("toolStripEditPaste_Image", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap toolStripEditPaste_ImageD {
            get {
                object obj = ResourceManager.GetObject("toolStripEditPaste_ImageD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap toolStripEditRedo_Image {
            get {
                object obj = ResourceManager.GetObject("toolStripEditRedo_Image", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap toolStripEditRedo_ImageD {
            get {
                object obj = ResourceManager.GetObject("toolStripEditRedo_ImageD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap toolStripEditUndo_Image {
            get {
                object obj = ResourceManager.GetObject("toolStripEditUndo_Image", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap toolStripEditUndo_ImageD {
            get {
                object obj = ResourceManager.GetObject("toolStripEditUndo_ImageD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap toolStripObjectFieldInfo_Image {
            get {
                object obj = ResourceManager.GetObject("toolStripObjectFieldInfo_Image", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap toolStripObjectFieldInfo_ImageD {
            get {
                object obj = ResourceManager.GetObject("toolStripObjectFieldInfo_ImageD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap toolStripObjectSelectObject_Image {
            get {
                object obj = ResourceManager.GetObject("toolStripObjectSelectObject_Image", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap toolStripPropClose {
            get {
                object obj = ResourceManager.GetObject("toolStripPropClose", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap toolStripTableDock_Image {
            get {
                object obj = ResourceManager.GetObject("toolStripTableDock_Image", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap toolStripTableLink {
            get {
                object obj = ResourceManager.GetObject("toolStripTableLink", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap toolStripTableLink_D {
            get {
                object obj = ResourceManager.GetObject("toolStripTableLink_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap toolStripTableRefresh {
            get {
                object obj = ResourceManager.GetObject("toolStripTableRefresh", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap toolStripTableRefresh_D {
            get {
                object obj = ResourceManager.GetObject("toolStripTableRefresh_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap toolStripTableSize_Image1 {
            get {
                object obj = ResourceManager.GetObject("toolStripTableSize_Image1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap toolStripTableSize_ImageD {
            get {
                object obj = ResourceManager.GetObject("toolStripTableSize_ImageD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap toolStripViewGrid_Image1 {
            get {
                object obj = ResourceManager.GetObject("toolStripViewGrid_Image1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap toolStripViewGrid_ImageD {
            get {
                object obj = ResourceManager.GetObject("toolStripViewGrid_ImageD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap toolStripViewRuler_Image1 {
            get {
                object obj = ResourceManager.GetObject("toolStripViewRuler_Image1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap toolStripViewRuler_ImageD {
            get {
                object obj = ResourceManager.GetObject("toolStripViewRuler_ImageD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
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
