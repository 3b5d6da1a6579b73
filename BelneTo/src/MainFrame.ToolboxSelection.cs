/*
 * Handles the origin corner of the rulers and the toolbox that picks which kind of object to
 * create. A left-button drag from the origin ruler draws dotted guide lines straight onto the
 * workspace. On release, the point is turned into document coordinates and stored as the view
 * offset. A toolbar selection goes through mozToolbar_ItemSelected to toolStipItemClicked, which
 * clears the selection and sets View.m_itiCreateOption. For text, checker, shape, image and QR
 * code, it then calls readyToPreviewPanel, which puts a placeholder object in the selection so
 * ShowProperty can show its default properties. These handlers share ItiApp.IsPreviewObjectPanel
 * and textOneClickMode.
 */
namespace BelneTo
{
  using System;
  using System.Drawing;
  using System.Drawing.Design;
  using System.Drawing.Drawing2D;
  using System.Drawing.Printing;
  using System.IO;
  using System.Windows.Forms;


  using BelneTo.Objects;

  internal partial class MainFrame : Form, IMessageFilter
  {
    /// <summary>
    /// The release point is mapped from ruler coordinates to workspace client coordinates, and the
    /// scroll values are added to get a document pixel position. Dividing by zoom gives the offset:
    /// a point (50,30) with HScroll 100, VScroll 0 and zoom 2 becomes (150,30) and then offset
    /// (75,15).
    /// </summary>
    private void panelOriginRuler_MouseUp(object sender, MouseEventArgs e)
    {
      if (e.Button != MouseButtons.Left){ return; }
      System.Drawing.Point point = e.Location;
      point = Workspace.PointToClient(OriginRuler.PointToScreen(point));
      point.X = point.X + HScrollObject.Value;
      point.Y = point.Y + VScrollObject.Value;

      //最初に指定した原点のニュートラル描画ライン解除
      Workspace.Invalidate();
      Workspace.Update();

      Cursor = Cursors.Default;
      // A release above or left of the page is ignored; only non-negative document positions
      // become the origin. It still ends a double click, whose release lands on the corner.
      if (point.X < 0 || point.Y < 0){ m_bDblClk = false; return; }
      // When m_bDblClk is set, this release only clears the flag and leaves the origin unchanged.
      if (m_bDblClk){ m_bDblClk = false; return; }
      // The view offset changes only while the document has a background image.
      if (Document.BackgroundImage != null)
      {
        Document.m_ptViewOffset = new PointF(point.X / Document.m_fZoom, point.Y / Document.m_fZoom);
      }
    }

    private void panelOriginRuler_MouseDown(object sender, MouseEventArgs e)
    {
      if (e.Button != MouseButtons.Left){ return; }
      // The cross cursor appears only when the ruler is on, and the cursor in use beforehand is
      // kept in cursorPre.
      if (Document.m_bIsRulerOn){ cursorPre = Cursor; Cursor = Cursors.Cross; }
    }

    private void panelOriginRuler_MouseMove(object sender, MouseEventArgs e)
    {
      if (e.Button != MouseButtons.Left){ return; }
      System.Drawing.Point point = e.Location;
      point = Workspace.PointToClient(OriginRuler.PointToScreen(point));
      // This is the parent's client area expressed in workspace client coordinates, so its X and Y
      // mark where the visible part starts; the guides run from there to the workspace's right and
      // bottom edges.
      Rectangle rectVisible = Workspace.RectangleToClient(Workspace.Parent.RectangleToScreen(Workspace.Parent.ClientRectangle));

      //最初にマウスポインタの位置にニュートラルなラインを描画
      Workspace.Invalidate();
      Workspace.Update();

      Pen pen = new Pen(Color.Black);
      pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
      Graphics g = Workspace.CreateGraphics();
      g.DrawLine(pen, rectVisible.X, point.Y, Workspace.Width, point.Y);
      g.DrawLine(pen, point.X, rectVisible.Y, point.X, Workspace.Height);
      g.Dispose();
      g = null;

      // The ruler caret is placed using the pointer position in the parent's client coordinates.
      DrawRulerCaret(Workspace.Parent.PointToClient(OriginRuler.PointToScreen(e.Location)));
      point = OriginRuler.PointToScreen(e.Location);
      // The cross cursor shows only while the pointer's screen position lies inside the parent's
      // client area; elsewhere it falls back to the default.
      rectVisible = Workspace.Parent.RectangleToScreen(Workspace.Parent.ClientRectangle);
      if (rectVisible.Contains(point))
      {
        Cursor = Cursors.Cross;
      }
      else
      {
        Cursor = Cursors.Default;
      }
    }



