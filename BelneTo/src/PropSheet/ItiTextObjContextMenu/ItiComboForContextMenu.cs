/*
 * A combo box that keeps the text-object context menu open while its drop-down list is showing,
 * then lets the menu close normally again.
 */
using System;
using System.Windows.Forms;


namespace BelneTo.PropSheet.ItiTextObjContextMenu
{
  public class ItiComboForContextMenu:ComboBox
  {
    protected override void OnDropDown(EventArgs e)
    {
      base.OnDropDown(e);

      // The list sits outside the menu, so with AutoClose on, a click in it could close the menu.
      BelneTo.ItiApp.MainFrame.contextMenuForTextObj.AutoClose=false;
    }
    protected override void OnDropDownClosed(EventArgs e)
    {
      base.OnDropDownClosed(e);

      BelneTo.ItiApp.MainFrame.contextMenuForTextObj.AutoClose=true;
    }
    public ItiComboForContextMenu():base()
    { }
  }
}
