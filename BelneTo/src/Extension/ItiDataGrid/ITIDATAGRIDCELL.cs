namespace BelneTo.Extension.ItiDataGrid
{
    /// <summary>Column indexes of the object list grid.</summary>
    public enum ITIDATAGRIDCELL
    {
        LABEL_TYPE = 0,
        PRINT = 1,
        LOCK = 2,
        BACKGROUND = 3
    }
}
