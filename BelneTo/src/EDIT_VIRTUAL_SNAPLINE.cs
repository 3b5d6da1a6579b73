namespace BelneTo
{
    /// <summary>
    /// Which lines a virtual guide snap matched. A vertical match goes in the low byte of the snap
    /// info and a horizontal one in the next byte, so 0 means no match. L/R is the near or far edge
    /// of the moved rectangle; 1 is the other object's left (top) edge, 2 its right (bottom) edge.
    /// </summary>
    internal enum EDIT_VIRTUAL_SNAPLINE
    {
        VIRTUAL_SNAPLINE_LV1 = 1,
        VIRTUAL_SNAPLINE_RV1 = 2,
        VIRTUAL_SNAPLINE_LV2 = 3,
        VIRTUAL_SNAPLINE_RV2 = 4,
        VIRTUAL_SNAPLINE_C = 5,
        VIRTUAL_SNAPLINE_LH1 = 1,
        VIRTUAL_SNAPLINE_RH1 = 2,
        VIRTUAL_SNAPLINE_LH2 = 3,
        VIRTUAL_SNAPLINE_RH2 = 4,
        VIRTUAL_SNAPLINE_CH = 5
    }
}
