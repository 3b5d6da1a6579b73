/*
 * Grouping, ungrouping, the view-side follow-up to undo and redo, select-by-type and selection
 * reset for the drawing view all act on two shared lists: the document's top-level object list and
 * the view's selected-object list. GroupObjects moves the selected objects, or the members of
 * their groups, out of the document list into one new group, sizes it with CalcGroupRegion and
 * selects it. UnGroupObjects puts members back at top level and selects them. Undo and Redo let
 * ItiUndoRedoAction swap in the restored document, then reconcile table-bound objects with the
 * current sheet. Most operations begin with ClearSelectObjectList, which also empties the
 * copied-object list and guide selection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using BelneTo.Objects;
using System.Windows.Forms;
using BelneTo.MainClasses;
using System.Linq;

namespace BelneTo
{
    partial class ItiObjectView : IDisposable
    {   
        #region properties and fields
        /// <summary>
        /// Ascending zoom steps. Being public, static and mutable, any change to an entry is seen
        /// by every view.
        /// </summary>
        public static int[] m_nlistZoom = { 5, 12, 25, 50, 100, 150, 200 };
        /// <summary>
        /// Ascending font sizes, one apart from 8 to 28, then widening steps up to 72.
        /// </summary>
        public static int[] m_nlistFontSize = { 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 36, 48, 72 };
        #endregion 

        /// <summary>
        /// Returns the smallest rectangle enclosing every member's region by tracking the minimum
        /// left/top and maximum right/bottom. With an empty list the extremes are never replaced,
        /// so the result has Left float.MaxValue and a width that overflows to negative infinity;
        /// callers below remove such a group right after computing it.
        /// </summary>
        internal RectangleF CalcGroupRegion(List<ItiDrawObject> listMember)
        {
            float left = float.MaxValue;
            float right = float.MinValue;
            float top = float.MaxValue;
            float bottom = float.MinValue;

            float selectedLeft, selectedRight, selectedTop, selectedBottom;

            foreach(ItiDrawObject module in listMember)
            {
                selectedLeft = module.Region.Left;
                selectedRight = module.Region.Right;
                selectedTop = module.Region.Top;
                selectedBottom = module.Region.Bottom;

                // Only line shapes may carry a negative width or height, so Right can lie left of
                // Left. Example: X 100, Width -40 gives Left 100 and Right 60; swapping yields the
                // span 60 to 100. Other shapes are used as they stand.
                if(module is ItiShape && ((ItiShape)module).m_shape == ItiKindShape.line)
                {
                    if(module.Region.Width < 0)
                    {
                        selectedLeft = module.Region.Right;
                        selectedRight = module.Region.Left;
                    }
                    if(module.Region.Height < 0)
                    {
                        selectedTop = module.Region.Bottom;
                        selectedBottom = module.Region.Top;
                    }
                }
                left = Math.Min(left, selectedLeft);
                right = Math.Max(right, selectedRight);
                top = Math.Min(top, selectedTop);
                bottom = Math.Max(bottom, selectedBottom);
            }

            // Example: members spanning 10..50 and 30..80 horizontally give left 10, right 80,
            // width 70.
            RectangleF rectf = new RectangleF(left, top, right - left, bottom - top);

            return rectf;
        }

        /// <summary>
        /// Needs at least two selected objects; otherwise nothing changes.
        /// </summary>
        internal void GroupObjects()
        {
            if (ObjectCount < 2) return;

            ItiGroup objGroup = new ItiGroup(Document);
            List<ItiDrawObject> list_selected_objects = new List<ItiDrawObject>();

            // Works on a copy so the reordering below does not change the order of the live
            // selection list.
            list_selected_objects.AddRange(_selected_objects);

            // When the object list form is open, the copy is sorted ascending by each object's
            // position in that form's list. After a swap ncur_index takes the new element's index,
            // so later comparisons in the inner loop run against whatever now sits at slot i.
            // Objects missing from that list get index -1 and sort first.
            if (ItiApp.MainFrame.form_view_objects != null && ItiApp.MainFrame.form_view_objects.ListObjectWithoutGroup != null)
            {
                List<ItiDrawObject> view_list_objects = ItiApp.MainFrame.form_view_objects.ListObjectWithoutGroup;
                for (int i = 0; i < ObjectCount; i++)
                {
                    int ncur_index = view_list_objects.IndexOf(list_selected_objects[i]);
                    for (int j = i + 1; j < ObjectCount; j++)
                    {
                        int nnext_index = view_list_objects.IndexOf(list_selected_objects[j]);
                        if (ncur_index > nnext_index)
                        {
                            ItiDrawObject temp = list_selected_objects[i];
                            list_selected_objects[i] = list_selected_objects[j];
                            list_selected_objects[j] = temp;
                            ncur_index = nnext_index;
                        }
                    }
                }
            }
            
            // A selected group member brings in all members of its parent group, and the parent
            // leaves the document and is emptied. A second selected member of the same parent then
            // finds the parent gone (IndexOf is -1) and is skipped, so no member is added twice.
            for (int i=0;i<ObjectCount;i++)
            {
                ItiDrawObject obj = list_selected_objects[i];
                if (obj.m_bIsGroupMember)
                {
                    int nobj_index = Document.m_listObjects.IndexOf((ItiDrawObject)(obj.m_itiGroupParent as ItiGroup));
                    if (nobj_index >= 0)
                    {
                        objGroup.m_listGroupObject.AddRange((obj.m_itiGroupParent as ItiGroup).m_listGroupObject);
                        Document.m_listObjects.Remove(obj.m_itiGroupParent);

                        (obj.m_itiGroupParent as ItiGroup).m_listGroupObject.Clear();
                    }
                }
                else if (obj is ItiGroup)
                {
                    objGroup.m_listGroupObject.AddRange((obj as ItiGroup).m_listGroupObject);
                    Document.m_listObjects.Remove(obj);

                    (obj as ItiGroup).m_listGroupObject.Clear();
                }
                else
                {
                    objGroup.m_listGroupObject.Add(obj);
                    Document.m_listObjects.Remove(obj);
          
                }
            }

            // Every collected member loses preview and selection and points at the new parent. The
            // group is region-locked or rate-locked if any single member is.
            bool bflagRegion = false;
            bool bflagRate = false;
            foreach (ItiDrawObject module in objGroup.m_listGroupObject)
            {
                module.SetPreview = false;
                module.SetSelection = false;

                module.m_bIsGroupMember = true;
                module.m_itiGroupParent = (ItiDrawObject)objGroup;

                if (module.SetLockRegion) bflagRegion = module.SetLockRegion;
                if (module.SetLockRate) bflagRate = module.SetLockRate;
            }

            objGroup.SetLockRegion = bflagRegion;
            objGroup.SetLockRate = bflagRate;

            // Computed only after all members are collected. The group is appended at the end of
            // the document list, not at its members' former positions.
            objGroup.Region = CalcGroupRegion(objGroup.m_listGroupObject);
            Document.m_listObjects.Add(objGroup);

            // Clears the old selection, including the members' entries, before the group becomes
            // the only selected object.
            ClearSelectObjectList(null);

            objGroup.SetSelection = true;
            objGroup.m_bDrawOutLine = true;
            _selected_objects.Add(objGroup);

            objGroup.Invalidate();
        }
         /// <summary>
         /// Ungroups every selected group and the parent of every selected group member; selected
         /// objects that are neither stay selected.
         /// </summary>
         internal void UnGroupObjects()
        {
            if (ObjectCount < 1)
                return;
            List<ItiDrawObject> listGroup = new List<ItiDrawObject>();
            List<ItiDrawObject> listNotGroup = new List<ItiDrawObject>();
            // Indexing over the live selection is only safe because nothing is removed from it
            // inside this loop; removals wait until the loop ends.
            for (int i = 0; i < ObjectCount; i++)
            {
                ItiDrawObject obj = _selected_objects[i];
                if (obj is ItiGroup)
                {
                    ItiGroup ObjGroup = obj as ItiGroup;
                    listNotGroup.Add(obj);

                    Document.m_listObjects.Remove(obj);
                    Document.m_listObjects.AddRange(ObjGroup.m_listGroupObject);
                    listGroup.AddRange(ObjGroup.m_listGroupObject);
                    ObjGroup.m_listGroupObject.Clear();
                }
                else if (obj.m_itiGroupParent != null && obj.m_bIsGroupMember)
                {
                    listNotGroup.Add(obj);
                    if (Document.m_listObjects.IndexOf(obj.m_itiGroupParent) >= 0)
                    {
                        Document.m_listObjects.Remove(obj.m_itiGroupParent);
                        ItiGroup group = obj.m_itiGroupParent as ItiGroup;
                        Document.m_listObjects.AddRange(group.m_listGroupObject);
                        listGroup.AddRange(group.m_listGroupObject);
                        group.m_listGroupObject.Clear();
                    }
                }
            }

            // Removes the groups and the individually selected members; the freed members come
            // back in through listGroup just below.
            foreach (ItiDrawObject obj in listNotGroup)
                _selected_objects.Remove(obj);

            // If nothing was ungrouped, the selection has only lost entries and the workspace is
            // not repainted.
            if (listGroup.Count < 1) return;

            _selected_objects.AddRange(listGroup);

            // Each freed member is selected and detached from its former parent; members that are
            // groups themselves also get their outline drawn.
            foreach (ItiDrawObject obj in listGroup)
            {
                if (obj is ItiGroup)
                    ((ItiGroup)obj).m_bDrawOutLine = true;
                obj.SetSelection = true;

                obj.m_bIsGroupMember = false;
                obj.m_itiGroupParent = null;
            }
            ItiApp.MainFrame.Workspace.Invalidate();
        }

        /// <summary>
        /// ItiUndoRedoAction.Redo takes the document by reference and may replace it, so every
        /// later use of Document sees the restored one. On false nothing else runs.
        /// </summary>
        public bool Redo()
        {
            bool bres = false;
            bres = ItiUndoRedoAction.Redo(ref _document);
            if (bres)
            {
                // When the restored document is not the one in the selected tab, returns true
                // without rebuilding this view's selection or reconciling objects.
                int nDocIndex = ItiApp.MainFrame._iti6document.GetIndexOfDocument(Document);
                if (ItiApp.MainFrame.tabControl.SelectedIndex != nDocIndex)
                    return bres;

                ClearSelectObjectList(null);

                // The selection is rebuilt from the SetSelection flags the restored objects carry;
                // only top-level objects are checked, not group members.
                foreach (ItiDrawObject module in Document.m_listObjects)
                {
                    if (module.SetSelection)
                        _selected_objects.Add(module);
                }
                ItiApp.MainFrame.ShowProperty();
                
                // Collects rects, table links and a label table from the top level and from one
                // level of group members. Only one label is kept: the last found wins. Collecting
                // first lets the removals below change the document list without enumerating it at
                // the same time.
                List<ItiRect> list_rect = new List<ItiRect>();
                List<ItiTableLink> list_tablelink = new List<ItiTableLink>();
                ItiLabelTable label = null;
                foreach (ItiDrawObject obj in Document.m_listObjects)
                {
                    if (obj is ItiRect)
                        list_rect.Add(obj as ItiRect);
                    if (obj is ItiTableLink)
                        list_tablelink.Add(obj as ItiTableLink);
                    if (obj is ItiLabelTable)
                        label = obj as ItiLabelTable;
                    if (obj is ItiGroup)
                    {
                        foreach (ItiDrawObject module in (obj as ItiGroup).m_listGroupObject)
                        {
                            if (module is ItiRect)
                                list_rect.Add(module as ItiRect);
                            if (module is ItiTableLink)
                                list_tablelink.Add(module as ItiTableLink);
                            if (module is ItiLabelTable)
                                label = module as ItiLabelTable;
                        }
                    }
                }
                if (list_rect.Count > 0)
                {
                    foreach (ItiRect rect in list_rect)
                    {
                        // A rect tied to a table field (index above -1) follows the active row
                        // only when a sheet exists; every rect is refreshed either way.
                        if (Document.m_itiTable.m_sheet != null && rect.TableFieldIndex > -1)
                            rect.TableRowIndex = ItiApp.MainFrame.nActiveRowIdx;
                        rect.Refresh();
                    }
                }
                if (list_tablelink.Count > 0)
                {
                    foreach (ItiTableLink link in list_tablelink)
                    {
                        // A link is dropped when there is no sheet or it has more selected entries
                        // than ColumnCount - 1. Example: with 5 columns, 5 entries give 5 > 4 and
                        // the link is removed; 4 entries keep it and move it to the active row.
                        if (Document.m_itiTable.m_sheet == null || link.m_listSelectOrder.Count > Document.m_itiTable.m_sheet.ColumnCount - 1)
                        {
                            // Inside a group the link leaves the group and the group's bounds are
                            // recomputed from the remaining members, with m_bChildResize raised
                            // only for that assignment.
                            if (link.m_bIsGroupMember && link.m_itiGroupParent != null)
                            {
                                ItiGroup group = link.m_itiGroupParent as ItiGroup;
                                group.m_listGroupObject.Remove(link);
                                group.m_bChildResize = true;
                                group.SetSelection = false;
                                group.Region = ItiApp.MainFrame.View.CalcGroupRegion(group.m_listGroupObject);
                                group.m_bChildResize = false;
                                // A group left empty is removed; one left with a single member is
                                // dissolved and that member returns to the top level, ungrouped.
                                // Groups with two or more members stay.
                                if (group.m_listGroupObject.Count == 0)
                                {
                                    Document.m_listObjects.Remove(group);
                                    _selected_objects.Remove(group);
                                }
                                else if (group.m_listGroupObject.Count == 1)
                                {
                                    Document.m_listObjects.Remove(group);
                                    _selected_objects.Remove(group);
                                    Document.m_listObjects.Add(group.m_listGroupObject[0]);
                                    group.m_listGroupObject[0].m_itiGroupParent = null;
                                    group.m_listGroupObject[0].m_bIsGroupMember = false;
                                    group.m_listGroupObject.Clear();
                                }
                            }
                            else
                            {
                                // A top-level link is removed from both the document and the
                                // selection.
                                Document.m_listObjects.Remove(link);
                                _selected_objects.Remove(link);
                            }                            
                        }
                        else
                            link.BeginRow = ItiApp.MainFrame.nActiveRowIdx;
                    }
                }
                if (label != null)
                {
                    // Without a sheet the label is removed, with the same group handling as for
                    // links; with a sheet it is reassigned to its cell.
                    if (Document.m_itiTable.m_sheet == null)
                    {
                        if (label.m_bIsGroupMember && label.m_itiGroupParent != null)
                        {
                            ItiGroup group = label.m_itiGroupParent as ItiGroup;
                            group.m_listGroupObject.Remove(label);
                            group.m_bChildResize = true;
                            group.SetSelection = false;
                            group.Region = ItiApp.MainFrame.View.CalcGroupRegion(group.m_listGroupObject);
                            group.m_bChildResize = false;
                            if (group.m_listGroupObject.Count == 0)
                            {
                                Document.m_listObjects.Remove(group);
                                _selected_objects.Remove(group);
                            }
                            else if (group.m_listGroupObject.Count == 1)
                            {
                                Document.m_listObjects.Remove(group);
                                _selected_objects.Remove(group);
                                Document.m_listObjects.Add(group.m_listGroupObject[0]);
                                group.m_listGroupObject[0].m_itiGroupParent = null;
                                group.m_listGroupObject[0].m_bIsGroupMember = false;
                                group.m_listGroupObject.Clear();
                            }
                        }
                        else
                        {
                            Document.m_listObjects.Remove(label);
                            _selected_objects.Remove(label);
                        }                        
                    }
                    else
                        label.AssignCellLabel();
                }

                // The restore counts as a change to the document.
                ItiApp.MainFrame._iti6document.IsModified = true;
                
                // NotRefreshProperty is raised only around RefreshObjects and must be reset
                // afterwards; the property panel was already shown from the rebuilt selection
                // above.
                ItiApp.MainFrame.NotRefreshProperty = true;
                ItiApp.MainFrame.RefreshObjects(false);
                ItiApp.MainFrame.NotRefreshProperty = false;
                ItiApp.MainFrame.UpdateToolStrip();
            }
            return bres;
        }
        
        /// <summary>
        /// Mirrors Redo with ItiUndoRedoAction.Undo, except that the selection is not rebuilt from
        /// SetSelection flags and the property panel is not shown, so it stays empty after the
        /// clear.
        /// </summary>
        public bool Undo()
        {
            bool bres = false;
            bres = ItiUndoRedoAction.Undo(ref _document);            
            if (bres)
            {
                int nDocIndex = ItiApp.MainFrame._iti6document.GetIndexOfDocument(Document);
                if (ItiApp.MainFrame.tabControl.SelectedIndex != nDocIndex)
                    return bres;
                                
                ClearSelectObjectList(null);
                
                // Same collection as in Redo: rects, links and the last label found, one group
                // level deep, gathered before any removal.
                List<ItiRect> list_rect = new List<ItiRect>();
                List<ItiTableLink> list_tablelink = new List<ItiTableLink>();
                ItiLabelTable label = null;
                foreach (ItiDrawObject obj in Document.m_listObjects)
                {
                    if (obj is ItiRect)
                        list_rect.Add(obj as ItiRect);
                    if (obj is ItiTableLink)
                        list_tablelink.Add(obj as ItiTableLink);
                    if (obj is ItiLabelTable)
                        label = obj as ItiLabelTable;
                    if (obj is ItiGroup)
                    {
                        foreach (ItiDrawObject module in (obj as ItiGroup).m_listGroupObject)
                        {
                            if (module is ItiRect)
                                list_rect.Add(module as ItiRect);
                            if (module is ItiTableLink)
                                list_tablelink.Add(module as ItiTableLink);
                            if (module is ItiLabelTable)
                                label = module as ItiLabelTable;
                        }
                    }
                }
                if (list_rect.Count > 0)
                {
                    foreach (ItiRect rect in list_rect)
                    {
                        if (Document.m_itiTable.m_sheet != null && rect.TableFieldIndex > -1)
                            rect.TableRowIndex = ItiApp.MainFrame.nActiveRowIdx;
                        rect.Refresh();
                    }
                }
                if (list_tablelink.Count > 0)
                {
                    foreach (ItiTableLink link in list_tablelink)
                    {
                        // Same rule as in Redo: with no sheet, or more entries than ColumnCount -
                        // 1, the link is removed; otherwise it moves to the active row.
                        if (Document.m_itiTable.m_sheet == null || link.m_listSelectOrder.Count > Document.m_itiTable.m_sheet.ColumnCount - 1)
                        {
                            if (link.m_bIsGroupMember && link.m_itiGroupParent != null)
                            {
                                ItiGroup group = link.m_itiGroupParent as ItiGroup;
                                group.m_listGroupObject.Remove(link);
                                group.m_bChildResize = true;
                                group.SetSelection = false;
                                group.Region = ItiApp.MainFrame.View.CalcGroupRegion(group.m_listGroupObject);
                                group.m_bChildResize = false;
                                // Empty groups are removed and single-member groups dissolved,
                                // leaving their member at the top level.
                                if (group.m_listGroupObject.Count == 0)
                                {
                                    Document.m_listObjects.Remove(group);
                                    _selected_objects.Remove(group);
                                }
                                else if (group.m_listGroupObject.Count == 1)
                                {
                                    Document.m_listObjects.Remove(group);
                                    _selected_objects.Remove(group);
                                    Document.m_listObjects.Add(group.m_listGroupObject[0]);
                                    group.m_listGroupObject[0].m_itiGroupParent = null;
                                    group.m_listGroupObject[0].m_bIsGroupMember = false;
                                    group.m_listGroupObject.Clear();
                                }
                            }
                            else
                            {
                                Document.m_listObjects.Remove(link);
                                _selected_objects.Remove(link);
                            }
                            
                        }
                        else
                            link.BeginRow = ItiApp.MainFrame.nActiveRowIdx;
                    }
                }
                if (label != null)
                {
                    // The label is removed without a sheet and reassigned to its cell with one.
                    if (Document.m_itiTable.m_sheet == null)
                    {
                        if (label.m_bIsGroupMember && label.m_itiGroupParent != null)
                        {
                            ItiGroup group = label.m_itiGroupParent as ItiGroup;
                            group.m_listGroupObject.Remove(label);
                            group.m_bChildResize = true;
                            group.SetSelection = false;
                            group.Region = ItiApp.MainFrame.View.CalcGroupRegion(group.m_listGroupObject);
                            group.m_bChildResize = false;
                            if (group.m_listGroupObject.Count == 0)
                            {
                                Document.m_listObjects.Remove(group);
                                _selected_objects.Remove(group);
                            } 
                            else if (group.m_listGroupObject.Count == 1)
                            {
                                Document.m_listObjects.Remove(group);
                                _selected_objects.Remove(group);
                                Document.m_listObjects.Add(group.m_listGroupObject[0]);
                                group.m_listGroupObject[0].m_itiGroupParent = null;
                                group.m_listGroupObject[0].m_bIsGroupMember = false;
                                group.m_listGroupObject.Clear();
                            }
                        }
                        else
                        {
                            Document.m_listObjects.Remove(label);
                            _selected_objects.Remove(label);
                        }                        
                    }
                    else
                        label.AssignCellLabel();
                }

                ItiApp.MainFrame._iti6document.IsModified = true;

                // RefreshObjects runs with property refresh suppressed, then the flag is reset
                // before the toolbar update.
                ItiApp.MainFrame.NotRefreshProperty = true;
                ItiApp.MainFrame.RefreshObjects(false);
                ItiApp.MainFrame.NotRefreshProperty = false;
                ItiApp.MainFrame.UpdateToolStrip();
            }
            return bres;
        }

        /// <summary>
        /// Replaces the selection with every object matching the condition, one group level deep:
        /// group members are selected one by one and the groups themselves never are. An option
        /// with no case below leaves the selection empty and skips the repaint, but still updates
        /// the property panel and toolbar.
        /// </summary>
        internal void SelectAll(ItiEnumCreateOption enumSelectCondition)
        {
            List<ItiDrawObject> listold = new List<ItiDrawObject>();            
            foreach (var obj in _selected_objects)
            {
                listold.Add(obj);
                obj.SetSelection = false;
            }

            // Clearing first also empties the copied-object list and the guide selection.
            ClearSelectObjectList(null);
            
            switch (enumSelectCondition)
            {                
                // Selects every top-level non-group object and every group member. Rects at either
                // level get their text-input status set. A top-level group is never added itself.
                case ItiEnumCreateOption.select:
                    foreach (ItiDrawObject obj in Document.m_listObjects)
                    {
                        if (obj is ItiRect)
                            (obj as ItiRect).m_bInputTextStatus = true;

                        if (obj is ItiGroup)
                        {
                            foreach (ItiDrawObject module1 in (obj as ItiGroup).m_listGroupObject)
                            {
                                _selected_objects.Add(module1);
                                module1.SetSelection = true;

                                if (module1 is ItiRect)
                                    (module1 as ItiRect).m_bInputTextStatus = true;
                            }
                        }
                        else
                        {
                            _selected_objects.Add(obj);
                            obj.SetSelection = true;
                        }
                    }

                    ItiApp.MainFrame.Workspace.Invalidate();
                    break;
                // Only rects are selected, and each gets its text-input status set.
                case ItiEnumCreateOption.createText:
                    foreach (ItiDrawObject obj in Document.m_listObjects)
                    {
                        if (obj is ItiRect)
                        {                            
                            _selected_objects.Add(obj);
                            obj.SetSelection = true;

                            (obj as ItiRect).m_bInputTextStatus = true;
                        }
                        else if (obj is ItiGroup)
                        {
                            foreach (ItiDrawObject module in (obj as ItiGroup).m_listGroupObject)
                            {
                                if (module is ItiRect)
                                {                                    
                                    _selected_objects.Add(module);
                                    module.SetSelection = true;

                                    (module as ItiRect).m_bInputTextStatus = true;
                                }
                            }
                        }
                    }

                    ItiApp.MainFrame.Workspace.Invalidate();
                    break;
                // Only shapes are selected; other objects stay unselected even when they sit in
                // the same group as a shape.
                case ItiEnumCreateOption.createShap:
                    foreach (ItiDrawObject obj in Document.m_listObjects)
                    {
                        if (obj is ItiShape)
                        {
                            _selected_objects.Add(obj);
                            obj.SetSelection = true;
                        }
                        else if (obj is ItiGroup)
                        {
                            foreach (ItiDrawObject module in (obj as ItiGroup).m_listGroupObject)
                            {
                                if (module is ItiShape)
                                {
                                    _selected_objects.Add(module);
                                    module.SetSelection = true;
                                }
                            }
                        }
                    }

                    ItiApp.MainFrame.Workspace.Invalidate();
                    break;
                // Only images are selected, from the top level and from within groups.
                case ItiEnumCreateOption.createImage:
                    foreach (ItiDrawObject obj in Document.m_listObjects)
                    {
                        if (obj is ItiImage)
                        {
                            _selected_objects.Add(obj);
                            obj.SetSelection = true;
                        }
                        else if (obj is ItiGroup)
                        {
                            foreach (ItiDrawObject module in (obj as ItiGroup).m_listGroupObject)
                            {
                                if (module is ItiImage)
                                {
                                    _selected_objects.Add(module);
                                    module.SetSelection = true;
                                }
                            }
                        }
                    }

                    ItiApp.MainFrame.Workspace.Invalidate();
                    break;
                // Only check objects are selected, from the top level and from within groups.
                case ItiEnumCreateOption.createChecker:
                    foreach (ItiDrawObject obj in Document.m_listObjects)
                    {
                        if (obj is ItiCheck)
                        {
                            _selected_objects.Add(obj);
                            obj.SetSelection = true;
                        }
                        else if (obj is ItiGroup)
                        {
                            foreach (ItiDrawObject module in (obj as ItiGroup).m_listGroupObject)
                            {
                                if (module is ItiCheck)
                                {
                                    _selected_objects.Add(module);
                                    module.SetSelection = true;
                                }
                            }
                        }
                    }

                    ItiApp.MainFrame.Workspace.Invalidate();
                    break;
                // The QR code and barcode selections share this branch; the option picks the type.
                case ItiEnumCreateOption.createQrcode:
                case ItiEnumCreateOption.createBarcode:
                    foreach (ItiDrawObject obj in Document.m_listObjects)
                    {
                        // The same test is applied to group members below, so both options search
                        // one group level deep.
                        if (enumSelectCondition == ItiEnumCreateOption.createQrcode ? obj is ItiQRCode : obj is ItiBarCode)
                        {
                            _selected_objects.Add(obj);
                            obj.SetSelection = true;
                        }
                        else if (obj is ItiGroup)
                        {
                            foreach (ItiDrawObject module in (obj as ItiGroup).m_listGroupObject)
                            {
                                if (enumSelectCondition == ItiEnumCreateOption.createQrcode ? module is ItiQRCode : module is ItiBarCode)
                                {
                                    _selected_objects.Add(module);
                                    module.SetSelection = true;
                                }
                            }
                        }
                    }

                    ItiApp.MainFrame.Workspace.Invalidate();
                    break;
            }
            listold.Clear();
            listold = null;

            // Runs for every option, so the panel and toolbar always reflect the new selection.
            ItiApp.MainFrame.ShowProperty();
            ItiApp.MainFrame.UpdateToolStrip();
        }

        #region Selection

        /// <summary>
        /// Resets all selection state of the view: object flags, the first selected label table,
        /// the text editor, copied objects, selected guides and guide indices. Pass false for
        /// isUpdateToolStrip to let a caller update the toolbar itself afterwards.
        /// </summary>
        public void ClearSelectObjectList(object sender, bool isUpdateToolStrip = true)
        {          
            foreach (ItiDrawObject obj in _selected_objects)            
                obj.SetSelection = false;

            // Only the first label table found in the SELECTED state is reset, and only at top
            // level; the loop stops after it.
            foreach (ItiDrawObject obj in Document.m_listObjects)
            {
                if (obj is ItiLabelTable && (obj as ItiLabelTable).SelState == ItiLabelTable.ItiLabelSel.SELECTED)
                {
                    (obj as ItiLabelTable).SelState = ItiLabelTable.ItiLabelSel.NONE;
                    break;
                }
            }
            
            MainFrame MainFrm = ItiApp.MainFrame;
            MainFrm.TextEditor.State = EDITOR_STATE.HIDE;

            // Every caller of this method also loses the copied-object list, including grouping,
            // undo, redo and select-all.
            m_listCopiedObj.Clear();

            _selected_objects.Clear();

            m_listSelectedHGuide.Clear();
            m_listSelectedVGuide.Clear();

            // -1 marks that no horizontal or vertical guide is selected.
            nIdxHGuide = -1;
            nIdxVGuide = -1;

            if (isUpdateToolStrip)
            {
                ItiApp.MainFrame.UpdateToolStrip();
            }
        }

        /// <summary>
        /// Counts selected objects, not document objects; grouping and ungrouping use it as the
        /// bound over the selection.
        /// </summary>
        public int ObjectCount { get { return _selected_objects.Count; } }

        public bool IsSelectedObject
        {
            get
            {
                return _selected_objects.Count > 0;
            }
        }

        /// <summary>
        /// Returns the first selected object, or null when the list is missing or empty.
        /// </summary>
        public ItiDrawObject SelctedObject
        {
            get
            {
                if (_selected_objects == null || ObjectCount < 1) return null;

                return _selected_objects[0];
            }
        }

        /// <summary>
        /// Returns the live selection list, not a copy: adding or removing through it changes the
        /// view's selection directly.
        /// </summary>
        public List<ItiDrawObject> SelctedObjectAll { get => _selected_objects; }

        public void select_object(ItiDrawObject itiobj, bool is_add)
        {
        }

        public void select_object(int nobject_index, bool is_add)
        {
        }

        public void select_objects(List<ItiDrawObject> list_objects, bool is_add)
        {
        }

        #endregion
    }
}
