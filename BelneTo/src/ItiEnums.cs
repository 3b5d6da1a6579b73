/*
 * Declares grid snap directions, the kinds of undo/redo actions, and a serializable record that
 * pairs an action with its cell range, clipboard data and a list of integer changes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win.Spread.Model;

namespace BelneTo
{




    public enum ItiGridSnapDirection
    {
        LeftTop = 0,
        RightTop = 1,
        LeftBottom = 2,
        RightBottom = 3,
        /// <summary>
        /// NONE is 4, so the four corners take 0-3 and the four edges take 5-8.
        /// </summary>
        NONE = 4,
        Left = 5,
        Top = 6,
        Right = 7,
        Bottom = 8,
    }



    public enum ItiUnRedoAction
    {
        None = -1,
        InsertColumns = 0,
        AddColumns = 1,
        DeleteColumns = 2,
        InsertRows = 3,
        AddRows = 4,
        DeleteRows = 5,
        ChangeCells = 6,
        ChangeCellSizes = 7,
        ChangeHeaderName = 8,
    }

    [Serializable]
    internal struct ItiUnRedoInstance
    {
        public string ActionName;
        public ItiUnRedoAction Action;
        public CellRange Range;
        public DataObject ClipBoardData;
        public List<int> Changes;
    }




}
