/*
 * Defines what a property panel must offer: a loading flag, its container control, restore and
 * refresh operations, its owning drawing-object type and name text box handlers, plus image input
 * modes.
 */
using System;
using System.Windows.Forms;

namespace BelneTo.PropSheet
{
    internal interface InterfaceObjectProperty
    {
        bool IsLoading { get; set; }

        Control PropertyContainer { get; }

        void RestoreProperties();

        Type GetOwnerItiDrawObjectType();

        void UpdateControls();

        void VisibleChanged(bool bShow);

        void txt_name_TextChanged(object sender, EventArgs e);

        void txt_name_GotFocus(object sender, EventArgs e);

        void txt_name_KeyDown(object sender, KeyEventArgs e);

        void txt_name_LostFocus(object sender, EventArgs e);
    }

    public enum ItiInputImageType
    {
        /// <summary>
        /// INPUT_NONE is 0, the default value of an unset field of this enum.
        /// </summary>
        INPUT_NONE = 0,
        INPUT_IMAGE = 1,
        CHANGE_IMAGE = 2,
        INPUT_MARKSHEET = 3,
    }
}
