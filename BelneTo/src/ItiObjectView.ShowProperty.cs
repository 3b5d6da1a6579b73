/*
 * Shows the property panel that fits the current selection inside a property dialog. ShowProperty
 * finds the child control whose Text equals the first selected object's string, or "Common" when
 * bCommon is set. It hides all other controls, then sizes the dialog to that panel and shows it.
 * Exceptions are logged, not rethrown.
 */
using System.Collections.Generic;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using BelneTo.Objects;
using BelneTo.MainClasses;
using FarPoint.Win.Spread;
using FarPoint.Excel;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using System.Xml.Schema;
using System.Xml.Serialization;
using Timer = System.Timers.Timer;
using System.Timers;


namespace BelneTo
{
internal partial class ItiObjectView : IDisposable
{


  internal void ShowProperty(ItiPrpDlgFrame formProperty, ToolStripMenuItem menuStripTitlebarProperty, bool bCommon)
  {
    try
    {
      // With nothing selected there is no name to match, so the dialog is left as it is.
      if (this.ObjectCount < 1)
        return;
      string name = _selected_objects[0].ToString();
      Control showPanel = null;
      if (bCommon == true)
      {
        name = "Common";
      }
      foreach (Control control in formProperty.Controls)
      {
        // Matching is by exact Text, and the first match wins.
        if (control.Text == name)
        {
          showPanel = control;
          break;
        }
      }
      if (showPanel == null)
      {
        return;
      }
      foreach (Control control in formProperty.Controls)
      {
        if (control != showPanel)
        {
          control.Visible = false;
        }
        else
        {
          // If the panel is already visible, it and its children are only repainted, and the
          // dialog is not resized.
          if (control.Visible == true)
          {
            control.Invalidate(true);
            return;
          }
        }
      }
      // The client area is sized to the panel's preferred size before the panel is shown.
      formProperty.ClientSize = showPanel.PreferredSize;
      showPanel.Visible = true;
    }
    catch (Exception ex)
    {
      ItiApp.WriteBJYLogFile(ex.ToString());
    }
  }
}
}
