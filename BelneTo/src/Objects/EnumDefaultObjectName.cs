namespace BelneTo.Objects
{
    /// <summary>
    /// Index of an object kind's default name in ItiDrawObject.ObjectDefaultNameArrray; the
    /// cutLine members name objects inside a label-table cell.
    /// </summary>
    internal enum EnumDefaultObjectName
    {
        none = 0,
        textBox = 1,
        shape = 2,
        image = 3,
        tableLink = 4,
        setTexts = 5,
        recog = 6,
        group = 7,
        check = 8,
        cutLineTextBox = 9,
        labelTable = 9,
        cutLineCheck = 10,
        cutLineShape = 11,
        cutLineImage = 12,
        qrcode = 13,
        cutLineQrcode = 14,
        barcode = 15,
    }
}
