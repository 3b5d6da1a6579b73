/*
 * Contract for a property panel: a loading flag, the hosting control, restore and refresh calls, a
 * visibility hook, and event-handler signatures for a name text box.
 */
using System;
using System.Windows.Forms;
namespace BelneTo.PropSheet
{
    interface InterfaceObjectProperty
    {
        bool IsLoading
        {
            get;
            set;
        }

        Control PropertyContainer
        {
            get;
        }

        void RestoreProperties();
        
        Type GetOwnerItiDrawObjectType();

        void UpdateControls();

        void VisibleChanged(bool bShow);

        void txt_name_TextChanged(object sender, EventArgs e);

        void txt_name_GotFocus(object sender, EventArgs e);

        void txt_name_KeyDown(object sender, KeyEventArgs e);

        void txt_name_LostFocus(object sender, EventArgs e);
    }
}
