/*
 * Returns a default bar height and narrow-bar width for a barcode type name. The values come from
 * the switch statements, not from _def_heights or _def_thickness, so editing those arrays changes
 * neither result. Type names are matched exactly and case-sensitively. A name with no case gets
 * the 15.0 / 0.4 fallback.
 */
namespace BarCoder
{
    /// <summary>
    /// Has no access modifier, so the class is internal to its assembly.
    /// </summary>
    class SizeUtil
    {

        /// <summary>
        /// デフォルト設定のバーコードの高さ
        /// </summary>
        public static float[] _def_heights = {	
                15.0f,15.0f,15.0f,
                22.86f
        };

        /// <summary>
        /// デフォルト設定のバーコードの太さ
        /// </summary>
        public static float[] _def_thickness = {
                0.4f,0.4f,0.4f,
                0.33f
        };


        /// <summary>
        /// バーコードタイプが指定されたものの時
        /// デフォルト値設定してあるものを取得する
        /// </summary>
        /// <param name="_type">バーコードタイプ</param>
        /// <returns>バーコードの高さ</returns>
        public static float GetDefaultHeight(string _type)
        {
            float _height = 15.0f;//defaultの値はNW-7の値になっています。
            switch (_type)
            {
                // Only "JAN13" differs from the fallback; the other three cases repeat 15.0.
                case "JAN13": _height = 22.86f; break;
                case "NW-7": _height = 15.0f; break;
                case "CODE39": _height = 15.0f; break;
                case "CODE128": _height = 15.0f; break;
            }
            return _height;
        }

        /// <summary>
        /// バーコードタイプが指定されたものの時
        /// デフォルト値設定してあるものを取得する
        /// </summary>
        /// <param name="_type">バーコードタイプ</param>
        /// <returns>バーコードの太さ</returns>
        public static float GetDefaultNarrowWidth(string _type)
        {
            float _thickness = 0.4f;//defaultの値はNW-7の値になっています。
            switch (_type)
            {
                // As with heights, only "JAN13" changes the value; the other cases repeat 0.4.
                case "JAN13": _thickness = 0.33f; break;
                case "NW-7": _thickness = 0.4f; break;
                case "CODE39": _thickness = 0.4f; break;
                case "CODE128": _thickness = 0.4f; break;
            }
            return _thickness;


        }


    }
}
