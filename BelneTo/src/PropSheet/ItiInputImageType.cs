/*
 * Names the image-input kinds; INPUT_NONE is 0, the default.
 */
using System.Windows.Forms;
namespace BelneTo.PropSheet
{
    public enum ItiInputImageType
    {
        INPUT_NONE,
        INPUT_IMAGE,
        CHANGE_IMAGE,
        INPUT_MARKSHEET,
        CAPTURESNAP
    }
}
