// Stands in for the FarPoint Spread event arguments, key maps and actions.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win.Spread.Model;

namespace FarPoint.Win.Spread
{
    public delegate void SheetViewEventHandler(object sender, SheetViewEventArgs e);
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
    public delegate void ChangeEventHandler(object sender, ChangeEventArgs e);
    public delegate void CellClickEventHandler(object sender, CellClickEventArgs e);
    public delegate void EditorNotifyEventHandler(object sender, EditorNotifyEventArgs e);
    public delegate void EditModeStartingEventHandler(object sender, EditModeStartingEventArgs e);
    public delegate void RowHeightChangingEventHandler(object sender, RowHeightChangingEventArgs e);
    public delegate void RowHeightChangedEventHandler(object sender, RowHeightChangedEventArgs e);
    public delegate void ColumnWidthChangingEventHandler(object sender, ColumnWidthChangingEventArgs e);
    public delegate void ColumnWidthChangedEventHandler(object sender, ColumnWidthChangedEventArgs e);
    public delegate void AutoFilteredColumnEventHandler(object sender, AutoFilteredColumnEventArgs e);
    public delegate void UserZoomingEventHandler(object sender, ZoomEventArgs e);
    public delegate void PrintPreviewShowingEventHandler(object sender, PrintPreviewShowingEventArgs e);

    /// <summary>A changed block of cells.</summary>
    public class SheetViewEventArgs : EventArgs
    {
        public readonly int Row, Column, RowCount, ColumnCount;

        public SheetViewEventArgs(int row, int column, int rowCount, int columnCount)
        {
            Row = row;
            Column = column;
            RowCount = rowCount;
            ColumnCount = columnCount;
        }
    }

    public class SelectionChangedEventArgs : EventArgs
    {
        public readonly CellRange Range;

        public SelectionChangedEventArgs(CellRange range)
        {
            Range = range;
        }
    }

    public class ChangeEventArgs : EventArgs
    {
        public readonly int Row, Column;

        public ChangeEventArgs(int row, int column)
        {
            Row = row;
            Column = column;
        }
    }

    /// <summary>
    /// Only the row, column and Cancel are carried here; FarPoint Spread's click arguments also
    /// give the view, the mouse button and the position of the click.
    /// </summary>
    public class CellClickEventArgs : EventArgs
    {
        public readonly int Row, Column;
        public bool Cancel;

        public CellClickEventArgs(int row, int column)
        {
            Row = row;
            Column = column;
        }
    }

    public class EditorNotifyEventArgs : EventArgs
    {
        public readonly int Row, Column;
        public readonly Control EditingControl;

        public EditorNotifyEventArgs(int row, int column, Control editingControl)
        {
            Row = row;
            Column = column;
            EditingControl = editingControl;
        }
    }

    public class EditModeStartingEventArgs : EventArgs
    {
        public bool Cancel;
    }

    public class RowHeightChangeExtents
    {
        public readonly int FirstRow, LastRow;

        public RowHeightChangeExtents(int firstRow, int lastRow)
        {
            FirstRow = firstRow;
            LastRow = lastRow;
        }
    }

    public class ColumnWidthChangeExtents
    {
        public readonly int FirstColumn, LastColumn;

        public ColumnWidthChangeExtents(int firstColumn, int lastColumn)
        {
            FirstColumn = firstColumn;
            LastColumn = lastColumn;
        }
    }

    public class RowHeightChangingEventArgs : EventArgs
    {
        public readonly RowHeightChangeExtents[] RowList;
        public bool Cancel;

        public RowHeightChangingEventArgs(RowHeightChangeExtents[] rowList)
        {
            RowList = rowList;
        }
    }

    public class RowHeightChangedEventArgs : EventArgs
    {
        public readonly RowHeightChangeExtents[] RowList;

        public RowHeightChangedEventArgs(RowHeightChangeExtents[] rowList)
        {
            RowList = rowList;
        }
    }

    public class ColumnWidthChangingEventArgs : EventArgs
    {
        public readonly ColumnWidthChangeExtents[] ColumnList;
        public bool Cancel;

        public ColumnWidthChangingEventArgs(ColumnWidthChangeExtents[] columnList)
        {
            ColumnList = columnList;
        }
    }

    public class ColumnWidthChangedEventArgs : EventArgs
    {
        public readonly ColumnWidthChangeExtents[] ColumnList;

        public ColumnWidthChangedEventArgs(ColumnWidthChangeExtents[] columnList)
        {
            ColumnList = columnList;
        }
    }

    public class AutoFilteredColumnEventArgs : EventArgs
    {
        public readonly int Column;

        public AutoFilteredColumnEventArgs(int column)
        {
            Column = column;
        }
    }

    public class ZoomEventArgs : EventArgs
    {
        public readonly float NewZoomFactor;

        public ZoomEventArgs(float newZoomFactor)
        {
            NewZoomFactor = newZoomFactor;
        }
    }

    public class PrintPreviewShowingEventArgs : EventArgs
    {
        public readonly PrintPreviewDialog PreviewDialog;
        public bool Cancel;

        public PrintPreviewShowingEventArgs(PrintPreviewDialog dialog)
        {
            PreviewDialog = dialog;
        }
    }

    public enum InputMapMode { WhenFocused, WhenAncestorOfFocused }

    /// <summary>A key with its modifier keys.</summary>
    public class Keystroke
    {
        internal readonly Keys Keys;

        public Keystroke(Keys keyCode, Keys modifiers)
        {
            Keys = keyCode | modifiers;
        }

        public override bool Equals(object obj)
        {
            return obj is Keystroke && ((Keystroke)obj).Keys == Keys;
        }

        public override int GetHashCode()
        {
            return (int)Keys;
        }
    }

    /// <summary>Keys mapped to the names of actions.</summary>
    public class InputMap
    {
        private readonly Dictionary<Keystroke, object> map = new Dictionary<Keystroke, object>();

        public void Put(Keystroke key, object actionName)
        {
            map[key] = actionName;
        }

        public object Get(Keystroke key)
        {
            object name;
            return map.TryGetValue(key, out name) ? name : null;
        }
    }

    /// <summary>Action names mapped to actions.</summary>
    public class ActionMap
    {
        private readonly Dictionary<object, Action> map = new Dictionary<object, Action>();

        public void Put(object actionName, Action action)
        {
            map[actionName] = action;
        }

        public Action Get(object actionName)
        {
            Action a;
            return actionName != null && map.TryGetValue(actionName, out a) ? a : null;
        }
    }

    /// <summary>Something a key does; the sender is the SpreadView of the control.</summary>
    public abstract class Action
    {
        public abstract void PerformAction(object sender);
    }

    /// <summary>Names of the actions that the control puts in its action map.</summary>
    public static class SpreadActions
    {
        /// <summary>
        /// This stub defines only this one action name; FarPoint Spread's SpreadActions names many
        /// more, such as moving to the next row or column.
        /// </summary>
        public const string MoveToPreviousRow = "MoveToPreviousRow";
    }

    internal class MoveToPreviousRowAction : Action
    {
        public override void PerformAction(object sender)
        {
            ((SpreadView)sender).Spread.MoveActiveCell(-1, 0, false);
        }
    }

    /// <summary>The view of a control that actions work on.</summary>
    public class SpreadView
    {
        internal readonly FpSpread Spread;

        internal SpreadView(FpSpread spread)
        {
            Spread = spread;
        }

        public SheetViewCollection Sheets
        {
            get { return Spread.Sheets; }
        }

        public bool StopCellEditing()
        {
            return Spread.StopCellEditing();
        }
    }
}
