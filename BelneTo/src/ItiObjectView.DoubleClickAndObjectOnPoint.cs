/*
 * Handles a double click on the drawing surface and finds which document object lies under a
 * point. On_MouseDblClick turns the mouse location into document coordinates and checks it against
 * the stored double-click point. It then either creates a new object of the pending kind at the
 * left-button-down point, or selects the object under the first click and opens the text format
 * box for text rects. Hit tests go through GetObjectOnPoint, which walks either the cells of a
 * label table being edited or the document object list, from last to first, calling
 * ObjectContainPoint on each. ObjectContainPoint uses GetItiRotatePath to build rotated outlines
 * for shapes and rotatable objects. The selection list, the create-option fields and the stored
 * click points are shared with the rest of the view.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Collections.Generic;

using System.Xml.Linq;

using System.Security.Cryptography;
using System.Linq;
using QRCoder;

using BelneTo.Properties;

using BelneTo.Objects;
using BelneTo.PropSheet;
using BelneTo.MainClasses;

namespace BelneTo
{
    partial class ItiObjectView : IDisposable
    {
        #region Functions


        /// <summary>
        /// Defining how the mouse double click on Process_Mouse as well as New
        /// Startup a new text input while the mouse is double clicked
        /// </summary>
        /// <param name="sender">The status of Mouse</param>
        /// <param name="e">The argument of mouse event</param>
        public void On_MouseDblClick(object sender, MouseEventArgs e)
        {
            // A zoom of zero or less would make the later divisions by zoom and the coordinate
            // conversions meaningless, so the double click is ignored.
            if (ItiApp.MainFrame.Document.m_fZoom <= 0)
            {
                return;
            }
            // While objects are being picked for formula editing, a double click has no effect
            // here.
            if (Document.IsSelectObjectModeForFormulaEdit)
            {
                return;
            }

            PointF ptClick;
            // The mouse location is converted to document units or to logic pixels, depending on
            // the display unit, so it can be compared with the stored double-click point.
            if (!ItiDocument.DisplaySystemPixelUnit)
            {
                ptClick = ConvertToUnitPoint(e.Location);
            }
            else
            {
                ptClick = ConvertToLogicPixel(e.Location);
            }
            // Shifting by half the background image size puts the point in the same frame as
            // ptDoubleClick.
            ptClick.X -= (Document.BackgroundImage.Width / 2);
            ptClick.Y -= (Document.BackgroundImage.Height / 2);
            // The comparison is exact on floats, so any movement between the clicks cancels the
            // double click; the workspace is only repainted.
            if (ptDoubleClick != ptClick)
            {
                ItiApp.MainFrame.Workspace.Invalidate();
                return;
            }

            // When the double click came through selection, it goes on only if the first selected
            // object is an ItiRect; in every other case the flag is cleared and nothing else
            // happens.
            if (bDoubleClickBySelect)
            {
                if (ObjectCount > 0)
                {
                    if (!(_selected_objects[0] is ItiRect))
                    {
                        bDoubleClickBySelect = false;
                        return;
                    }
                }
                else
                {
                    bDoubleClickBySelect = false;
                    return;
                }
            }

            // In text-create mode with a selection and no forced-edit label table, the first
            // selected object is taken out of the document, the selection is cleared and the mode
            // returns to select before hit testing.
            if ((m_itiCreateOption == ItiEnumCreateOption.createText) && (ObjectCount > 0) && ItiApp.MainFrame.ForcedEdit_LabelTable == null)
            {
                m_itiCreateOption = ItiEnumCreateOption.select;
                Document.m_listObjects.Remove(_selected_objects[0]);
                ClearSelectObjectList(sender, true);
                ItiApp.MainFrame.ClearProperty();
            }

            ItiDrawObject objTemp = null;
            // A 1x1 rectangle at the first click point, used at the end to tell a click inside a
            // text rect from one on its border band.
            RectangleF rtTemp = new RectangleF(ptFirstClick, new SizeF(1.0f, 1.0f));
            Cursor tempCur = null;
            // The current first selection takes priority over any hit test at the click point.
            if (ObjectCount > 0)
            {
                objTemp = _selected_objects[0];
            }
            bool bShowTextFormatBoxForNewText = false;
            if (objTemp == null)
            {
                // Searches the top-level objects only (no group or table children); if nothing
                // contains the point, the loop below accepts an object whose resize handle is
                // under the point, checking the last object first.
                objTemp = GetObjectOnPoint(ptFirstClick, sender, false, false, true);
                if (objTemp == null)
                {
                    for (int nLoop = Document.m_listObjects.Count - 1; nLoop >= 0; --nLoop)
                    {
                        if (Document.m_listObjects[nLoop].IsMouseOnHandle(ptFirstClick, ref tempCur) != ItiEnumResize.notAnHandle)
                        {
                            objTemp = Document.m_listObjects[nLoop];
                            break;
                        }
                    }
                }
            }
            // A new object is created only when nothing was hit and no modifier key is held; with
            // a modifier key held and nothing hit, neither branch runs.
            if (objTemp == null && Control.ModifierKeys==Keys.None)
            {
                // An undo step is recorded before any change to the document, so the early returns
                // below still leave this step recorded.
                ItiUndoRedoAction.Add(Document, 0, int.MaxValue);

                RectangleF RNew = new RectangleF();
                // With more than one object, the new size copies the last object's region size;
                // with zero or one object, the last-used size from the registry is used instead.
                if (Document.m_listObjects.Count > 1)
                {
                    RectangleF rtTemp1 = Document.m_listObjects[Document.m_listObjects.Count - 1].Region;
                    RNew.Size = rtTemp1.Size;
                }
                else
                {
                    RNew.Size = ItiRegistry.AutoValue.LastObjectSize;
                }

                // Only these create kinds continue. While a label table is being edited, a double
                // click outside the table's region creates nothing.
                if (enumprecreate == ItiEnumCreateOption.createChecker || enumprecreate == ItiEnumCreateOption.createImage || enumprecreate == ItiEnumCreateOption.createRectSet || enumprecreate == ItiEnumCreateOption.createShap || enumprecreate == ItiEnumCreateOption.createTableLinker || enumprecreate == ItiEnumCreateOption.createText || enumprecreate == ItiEnumCreateOption.createQrcode)
                {
                    if (ItiApp.MainFrame.ForcedEdit_LabelTable != null && ItiApp.MainFrame.ForcedEdit_LabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING && !ItiApp.MainFrame.ForcedEdit_LabelTable.Region.Contains(m_ptLBtnDown))
                        return;
                }
                else
                {
                    return;
                }

                ItiDrawObject objNew = null;
                // The new object is placed at the left-button-down point, not at the converted
                // double-click point.
                RNew.Location = m_ptLBtnDown;
                // createRectSet passes the check above but still returns here without creating
                // anything.
                switch (enumprecreate)
                {
                    case ItiEnumCreateOption.createText:
                        objNew = new ItiRect(Document);
                        bShowTextFormatBoxForNewText = true;
                        break;
                    case ItiEnumCreateOption.createImage:
                        objNew = new ItiImage(Document);
                        (objNew as ItiImage).NoImage = true;
                        break;
                    case ItiEnumCreateOption.createChecker:
                        objNew = new ItiCheck(Document);
                        break;
                    case ItiEnumCreateOption.createTableLinker:
                        objNew = new ItiTableLink(Document);
                        break;
                    case ItiEnumCreateOption.createQrcode:
                        objNew = new ItiQRCode(Document);
                        ItiQRCode qrc = (ItiQRCode)objNew;
                        string txt = ItiApp.MainFrame.m_prpQRCode.m_curQRCodeText;
                        string lvl = ItiApp.MainFrame.m_prpQRCode.m_curQRCodeEccLevel;
                        int nlevel = ItiApp.MainFrame.m_prpQRCode.m_curnEccLevel;
                        // An empty error-correction level falls back to "L" before it is stored on
                        // the object and used for generation.
                        if (lvl == "")
                        {
                            lvl = "L";
                        }
                        qrc.m_QRCodeText = txt;
                        qrc.m_QRCodeEccLevel = lvl;
                        qrc.m_nEccLevel = nlevel;

                        // Maps the level text to a QRCoder level; any text other than "L", "M" or
                        // "Q" gives H, so "X" becomes H.
                        QRCodeGenerator.ECCLevel qrGeneratorLvl = lvl == "L" ? QRCodeGenerator.ECCLevel.L
                                                       : lvl == "M" ? QRCodeGenerator.ECCLevel.M
                                                       : lvl == "Q" ? QRCodeGenerator.ECCLevel.Q
                                                       : QRCodeGenerator.ECCLevel.H;

                        QRCodeGenerator qrGenerator = new QRCodeGenerator();
                        QRCodeData qrCodeData = qrGenerator.CreateQrCode(txt, qrGeneratorLvl);
                        QRCode code = new QRCode(qrCodeData);

                        // Any earlier image is disposed before it is replaced, so the bitmap it
                        // holds is released.
                        if (qrc.m_QRCodeImage != null)
                        {
                            qrc.m_QRCodeImage.Dispose();
                        }
                        // Renders 20 pixels per module, black on white, with the quiet zone drawn.
                        qrc.m_QRCodeImage = code.GetGraphic(20, Color.Black, Color.White, true);
                        break;

                    case ItiEnumCreateOption.createShap:
                        objNew = new ItiShape(Document);
                        ItiShape itishapeNew = objNew as ItiShape;
                        // The new shape takes every drawing setting from the last-used shape
                        // values kept in the registry.
                        itishapeNew.m_shape = (ItiKindShape)ItiRegistry.AutoValue.ItiShapeNType;
                        itishapeNew.m_nNumberOfBorn = ItiRegistry.AutoValue.ItiShapeNumOfBorn;
                        itishapeNew.m_nRoundedSize = ItiRegistry.AutoValue.ItiShapeRoundedSize;
                        itishapeNew.Curl = ItiRegistry.AutoValue.ItiShapeAngle;
                        itishapeNew.m_bEdged = ItiRegistry.AutoValue.ItiShapeIsEdged;
                        itishapeNew.m_colorPen = ItiRegistry.AutoValue.ItiShapePenColor;
                        itishapeNew.m_fPenWidth = ItiRegistry.AutoValue.ItiShapeFPenWidth;
                        itishapeNew.m_bDashLine = ItiRegistry.AutoValue.ItiShapeIsDashLine;
                        itishapeNew.m_fDash1 = ItiRegistry.AutoValue.ItiShapeFDash1;
                        itishapeNew.m_fDash2 = ItiRegistry.AutoValue.ItiShapeFDash2;

                        itishapeNew.m_bFilled = ItiRegistry.AutoValue.ItiShapeIsFilled;
                        itishapeNew.m_colorBrush = ItiRegistry.AutoValue.ItiShapeBrushColor;
                        itishapeNew.m_nFillPattern = ItiRegistry.AutoValue.ItiShapeNFillPattern;

                        itishapeNew.m_nLineStyleBegin = ItiRegistry.AutoValue.ItiShapeLineStyleBegin;
                        itishapeNew.m_nLineStyleEnd = ItiRegistry.AutoValue.ItiShapeLineStyleEnd;
                        itishapeNew.m_fSizeBeginPt = ItiRegistry.AutoValue.ItiShapeSizeBeginPt;
                        itishapeNew.m_fSizeEndPt = ItiRegistry.AutoValue.ItiShapeSizeEndPt;
                        break;
                    case ItiEnumCreateOption.createRectSet:
                        return;
                    default:
                        return;
                }
                // Objects narrower or shorter than 9 units are refused and the tool falls back to
                // select mode. A line may be thin in one direction: it is refused only when both
                // sides are under 9, so a 40x0 line is kept and a 5x5 one is not. Any other shape
                // is refused if either side is under 9.
                if (Math.Abs(RNew.Width) < 9f || Math.Abs(RNew.Height) < 9f)
                {
                    // It can't allow object size below the MARGIN even you want to create object.
                    if (enumprecreate == ItiEnumCreateOption.createShap)
                    {
                        ItiShape itiShapeTemp = objNew as ItiShape;
                        if (itiShapeTemp.m_shape != ItiKindShape.line || (itiShapeTemp.m_shape == ItiKindShape.line && Math.Abs(RNew.Width) < 9f && Math.Abs(RNew.Height) < 9f))
                        {
                            m_itiCreateOption = ItiEnumCreateOption.select;
                            ItiApp.MainFrame.UpdateToolStrip();
                            return;
                        }
                    }
                    else
                    {
                        m_itiCreateOption = ItiEnumCreateOption.select;
                        ItiApp.MainFrame.UpdateToolStrip();
                        return;
                    }
                }

                // Caps the document at 2000 objects as counted by GetObjectsCount; with 2000
                // already present, 2001 > 2000 shows the error and nothing is added.
                if (ItiDocument.GetObjectsCount(Document.m_listObjects) + 1 > 2000)
                {
                    MessageBox.Show(Resources.ErrorOverloadObject, Application.ProductName);
                    return;
                }

                // The new object becomes the only selection and is appended last, so the
                // last-to-first hit tests find it before older objects.
                objNew.Region = RNew;
                objNew.SetSelection = true;
                ClearSelectObjectList(sender, true);
                ItiApp.MainFrame.ClearProperty();
                _selected_objects.Add(objNew);

                Document.m_listObjects.Add(objNew);

                if (_selected_objects[0] is ItiRect || _selected_objects[0] is ItiCheck || _selected_objects[0] is ItiShape || _selected_objects[0] is ItiImage  || _selected_objects[0] is ItiQRCode)
                {
                    // While a label table is being edited, new text rects lose their fixed
                    // character count and the object is handed to ProcessRectObjInCellEditing. If
                    // that returns false, the button-down point is reset to (-1,-1) and the create
                    // option, modified flag and toolbar are not updated.
                    if (ItiApp.MainFrame.ForcedEdit_LabelTable != null && ItiApp.MainFrame.ForcedEdit_LabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING)
                    {
                        if (_selected_objects[0] is ItiRect)
                        {
                            ItiRect rectTemp = (ItiRect)_selected_objects[0];
                            rectTemp.IsFixCharNum = false;
                        }
                        bool bReturn = ProcessRectObjInCellEditing();
                        if (!bReturn)
                        {
                            m_ptLBtnDown = new Point(-1, -1);
                            return;
                        }
                    }
                }

                // A new image object opens the image input dialog modally, centered on the screen,
                // after its properties are shown.
                if (_selected_objects[0] is ItiImage)
                {
                    ItiApp.MainFrame.ShowProperty();
                    new ItiInputImage(ItiInputImageType.INPUT_IMAGE) { StartPosition = FormStartPosition.CenterScreen }.ShowDialog(ItiApp.MainFrame);
                }

                // Restores the pending create kind so the same tool stays active for the next
                // object, then marks the document modified.
                m_itiCreateOption = enumprecreate;
                ItiApp.MainFrame._iti6document.IsModified = true;

                ItiApp.MainFrame.UpdateToolStrip();
                ItiApp.MainFrame.Workspace.Invalidate();
                ItiApp.MainFrame.ShowProperty();

                // Only objects created from createText open the text format box right away.
                if (bShowTextFormatBoxForNewText)
                {
                    ItiApp.MainFrame.ShowItiFormatBox(_selected_objects[0] as ItiRect);
                }
            }
            else if (objTemp != null)
            {
                // An object that was hit but not selected becomes the only selection before
                // anything else.
                if (!objTemp.SetSelection)
                {
                    ClearSelectObjectList(sender, true);
                    objTemp.SetSelection = true;
                    _selected_objects.Add(objTemp);
                    ItiApp.MainFrame.ShowProperty();
                    ItiApp.MainFrame.Workspace.Invalidate();
                }

                // A text rect is made the only selection again, even when it was already selected,
                // before text input starts.
                if (objTemp is ItiRect)    // Invoke the text format box
                {
                    ItiRect rectDraw = objTemp as ItiRect;
                    ClearSelectObjectList(sender, true);
                    rectDraw.SetSelection = true;
                    _selected_objects.Add(rectDraw as ItiDrawObject);

                    // The border band is 6 screen units at any zoom; at zoom 2 it is 3 document
                    // units wide.
                    float hitRectValue = 6f / ItiApp.MainFrame.Document.m_fZoom;
                    RectangleF itsTemp = rectDraw.Region;
                    itsTemp.Inflate(hitRectValue, hitRectValue);
                    // A click in the band around the rect but outside its region returns without
                    // entering text input. A click that misses even the inflated region, for
                    // example on a selection found without hit testing, still starts text input.
                    if (itsTemp.IntersectsWith(rtTemp))
                    {
                        if (!rectDraw.Region.IntersectsWith(rtTemp))
                        {
                            return;
                        }
                    }
                    rectDraw.m_bInputTextStatus = true;
                    ItiApp.MainFrame.ShowItiFormatBox(rectDraw);
                }
            }
        }


        /// <summary>
        /// create the GetPath of the graphic Object which can rotate
        /// </summary>
        /// <param name="itiObj">iti object</param>
        void GetItiRotatePath(ItiDrawObject itiObj, ref GraphicsPath grpPath)
        {
            // Builds the outline of itiObj from GetItiShapeGraphicsPath for the object's size,
            // then rotates it by the object's Curl angle, so callers only need to translate to the
            // object's center.
            bool bTestLine = false;
            if (itiObj is ItiShape)
            {
                ItiShape itiShape = itiObj as ItiShape;
                // Non-line shapes clamp each side to at least 1. A line uses twice its longer side
                // by zero height; for example, a width of 30 and a height of 10 give 60x0.
                SizeF szShape = itiShape.m_shape != ItiKindShape.line ? new SizeF(itiShape.Size.Width < 1 ? 1 : itiShape.Size.Width, itiShape.Size.Height < 1 ? 1 : itiShape.Size.Height) : new SizeF(itiShape.Size.Height < itiShape.Size.Width ? itiShape.Size.Width * 2 : itiShape.Size.Height * 2, 0);
                grpPath = ItiShape.GetItiShapeGraphicsPath(itiShape.m_shape, szShape, itiShape.m_nRoundedSize, itiShape.m_nNumberOfBorn);
                bTestLine = itiShape.m_shape == ItiKindShape.line;
                // When rtLastSelect has a non-zero size, a line is tested as a rectangle as long
                // as its longer side and twice the pen width thick; for example, 30x10 with a pen
                // of 2 gives 30x4, so the line can be hit.
                if (bTestLine && rtLastSelect.Width != 0 && rtLastSelect.Height != 0)
                {
                    grpPath = ItiShape.GetItiShapeGraphicsPath(ItiKindShape.rectangle, new SizeF(itiShape.Size.Height < itiShape.Size.Width ? itiShape.Size.Width : itiShape.Size.Height, itiShape.m_fPenWidth * 2), 0, 0);
                    bTestLine = false;
                }
            }
            else//object is rect when Cap resize
            {
                SizeF isizeTest = itiObj.Size;
                // A selected ItiRect grows by 12 screen units in each dimension, so the area
                // around its edges also counts as a hit; at zoom 1, a 100x50 rect is tested as
                // 112x62.
                if (itiObj is ItiRect && itiObj.SetSelection)
                {
                    isizeTest = new SizeF(itiObj.Size.Width + 12f / ItiApp.MainFrame.Document.m_fZoom, itiObj.Size.Height + 12f / ItiApp.MainFrame.Document.m_fZoom);
                }
                // Sides below 1 are clamped to 1 so the rectangle path never has zero size.
                isizeTest = new SizeF(isizeTest.Width < 1 ? 1 : isizeTest.Width, isizeTest.Height < 1 ? 1 : isizeTest.Height);
                grpPath = ItiShape.GetItiShapeGraphicsPath(ItiKindShape.rectangle, isizeTest, 0, 0);
            }
            Matrix matrix = new Matrix();
            // The rotation is applied about the path origin by Curl degrees.
            matrix.Rotate(itiObj.Curl);
            grpPath.Transform(matrix);
        }

        /// <summary>
        /// find the object contain pt
        /// </summary>
        /// <param name="itiObj">the iti object</param>
        /// <param name="pt">test point</param>
        /// <param name="sender">clidk object</param>
        /// <param name="bFindChildOnGroup">search inside groups</param>
        /// <param name="bFindChildOnTable">search the linked rects of table links</param>
        /// <param name="bUpDown">only passed on to nested searches</param>
        /// <returns>return the object contain pt</returns>
        ItiDrawObject ObjectContainPoint(ItiDrawObject itiObj, PointF pt, object sender, bool bFindChildOnGroup, bool bFindChildOnTable, bool bUpDown)
        {
            // A Graphics object is needed for the transforms and visibility tests, so only a
            // PictureBox sender can be tested; any other sender gets null.
            if (!(sender is PictureBox))
            {
                return null;
            }
            PointF ptTest = pt;
            Graphics objGraphics = ((PictureBox)sender).CreateGraphics();
            // The page unit and zoom scale match the display unit and zoom, so PageToWorld and
            // IsVisible see the same space as the drawing. The Graphics is disposed on every
            // return path below.
            if (!ItiDocument.DisplaySystemPixelUnit)
            {
                objGraphics.PageUnit = GraphicsUnit.Point;
            }
            else
            {
                objGraphics.PageUnit = GraphicsUnit.Pixel;
            }
            if (ItiApp.MainFrame.Document.m_fZoom <= 0)
            {
                objGraphics.Dispose();
                return null;
            }
            objGraphics.ScaleTransform(ItiApp.MainFrame.Document.m_fZoom, ItiApp.MainFrame.Document.m_fZoom);

            GraphicsPath grpPath = null;
            ItiShape itiShape = null;
            // ptOut is a one-element array as PageToWorld expects; rtObj is a 1x1 rectangle at the
            // point for intersection tests.
            PointF[] ptOut = { ptTest };
            RectangleF rtObj = new RectangleF(ptTest.X, ptTest.Y, 1, 1);
            ItiDrawObject itiObjRet = null;
            if (itiObj is ItiShape)
            {
                itiShape = (ItiShape)itiObj;
                // Shape kinds whose enum value is below 1 are tested against their normalized
                // region. Min and Abs handle negative sizes, so a region at (50,50) sized
                // (-20,-10) becomes (30,40,20,10).
                if ((int)itiShape.m_shape < 1)
                {
                    RectangleF newRT = itiShape.Region;
                    newRT = new RectangleF(Math.Min(newRT.Left, newRT.Right), Math.Min(newRT.Top, newRT.Bottom), Math.Abs(newRT.Width), Math.Abs(newRT.Height));
                    if (newRT.IntersectsWith(rtObj))
                    {
                        itiObjRet = itiObj;
                    }
                }
                else
                {
                    // The transform only translates to the shape's center, because
                    // GetItiRotatePath already rotates the path itself.
                    objGraphics.ResetTransform();
                    objGraphics.TranslateTransform(itiShape.Center.X, itiShape.Center.Y, MatrixOrder.Append);
                    PageToWorld(objGraphics, ptOut);
                    GetItiRotatePath(itiShape, ref grpPath);
                    // Filled shapes other than lines are hit anywhere inside. Every shape is also
                    // hit on its outline, as drawn with the pen from GetItiShapePen(true).
                    if (itiShape.m_shape != ItiKindShape.line && itiShape.m_bFilled && grpPath.IsVisible(ptOut[0], objGraphics))
                    {
                        itiObjRet = itiShape;
                    }
                    if (grpPath.IsOutlineVisible(ptOut[0], itiShape.GetItiShapePen(true)))
                    {
                        itiObjRet = itiShape;
                    }
                    if (itiObjRet == null)
                    {
                        // A check2 shape that missed is tested again against the check3 outline.
                        // That path is not pre-rotated, so the rotation goes into the graphics
                        // transform, and the point is restored from ptTest before it is converted
                        // again.
                        if (itiShape.m_shape == ItiKindShape.check2)
                        {
                            grpPath = ItiShape.GetItiShapeGraphicsPath(ItiKindShape.check3, itiShape.Size, itiShape.m_nRoundedSize, itiShape.m_nNumberOfBorn);
                            objGraphics.ResetTransform();
                            objGraphics.RotateTransform(itiShape.Curl, MatrixOrder.Append);
                            objGraphics.TranslateTransform(itiShape.Center.X, itiShape.Center.Y, MatrixOrder.Append);
                            ptOut[0] = ptTest;
                            PageToWorld(objGraphics, ptOut);
                            if (grpPath.IsVisible(ptOut[0], objGraphics))
                            {
                                itiObjRet = itiShape;
                                objGraphics.Dispose();
                                return itiObjRet;
                            }
                        }
                        // A selected shape that missed is still hit when the point lies on one of
                        // its resize handles.
                        if (itiShape.SetSelection)
                        {
                            Cursor tempCur = null;
                            ItiEnumResize reSizeTemp = itiShape.IsMouseOnHandle(ptTest, ref tempCur);
                            if (reSizeTemp != ItiEnumResize.notAnHandle)
                            {
                                itiObjRet = itiShape;
                            }
                        }
                    }
                }
            }
            else
            {
                // With table search on, the first linked rect of a table link that touches the
                // point is returned in place of the link itself.
                if (bFindChildOnTable && itiObj is ItiTableLink)
                {
                    foreach (ItiRect itiObjChild in (itiObj as ItiTableLink).m_listLinkRect)
                    {
                        RectangleF rtObjChild = itiObjChild.Region;
                        if (rtObjChild.IntersectsWith(rtObj))
                        {
                            itiObjRet = itiObjChild;
                            objGraphics.Dispose();
                            return itiObjRet;
                        }
                    }
                }
                // With group search on, a group is never returned itself, only one of its
                // children, checked from last to first; if no child is hit, the result is null.
                if (bFindChildOnGroup && itiObj is ItiGroup)
                {
                    ItiGroup itiGroupTemp = itiObj as ItiGroup;
                    for (int objGroupNum = itiGroupTemp.m_listGroupObject.Count - 1; objGroupNum >= 0; --objGroupNum)
                    {
                        ItiDrawObject itiObjChild = itiGroupTemp.m_listGroupObject[objGroupNum];
                        // Rotatable children and nested groups are tested by recursion, so their
                        // rotated outlines and nested members are honoured.
                        if (itiObjChild.CanRotate || itiObjChild is ItiGroup)
                        {
                            itiObjRet = ObjectContainPoint(itiObjChild, pt, sender, bFindChildOnGroup, bFindChildOnTable, bUpDown);
                            if (itiObjRet == null)
                            {
                                continue;
                            }
                            else
                            {
                                break;
                            }
                        }
                        else if (itiObjChild.Region.IntersectsWith(rtObj))
                        {
                            // A table-link child that touches the point is searched for its linked
                            // rects and the loop ends even if that search returns null.
                            if (bFindChildOnTable && itiObjChild is ItiTableLink)
                            {
                                itiObjRet = ObjectContainPoint(itiObjChild, pt, sender, bFindChildOnGroup, bFindChildOnTable, bUpDown);
                                break;
                            }
                            itiObjRet = itiObjChild;
                            break;
                        }
                        else if (itiObjChild.SetSelection)
                        {
                            Cursor tempCur = null;
                            ItiEnumResize reSizeTemp = itiObjChild.IsMouseOnHandle(ptTest, ref tempCur);
                            if (reSizeTemp != ItiEnumResize.notAnHandle)
                            {
                                itiObjRet = itiObjChild;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // Reached for any non-group object, and for groups when group search is off,
                    // in which case the whole group is tested by its region.
                    RectangleF rtObjChild = itiObj.Region;
                    // Rotatable objects are tested against the rotated path about their center;
                    // for a selected ItiRect, that path includes the 12-unit margin added by
                    // GetItiRotatePath.
                    if (itiObj.CanRotate)
                    {
                        objGraphics.ResetTransform();
                        objGraphics.TranslateTransform(itiObj.Center.X, itiObj.Center.Y, MatrixOrder.Append);
                        PageToWorld(objGraphics, ptOut);
                        GetItiRotatePath(itiObj, ref grpPath);
                        if (grpPath.IsVisible(ptOut[0], objGraphics))
                        {
                            itiObjRet = itiObj;
                        }
                    }
                    else if (rtObjChild.IntersectsWith(rtObj))
                    {
                        itiObjRet = itiObj;
                    }
                    else
                    {
                        // An unrotatable, selected object that missed is still hit through its
                        // resize handles.
                        if (itiObj.SetSelection)
                        {
                            Cursor tempCur = null;
                            ItiEnumResize reSizeTemp = itiObj.IsMouseOnHandle(ptTest, ref tempCur);
                            if (reSizeTemp != ItiEnumResize.notAnHandle)
                            {
                                itiObjRet = itiObj;
                            }
                        }
                    }
                }
            }
            objGraphics.Dispose();
            return itiObjRet;
        }

        /// <summary>
        /// Getting the Object on the current Point
        /// Test the object with rotate the object to 0 first
        /// </summary>
        /// <param name="pt">The point</param>
        /// <param name="sender">Sender control</param>
        /// <returns>Itiobj</returns>
        public ItiDrawObject GetObjectOnPoint(PointF pt, object sender, bool bFindChildOnGroup, bool bFindChildOnTable, bool bUpDown)
        {
            // While a label table is being edited, only its new cell collections are searched:
            // rects, then checks, images, shapes and QR codes, each from last to first. The
            // document list is ignored, and the first hit wins, so a rect beats a check at the
            // same point.
            if (ItiApp.MainFrame.ForcedEdit_LabelTable != null && ItiApp.MainFrame.ForcedEdit_LabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING)
            {
                for (int i = ItiApp.MainFrame.ForcedEdit_LabelTable.NewCellRects.Count - 1; i >= 0; i--)
                {
                    ItiDrawObject obrestemp = ObjectContainPoint(ItiApp.MainFrame.ForcedEdit_LabelTable.NewCellRects[i], pt, sender, bFindChildOnGroup, bFindChildOnTable, bUpDown);
                    if (obrestemp != null) return obrestemp;
                }

                for (int i = ItiApp.MainFrame.ForcedEdit_LabelTable.NewCellChecks.Count - 1; i >= 0; i--)
                {
                    ItiDrawObject obrestemp = ObjectContainPoint(ItiApp.MainFrame.ForcedEdit_LabelTable.NewCellChecks[i], pt, sender, bFindChildOnGroup, bFindChildOnTable, bUpDown);
                    if (obrestemp != null) return obrestemp;
                }

                for (int i = ItiApp.MainFrame.ForcedEdit_LabelTable.NewCellImages.Count - 1; i >= 0; i--)
                {
                    ItiDrawObject obrestemp = ObjectContainPoint(ItiApp.MainFrame.ForcedEdit_LabelTable.NewCellImages[i], pt, sender, bFindChildOnGroup, bFindChildOnTable, bUpDown);
                    if (obrestemp != null) return obrestemp;
                }

                for (int i = ItiApp.MainFrame.ForcedEdit_LabelTable.NewCellShapes.Count - 1; i >= 0; i--)
                {
                    ItiDrawObject obrestemp = ObjectContainPoint(ItiApp.MainFrame.ForcedEdit_LabelTable.NewCellShapes[i], pt, sender, bFindChildOnGroup, bFindChildOnTable, bUpDown);
                    if (obrestemp != null) return obrestemp;
                }

                for (int i = ItiApp.MainFrame.ForcedEdit_LabelTable.NewCellQrcode.Count - 1; i >= 0; i--)
                {
                    ItiDrawObject obrestemp = ObjectContainPoint(ItiApp.MainFrame.ForcedEdit_LabelTable.NewCellQrcode[i], pt, sender, bFindChildOnGroup, bFindChildOnTable, bUpDown);
                    if (obrestemp != null) return obrestemp;
                }
            }
            else
            {
                // Otherwise, top-level document objects are searched from last to first, so later
                // entries win over earlier ones that overlap them.
                for (int i = Document.m_listObjects.Count - 1; i >= 0; --i)
                {
                    ItiDrawObject itiTempObj = ObjectContainPoint(Document.m_listObjects[i], pt, sender, bFindChildOnGroup, bFindChildOnTable, bUpDown);
                    if (itiTempObj != null)
                    {
                        return itiTempObj;
                    }
                }
            }
            // Null when nothing is hit; that includes a non-PictureBox sender or a zoom of zero or
            // less, because ObjectContainPoint returns null for every object in those cases.
            return null;
        }

        #endregion //Function
    }

}