    /// <summary>
    /// 新規オブジェクト作成まえ、オブジェクトプロパティプレビュー
    /// </summary>
    private void readyToPreviewPanel(ItiEnumCreateOption enumOption)
    {
      //プレビューオブジェクトありの場合は、強制的に作成オブジェクトを解除する。
      if (ItiApp.IsPreviewObjectPanel)
      {
        // Any preview object already shown is cleared before a new one may be built.
        View.ClearSelectObjectList(null, true);
      }

      //オブジェクトが１つ以上ある場合はなにもしない。
      if (View.ObjectCount >= 1){ return; }

      //重複名許可しておく。
      Boolean bDuplicateName = ItiApp.bDuplicateName;
      // The current flag is saved, set to false only while the preview object is constructed, and
      // restored afterwards.
      ItiApp.bDuplicateName = false;

      BelneTo.Objects.ItiDrawObject itiPreviewObject;

      // createText maps to ItiRect, image to ItiImage, QR code to ItiQRCode, barcode to ItiBarCode
      // and shape to ItiShape; every other option, including createChecker, gets an ItiCheck.
      if (enumOption == ItiEnumCreateOption.createText)
      {
        itiPreviewObject = new BelneTo.Objects.ItiRect(Document);
      }
      else if (enumOption == ItiEnumCreateOption.createImage)
      {
        itiPreviewObject = new BelneTo.Objects.ItiImage(Document);
      }
      else if (enumOption == ItiEnumCreateOption.createQrcode)
      {
        itiPreviewObject = new BelneTo.Objects.ItiQRCode(Document);
      }
      else if (enumOption == ItiEnumCreateOption.createBarcode)
      {
        itiPreviewObject = new BelneTo.Objects.ItiBarCode(Document);
      }
      else if (enumOption == ItiEnumCreateOption.createShap)
      {
        // The shape preview copies the stored AutoValue defaults so the property panel shows the
        // current default shape settings; Curl is always reset to 0.
        itiPreviewObject = new BelneTo.Objects.ItiShape(Document);
        BelneTo.Objects.ItiShape itiPreview = (BelneTo.Objects.ItiShape)itiPreviewObject;
        //デフォルト属性をプロパティかられロードする。
        itiPreview.m_shape = (ItiKindShape)ItiRegistry.AutoValue.ItiShapeNType;
        itiPreview.m_nNumberOfBorn = ItiRegistry.AutoValue.ItiShapeNumOfBorn;
        itiPreview.m_nRoundedSize = ItiRegistry.AutoValue.ItiShapeRoundedSize;
        itiPreview.Curl = 0;
        itiPreview.m_bEdged = ItiRegistry.AutoValue.ItiShapeIsEdged;
        itiPreview.m_colorPen = ItiRegistry.AutoValue.ItiShapePenColor;
        itiPreview.m_fPenWidth = ItiRegistry.AutoValue.ItiShapeFPenWidth;
        itiPreview.m_bDashLine = ItiRegistry.AutoValue.ItiShapeIsDashLine;
        itiPreview.m_fDash1 = ItiRegistry.AutoValue.ItiShapeFDash1;
        itiPreview.m_fDash2 = ItiRegistry.AutoValue.ItiShapeFDash2;

        itiPreview.m_bFilled = ItiRegistry.AutoValue.ItiShapeIsFilled;

        //プロパティclickで透明かどうか判定。
        itiPreview.m_colorBrush = ItiRegistry.AutoValue.ItiShapeBrushColor;
        itiPreview.m_nFillPattern = ItiRegistry.AutoValue.ItiShapeNFillPattern;

        itiPreview.m_nLineStyleBegin = ItiRegistry.AutoValue.ItiShapeLineStyleBegin;
        itiPreview.m_nLineStyleEnd = ItiRegistry.AutoValue.ItiShapeLineStyleEnd;
        itiPreview.m_fSizeBeginPt = ItiRegistry.AutoValue.ItiShapeSizeBeginPt;
        itiPreview.m_fSizeEndPt = ItiRegistry.AutoValue.ItiShapeSizeEndPt;

        // The region sits at a negative position, outside the non-negative document area.
        itiPreview.Region = new RectangleF(new PointF(-100, -100), new SizeF(1, 1));
      }
      else
      {
        itiPreviewObject = new BelneTo.Objects.ItiCheck(Document);
      }

      ItiApp.bDuplicateName = bDuplicateName;

      //プレビューモードONとする。
      ItiApp.IsPreviewObjectPanel = true;
      // IsRectObject is true only when the preview is a text object.
      ItiApp.IsRectObject = (enumOption == ItiEnumCreateOption.createText);

      // Adding the object to the selected list is what lets ShowProperty display it, and
      // SetPreview flags it as a preview.
      View.SelctedObjectAll.Add(itiPreviewObject);
      itiPreviewObject.SetPreview = true;
      this.ShowProperty();

      itiPreviewObject = null;
    }




