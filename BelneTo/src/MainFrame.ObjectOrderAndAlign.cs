/*
 * Menu handlers on the main form that edit the current document's drawing objects. They delete
 * objects lying wholly outside the background image, step or jump the selected object through the
 * object order, and align or equalize the selected objects. Each edit records an undo snapshot
 * with ItiUndoRedoAction.Add before changing anything. Afterwards it marks the document modified,
 * updates the toolbar, invalidates Workspace and refreshes the property panel. A group member is
 * reordered inside its parent's m_listGroupObject, while a top-level object, or a group moved as a
 * whole, is reordered in Document.m_listObjects.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using BelneTo.Properties;
using BelneTo.PropSheet;
using BelneTo.Objects;
using System.Security.Cryptography;
using BelneTo.MainClasses;

using System.IO.Compression;
using QRCoder;

using FarPoint.Win.Spread;
using System.Xml.Serialization;
using BelneTo.PropSheet.Commons;
namespace BelneTo
{
    internal partial class MainFrame : System.Windows.Forms.Form, IMessageFilter
    {
        #region event


        // 背景画像外のオブジェクトを削除
        private void menuObjectDeleteOutdoor_Click(object sender, EventArgs e)
        {
            // Nothing can be measured against without a background image, so the handler exits
            // before any undo snapshot is taken.
            if (Document == null || Document.BackgroundImage == null)
                return;
            // The snapshot is added before the empty-list check and the confirmation prompt, so it
            // is recorded even when nothing is then deleted.
            BelneTo.MainClasses.ItiUndoRedoAction.Add(Document, 0, int.MaxValue);

            if (Document.m_listObjects.Count < 1)
                return;

            if (MessageBox.Show(Resources.ConfirmDeleteOutObject,
                Application.ProductName, MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;

            // Builds the background size in the same units as object regions, starting at the
            // origin.
            Size size = new Size();
             
         
            // Image pixels are turned into inches by the image resolution, then into screen
            // pixels. For example, 1200 px at 300 dpi is 4 in, which becomes 384 at a 96 dpi
            // screen.
            if (!ItiDocument.DisplaySystemPixelUnit)
            {
                float inch_width = (float)Document.BackgroundImage.Width / Document.BackgroundImage.HorizontalResolution;
                size.Width = Convert.ToInt32(inch_width * ItiApp.ScreenResolution.X);
                float inch_height = (float)Document.BackgroundImage.Height / Document.BackgroundImage.VerticalResolution;
                size.Height = Convert.ToInt32(inch_height * ItiApp.ScreenResolution.Y);
            }
            else
            {
                size = Document.BackgroundImage.Size;
            }
       
            RectangleF rect = new RectangleF(new Point(), size);
            List<ItiDrawObject> objects = new List<ItiDrawObject>();
            // Doomed objects are collected first and removed in a second loop, because removing
            // from m_listObjects while enumerating it would throw.
            foreach (ItiDrawObject iti_object in Document.m_listObjects)
            {
                // Only objects with no overlap are taken; a partly covered object stays. With
                // RectangleF.IntersectsWith, a region that merely touches the image edge counts as
                // outside.
                if (!rect.IntersectsWith(iti_object.Region))
                {
                    objects.Add(iti_object);
                }
            }
            foreach (ItiDrawObject iti_object in objects)
            {
                Document.m_listObjects.Remove(iti_object);
                if (iti_object is ItiRect)
                {
                    // For a deleted ItiRect, its formula cell in the sheet is emptied and its
                    // value set to "0". The sheet is chosen by command-line mode, the row is Index
                    // - 1, and the column depends on IsInLabelTable.
                    SheetView tmpSheet = (!ItiApp.IsProcessCommandLine) ? ItiApp.MainFrame.SheetForFormula : ItiApp.fpSheetForFormula;
                    try
                    {
                        tmpSheet.SetFormula(iti_object.Index - 1, ((ItiRect)iti_object).IsInLabelTable ? 499 : 500, "");
                        tmpSheet.SetValue(iti_object.Index - 1, ((ItiRect)iti_object).IsInLabelTable ? 499 : 500, "0");
                    }
                    catch (Exception ex)
                    {
                        // A sheet failure is only logged, so the remaining deletions still go
                        // ahead.
                        ItiApp.WriteBJYLogFile(ex.ToString());
                    }
                }
            }
            // Deleted objects are also dropped from the selection; for a group, its member objects
            // are removed from the selection rather than the group itself.
            foreach (ItiDrawObject iti_object in objects)
            {
                if (iti_object is ItiGroup)
                {
                    foreach (ItiDrawObject obj in ((ItiGroup)iti_object).m_listGroupObject)
                    {
                        View.SelctedObjectAll.Remove(obj);
                    }
                }
                else
                {
                    View.SelctedObjectAll.Remove(iti_object);
                }
            }
            objects.Clear();
            objects = null;

            // When no selection is left, the property panel is cleared instead of showing a
            // deleted object.
            if (View.ObjectCount == 0)
            {
                this.ClearProperty();
            }

            ItiApp.MainFrame._iti6document.IsModified = true;
            UpdateToolStrip();
            Workspace.Invalidate();
        }




        #region objectmenu



        
        /// <summary>
        /// Moves View.SelctedObject forward by skip_count places and returns how far it moved. A
        /// group member moves inside its group, unless grpStatu is true, in which case the whole
        /// parent group moves in the document list. With refresh false, the undo snapshot and all
        /// redraws are skipped, so a caller can make several moves as one edit. A selected object
        /// is required, since current_object is used without a null check.
        /// </summary>
        public int Object_Order_Front(bool grpStatu = false,int skip_count = 1,bool refresh = true )
        {
            ItiDrawObject current_object = View.SelctedObject;
            if (refresh)
            {
                ItiUndoRedoAction.Add(Document, 0, int.MaxValue);
            }
            int obj_order_change = 0;
            if (current_object.m_bIsGroupMember && current_object.m_itiGroupParent != null && !grpStatu)
            {
                ItiGroup Parent = (ItiGroup)current_object.m_itiGroupParent;
                // The target index is clamped to the group's list. For example, index 2 with
                // skip_count 3 in a group of 4 gives min(5, 3) = 3.
                int dep_idx = Math.Max(0, Math.Min(Parent.m_listGroupObject.IndexOf(current_object) + skip_count, Parent.m_listGroupObject.Count - 1));
                
                Parent.m_listGroupObject.Remove(current_object);
                Parent.m_listGroupObject.Insert(dep_idx, current_object);
                // Inside a group, the count returned is skip_count as given, not the clamped
                // distance actually moved.
                obj_order_change = skip_count;
            }
            else if (current_object.m_bIsGroupMember && current_object.m_itiGroupParent != null && grpStatu != false)
            {
                ItiGroup Parent = (ItiGroup)current_object.m_itiGroupParent;
                // Counts the objects the group passes over, walking from the target index back
                // down to just above its current place. A passed group adds its member count, and
                // any other object adds 1.
                int begin_idx = Document.m_listObjects.IndexOf(Parent);      
                int dep_idx = Math.Max(0, Math.Min(Document.m_listObjects.IndexOf(Parent) + skip_count, Document.m_listObjects.Count - 1));
                // For example, with [A, P, B, G(3 members)], P at 1 and skip_count 2, dep_idx is
                // 3. G adds 3 and B adds 1, so 4 is returned.
                for (int i = dep_idx; i > begin_idx; i--)
                {
                    ItiDrawObject iti_object = Document.m_listObjects[i];
                    if (iti_object is ItiGroup)
                    {
                        obj_order_change += ((ItiGroup)iti_object).m_listGroupObject.Count;
                    }
                    else
                    {
                        obj_order_change += 1;
                    }
                }
                // After the removal, later items shift left by one, so inserting at dep_idx places
                // Parent just after the object that was at dep_idx. [A, P, B, G] becomes [A, B, G,
                // P].
                Document.m_listObjects.Remove(Parent);
                Document.m_listObjects.Insert(dep_idx, Parent);
            }
            else
            {
                // Same counting and move as the group case, applied to a top-level object or to
                // any object when it has no group parent.
                int begin_idx = Document.m_listObjects.IndexOf(current_object);        
                int dep_idx = Math.Max(0, Math.Min(Document.m_listObjects.IndexOf(current_object) + skip_count, Document.m_listObjects.Count - 1));
                for (int i = dep_idx; i > begin_idx; i--)
                {
                    ItiDrawObject iti_object = Document.m_listObjects[i];
                    if (iti_object is ItiGroup)
                    {
                        obj_order_change += ((ItiGroup)iti_object).m_listGroupObject.Count;
                    }
                    else
                    {
                        obj_order_change += 1;
                    }
                }
                Document.m_listObjects.Remove(current_object);
                Document.m_listObjects.Insert(dep_idx, current_object);
            }
            // Only a refreshing call marks the document modified and redraws, matching the
            // snapshot taken at the start.
            if (refresh)
            {
                ItiApp.MainFrame._iti6document.IsModified = true;
                UpdateToolStrip();
                Workspace.Invalidate();
                ShowProperty();
            }
            return obj_order_change;
        }
        /// <summary>
        /// Mirror of Object_Order_Front: moves toward index 0 by skip_count, clamped at 0, with the
        /// same grpStatu, refresh and return rules.
        /// </summary>
        public int Object_Order_Back(bool grpStatu = false,int skip_count = 1, bool refresh = true)
        {
            ItiDrawObject current_object = View.SelctedObject;
            if (refresh)
            {
                ItiUndoRedoAction.Add(Document, 0, int.MaxValue);
            }
            int obj_order_change = 0;
            if (current_object.m_bIsGroupMember && current_object.m_itiGroupParent != null && !grpStatu)
            {
                ItiGroup Parent = (ItiGroup)current_object.m_itiGroupParent;
                int dep_idx = Math.Max(0, Math.Min(Parent.m_listGroupObject.IndexOf(current_object) - skip_count, Parent.m_listGroupObject.Count - 1));
                
                Parent.m_listGroupObject.Remove(current_object);
                Parent.m_listGroupObject.Insert(dep_idx, current_object);
                obj_order_change = skip_count;
            }
            else if (current_object.m_bIsGroupMember && current_object.m_itiGroupParent != null && grpStatu != false)
            {
                ItiGroup Parent = (ItiGroup)current_object.m_itiGroupParent;
                int begin_idx = Document.m_listObjects.IndexOf(Parent);
                // Counts the objects between the target and the current place, from dec_idx up to
                // begin_idx - 1. For example, with [G(2 members), B, P], P at 2 and skip_count 2,
                // dec_idx is 0, giving 2 + 1 = 3.
                int dec_idx = Math.Max(0, Math.Min(Document.m_listObjects.IndexOf(Parent) - skip_count, Document.m_listObjects.Count - 1));
                for (int i = dec_idx; i < begin_idx; i++)
                {
                    ItiDrawObject iti_object = Document.m_listObjects[i];
                    if (iti_object is ItiGroup)
                    {
                        obj_order_change += ((ItiGroup)iti_object).m_listGroupObject.Count;
                    }
                    else
                    {
                        obj_order_change += 1;
                    }
                }
                // dec_idx lies before the removed position, so the removal does not shift it, and
                // Parent lands exactly at dec_idx.
                Document.m_listObjects.Remove(Parent);
                Document.m_listObjects.Insert(dec_idx, Parent);
            }
            else
            {
                int begin_idx = Document.m_listObjects.IndexOf(current_object);
                int dec_idx = Math.Max(0, Math.Min(Document.m_listObjects.IndexOf(current_object) - skip_count, Document.m_listObjects.Count - 1));
                for (int i = dec_idx; i < begin_idx; i++)
                {
                    ItiDrawObject iti_object = Document.m_listObjects[i];
                    if (iti_object is ItiGroup)
                    {
                        obj_order_change += ((ItiGroup)iti_object).m_listGroupObject.Count;
                    }
                    else
                    {
                        obj_order_change += 1;
                    }
                }
                Document.m_listObjects.Remove(current_object);
                Document.m_listObjects.Insert(dec_idx, current_object);
            }
            if (refresh)
            {
                ItiApp.MainFrame._iti6document.IsModified = true;
                UpdateToolStrip();
                Workspace.Invalidate();
                ShowProperty();
            }
            return obj_order_change;
        }



        /// <summary>
        /// Needs at least two selected objects. Every unlocked one gets the reference region's left
        /// edge, while its top and size are kept.
        /// </summary>
        private void menuObjectAlignLeft_Click(object sender, EventArgs e)
        {
            if (View.ObjectCount < 2)
                return;


            BelneTo.MainClasses.ItiUndoRedoAction.Add(Document, 0, int.MaxValue);

            RectangleF standRegion = ItiDrawObject.GetStandRegion(View.SelctedObjectAll);
            foreach (ItiDrawObject iti_object in View.SelctedObjectAll)
            {
                if (iti_object.SetLockRegion)
                    continue;

                iti_object.Region = new RectangleF(new PointF(standRegion.Left, iti_object.Region.Top), iti_object.Region.Size);

                // After a member moves, its parent group's region is recalculated from all its
                // members, with m_bChildResize held true only during that assignment.
                if (iti_object.m_itiGroupParent != null && iti_object.m_bIsGroupMember)
                {
                    ItiGroup group = (ItiGroup)iti_object.m_itiGroupParent;
                    group.m_bChildResize = true;
                    group.Region = View.CalcGroupRegion(group.m_listGroupObject);
                    group.m_bChildResize = false;
                }
            }

            ItiApp.MainFrame._iti6document.IsModified = true;
            UpdateToolStrip();
            Workspace.Invalidate();
            RefreshProperty();
            Workspace.Focus();
        }


        /// <summary>
        /// Despite the menu name, this aligns vertical centres. Top is set so the object's midpoint
        /// equals the reference midpoint, and Left is unchanged. For example, reference top 100
        /// with height 50 gives a midpoint of 125, so an object 20 high gets a top of 115.
        /// </summary>
        private void menuObjectAlignCenter_Click(object sender, EventArgs e)
        {
            if (View.ObjectCount < 2)
                return;

            BelneTo.MainClasses.ItiUndoRedoAction.Add(Document, 0, int.MaxValue);

            RectangleF standRegion = ItiDrawObject.GetStandRegion(View.SelctedObjectAll);
            foreach (ItiDrawObject iti_object in View.SelctedObjectAll)
            {
                if (iti_object.SetLockRegion)
                    continue;

                iti_object.Region = new RectangleF(new PointF(iti_object.Region.Left, standRegion.Top + standRegion.Height / 2 - iti_object.Region.Height / 2),
                                                    iti_object.Region.Size);

                if (iti_object.m_itiGroupParent != null && iti_object.m_bIsGroupMember)
                {
                    ItiGroup group = (ItiGroup)iti_object.m_itiGroupParent;
                    group.m_bChildResize = true;
                    group.Region = View.CalcGroupRegion(group.m_listGroupObject);
                    group.m_bChildResize = false;
                }
            }

            ItiApp.MainFrame._iti6document.IsModified = true;
            UpdateToolStrip();
            Workspace.Invalidate();
            RefreshProperty();
            Workspace.Focus();
        }
       




        /// <summary>
        /// Copies the reference height from GetStandSize to every unlocked selected object and
        /// keeps each width. The parent group's region is updated as in the align handlers.
        /// </summary>
        private void menuObjectAlignEqualizeHeight_Click(object sender, EventArgs e)
        {
            if (View.ObjectCount < 2)
                return;

            BelneTo.MainClasses.ItiUndoRedoAction.Add(Document, 0, int.MaxValue);

            SizeF standSize = ItiDrawObject.GetStandSize(View.SelctedObjectAll);
            foreach (ItiDrawObject iti_object in View.SelctedObjectAll)
            {
                if (iti_object.SetLockRegion)
                    continue;

                iti_object.Size = new SizeF(iti_object.Size.Width, standSize.Height);

                if (iti_object.m_itiGroupParent != null && iti_object.m_bIsGroupMember)
                {
                    ItiGroup group = (ItiGroup)iti_object.m_itiGroupParent;
                    group.m_bChildResize = true;
                    group.Region = View.CalcGroupRegion(group.m_listGroupObject);
                    group.m_bChildResize = false;
                }
            }

            ItiApp.MainFrame._iti6document.IsModified = true;
            UpdateToolStrip();
            Workspace.Invalidate();
            RefreshProperty();
            Workspace.Focus();
        }

        /// <summary>
        /// Copies the reference width to every unlocked selected object and keeps each height.
        /// </summary>
        private void menuObjectAlignEqualizeWidth_Click(object sender, EventArgs e)
        {
            if (View.ObjectCount < 2)
                return;

            BelneTo.MainClasses.ItiUndoRedoAction.Add(Document, 0, int.MaxValue);

            SizeF standSize = ItiDrawObject.GetStandSize(View.SelctedObjectAll);
            foreach (ItiDrawObject iti_object in View.SelctedObjectAll)
            {
                if (iti_object.SetLockRegion)
                    continue;

                iti_object.Size = new SizeF(standSize.Width, iti_object.Size.Height);

                if (iti_object.m_itiGroupParent != null && iti_object.m_bIsGroupMember)
                {
                    ItiGroup group = (ItiGroup)iti_object.m_itiGroupParent;
                    group.m_bChildResize = true;
                    group.Region = View.CalcGroupRegion(group.m_listGroupObject);
                    group.m_bChildResize = false;
                }
            }

            ItiApp.MainFrame._iti6document.IsModified = true;
            UpdateToolStrip();
            Workspace.Invalidate();
            RefreshProperty();
            Workspace.Focus();
        }

        /// <summary>
        /// Gives every unlocked selected object the reference size, in both width and height.
        /// </summary>
        private void menuObjectAlignEqualizeSize_Click(object sender, EventArgs e)
        {
            if (View.ObjectCount < 2)
                return;

            BelneTo.MainClasses.ItiUndoRedoAction.Add(Document, 0, int.MaxValue);

            SizeF standSize = ItiDrawObject.GetStandSize(View.SelctedObjectAll);
            foreach (ItiDrawObject iti_object in View.SelctedObjectAll)
            {
                if (iti_object.SetLockRegion)
                    continue;

                // Non-line shapes and rotatable objects are resized through Size. All others get a
                // new Region that keeps their current location.
                if ((iti_object is ItiShape && ((ItiShape)iti_object).m_shape != ItiKindShape.line) || iti_object.CanRotate)
                    iti_object.Size = standSize;
                else
                    iti_object.Region = new RectangleF(iti_object.Region.Location, standSize);

                if (iti_object.m_itiGroupParent != null && iti_object.m_bIsGroupMember)
                {
                    ItiGroup group = (ItiGroup)iti_object.m_itiGroupParent;
                    group.m_bChildResize = true;
                    group.Region = View.CalcGroupRegion(group.m_listGroupObject);
                    group.m_bChildResize = false;
                }
            }

            ItiApp.MainFrame._iti6document.IsModified = true;
            UpdateToolStrip();
            Workspace.Invalidate();
            RefreshProperty();
            Workspace.Focus();
        }

        /// <summary>
        /// Only acts when exactly one object is selected. It moves that object to the end of its
        /// own list: the parent group's list for a member, or else the document's list.
        /// </summary>
        private void menuObjectOrderTop_Click(object sender, EventArgs e)
        {
            contextObjectView.Close();
            if (View.ObjectCount != 1) return;

            ItiDrawObject iti_object = View.SelctedObject;
            BelneTo.MainClasses.ItiUndoRedoAction.Add(Document, 0, int.MaxValue);

            if (iti_object.m_bIsGroupMember && iti_object.m_itiGroupParent != null)
            {
                ItiGroup Parent = (ItiGroup)iti_object.m_itiGroupParent;
                Parent.m_listGroupObject.Remove(iti_object);
                Parent.m_listGroupObject.Add(iti_object);
            }
            else
            {
                Document.m_listObjects.Remove(iti_object);
                Document.m_listObjects.Add(iti_object);
            }
           
            ItiApp.MainFrame._iti6document.IsModified = true;
            UpdateToolStrip();
            ShowProperty();
            Workspace.Invalidate();

            // The object list window, when open, is rebuilt so it shows the new order.
            if (form_view_objects != null)
            {
                form_view_objects.Restore();
            }

        }

        /// <summary>
        /// Like the handler above, but it inserts the object at index 0 of its group's list or the
        /// document's list.
        /// </summary>
        private void menuObjectOrderBottom_Click(object sender, EventArgs e)
        {
            contextObjectView.Close();
            if (View.ObjectCount != 1) return;

            ItiDrawObject iti_object = View.SelctedObject;
            BelneTo.MainClasses.ItiUndoRedoAction.Add(Document, 0, int.MaxValue);


            if (iti_object.m_itiGroupParent != null && iti_object.m_bIsGroupMember)
            {
                ItiGroup Parent = (ItiGroup)iti_object.m_itiGroupParent;
                Parent.m_listGroupObject.Remove(iti_object);
                Parent.m_listGroupObject.Insert(0, iti_object);
            }
            else
            { 
               Document.m_listObjects.Remove(iti_object);
               Document.m_listObjects.Insert(0, iti_object);
            }
            


            ItiApp.MainFrame._iti6document.IsModified = true;
            UpdateToolStrip();
            ShowProperty();
            Workspace.Invalidate();
            if (form_view_objects != null)
            {
                form_view_objects.Restore();
            }
        }

        #endregion
        #endregion
    }



}
