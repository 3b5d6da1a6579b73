// Stands in for the NTwain.Data (TWAIN data) types that the scan dialog names; values follow the TWAIN specification.
namespace NTwain.Data
{
    public enum ReturnCode
    {
        Success = 0,
        Failure = 1
    }

    public enum PixelType
    {
        BlackWhite = 0,
        Gray = 1,
        RGB = 2
    }

    public enum SupportedSize
    {
        None = 0
    }

    public enum CapabilityId
    {
        ICapUnits = 0x0102
    }

    [System.Flags]
    public enum DataGroups
    {
        Image = 0x2
    }

    [System.Flags]
    public enum DataFunctionalities
    {
        None = 0,
        App2 = 0x20000000
    }

    public class TWIdentity
    {
        public DataFunctionalities DataFunctionalities { get; set; }

        public static TWIdentity Create(DataGroups supportedGroups, System.Version version, string manufacturer, string productFamily, string productName, string productDescription)
        {
            return new TWIdentity { DataFunctionalities = DataFunctionalities.App2 };
        }
    }

    /// <summary>
    /// A TWAIN fixed-point number, converted to and from float.
    /// </summary>
    public struct TWFix32
    {
        private readonly float _value;

        private TWFix32(float value)
        {
            _value = value;
        }

        public short Whole
        {
            get { return (short)_value; }
        }

        public static implicit operator float(TWFix32 value)
        {
            return value._value;
        }

        public static implicit operator TWFix32(float value)
        {
            return new TWFix32(value);
        }
    }

    public struct TWFrame
    {
        public TWFix32 Left { get; set; }
        public TWFix32 Top { get; set; }
        public TWFix32 Right { get; set; }
        public TWFix32 Bottom { get; set; }
    }

    public class TWImageLayout
    {
        public TWFrame Frame { get; set; }
    }
}