    void mozToolbar_ItemClickedAfterSelected(object sender, Pabo.MozBar.MozItemEventArgs e)
    {
      // A click on the item with TabIndex 0 toggles one-click text mode, and the pressed image on
      // the text button follows that mode.
      if (e.MozItem.TabIndex == 0)
      {
        textOneClickMode = !textOneClickMode;
      }
      if (textOneClickMode)
      {
        // Entering one-click mode resets the one-click preview object's region to an empty
        // rectangle.
        View._preview1ClickObject.Region = new RectangleF(0,0,0,0);
        this.toolStripObjectNewText.Images.SelectedImage = Properties.Resources.TextOneObj_Down;
      }
      else
      {
        this.toolStripObjectNewText.Images.SelectedImage = Properties.Resources.TextObj_Down;
      }
      // Picking a tool always leaves the formula-edit selection mode.
      Document.IsSelectObjectModeForFormulaEdit = false;
      //プレビーダウンをここで実装しないとだめだ。
      readyToPreviewPanel(ItiEnumCreateOption.createText);
      ShowProperty();
      UpdateToolStrip();
      Workspace.Invalidate();
      Workspace.Focus();
   }

    void mozToolbar_ItemSelected(object sender, Pabo.MozBar.MozItemEventArgs e)
    {
      // When ProcessRectSet returns false, every toolbar item is deselected and no tool change
      // happens.
      if (!ProcessRectSet(sender))
      {
        for (int i = 0; i < mozToolbar.Items.Count; i++)
        {
          mozToolbar.DeselectItem(i);
        }

        return;
      }

      ItiApp.MainFrame.toolStipItemClicked(sender, e.MozItem.TabIndex);
      if (ItiApp.MainFrame.Workspace != null)
      {
        ItiApp.MainFrame.Workspace.Focus();
      }
    }

    public void toolStipItemClicked(object sender, int nIndex)
    {
      // The toolbar index is shifted up by one, so TabIndex 0 becomes case 1 (text) and TabIndex 3
      // becomes case 4 (shape); case 0 is reached only when a caller passes -1.
      nIndex++;
      //    選択オブジェクト全解除 ;
      View.ClearSelectObjectList(sender, true);
      switch (nIndex)
      {
        case 0:    //select
          View.m_itiCreateOption = ItiEnumCreateOption.select;
          bIsHoldView = false;
          ItiApp.IsPreviewObjectPanel = false;
          break;
        case 1:    //rect
          // Choosing text here always starts normal text mode, not one-click mode.
          textOneClickMode = false;
          this.toolStripObjectNewText.Images.SelectedImage = Properties.Resources.TextObj_Down;
          View.m_itiCreateOption = ItiEnumCreateOption.createText;
          readyToPreviewPanel(ItiEnumCreateOption.createText);
          break;
        case 2:    //rectset  Magna
          // Modes without a preview object switch preview mode off so the property panel stops
          // showing a placeholder.
          View.m_itiCreateOption = ItiEnumCreateOption.createRectSet;
          ItiApp.IsPreviewObjectPanel = false;
          break;
        case 3:    //check
          View.m_itiCreateOption = ItiEnumCreateOption.createChecker;
          readyToPreviewPanel(ItiEnumCreateOption.createChecker);
          break;
        case 4:    //shap
          View.m_itiCreateOption = ItiEnumCreateOption.createShap;
          readyToPreviewPanel(ItiEnumCreateOption.createShap);
          break;
        case 5:   //image
          View.m_itiCreateOption = ItiEnumCreateOption.createImage;
          readyToPreviewPanel(ItiEnumCreateOption.createImage);
          break;
        case 6:   //tableLinker
          View.m_itiCreateOption = ItiEnumCreateOption.createTableLinker;
          ItiApp.IsPreviewObjectPanel = false;
          break;
        case 7:   //createLabelTable
          View.m_itiCreateOption = ItiEnumCreateOption.createLabelTable;
          ItiApp.IsPreviewObjectPanel = false;
          break;
        case 8:   //createQrcode
          View.m_itiCreateOption = ItiEnumCreateOption.createQrcode;
          readyToPreviewPanel(ItiEnumCreateOption.createQrcode);
          break;
        case 10:   //createRecogRegion
          // Index 10 reuses the menu command for a new recognition region.
          menuObjectNewRecogRegion_Click(sender, new EventArgs());
          break;
        // Index 9 and unknown indexes return without the refresh steps below.
        case 9:  //区分け
          return;
        default:
          return;
      }
      // Every mode that breaks out of the switch ends here, refreshing the property panel, the
      // tool strip and the workspace.
      Document.IsSelectObjectModeForFormulaEdit = false;
      ShowProperty();
      UpdateToolStrip();
      Workspace.Invalidate();
    }














  
    // MainFrame is an IMessageFilter that no code adds to the application, so it filters nothing.
    public bool PreFilterMessage(ref Message m)
    {
      // Returning false lets every message pass on unchanged.
      return false;
    }
  }

}
