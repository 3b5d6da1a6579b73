using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using MagicLibrary;
using MagicLibrary.ITIGrid;

using System.Diagnostics;
using BelneTo.Objects;
using BelneTo.MainClasses;

using System.Data.SqlClient;

using System.ServiceProcess;

using System.Resources;

namespace BelneTo
{
	partial class ItiObjectView
	{
		#region Mouse Event

		/// <summary>
		/// Left button press. It records the press point in document coordinates, then snapshots
		/// the selection and either picks a guide, changes the selection, or starts creating an
		/// object for m_itiCreateOption. A new object is then snapped once at its start point.
		/// </summary>
		public void On_LButtonDown(object sender, MouseEventArgs e)
		{
			// Set before any test, so it is true even after the early returns below.
			m_bDragging = true;
      System.Diagnostics.Trace.WriteLine("On_LButtonDown - dragging: " + m_bDragging);
			// With a zoom of zero or less nothing happens; the editor margin below divides by this
			// zoom.
			if (ItiApp.MainFrame.Document.m_fZoom <= 0)
			{
				return;
			}

			if (!ItiDocument.DisplaySystemPixelUnit)
				m_ptLBtnDown = ConvertToUnitPoint(e.Location);
			else
				m_ptLBtnDown = ConvertToLogicPixel(e.Location);

			// Points are relative to the centre of the background image. For example, with an
			// 800x600 image a press at (400, 300) becomes (0, 0).
			m_ptLBtnDown.X -= Document.BackgroundImage.Width / 2;
			m_ptLBtnDown.Y -= Document.BackgroundImage.Height / 2;
			
      if (e.Clicks > 1)
			{
				// Later clicks of a double-click only record their point; the first click's
				// selection stands.
				bDoubleClickPeriod = true;
				ptDoubleClick = m_ptLBtnDown;
				
        return;
			}

			#region

			bDoubleClickBySelect = false;

			// Recorded even in formula-edit mode, which stops right after.
			ptFirstClick = m_ptLBtnDown;

			if (ItiApp.MainFrame.Document.IsSelectObjectModeForFormulaEdit)
			{
				return;
			}


			ItiApp.MainFrame.Document.SelectedObjectIdx = "";
			ItiApp.MainFrame.Document.SelectedObjectName = "";

			Cursor cursor = null;
			if (_selected_objects.Count > 0)
			{
				// A click outside a selected RectSet but on its move handle opens the RectSet
				// dialog instead of changing the selection.
				if (_selected_objects[0] is ItiRectSet)
				{
					if (!_selected_objects[0].Region.Contains(m_ptLBtnDown))
					{
						ItiEnumResize iEnumResize = _selected_objects[0].IsMouseOnHandle(m_ptLBtnDown, ref cursor);
						if (iEnumResize == ItiEnumResize.resizeMove)
						{
							ItiRectSet rs = _selected_objects[0] as ItiRectSet;

							if (this.RectSetDlgFunction(sender, rs))
							{
								((System.Windows.Forms.Control)ItiApp.MainFrame.Workspace).Invalidate();
							}


							return;
						}
					}
				}

				// Snapshot of the selection before this click: one clone per document-list index.
				_old_selected_objects.Clear();
				_old_selected_indexs.Clear();

				// Both flags are held while cloning. DontRefresh goes back to its earlier value,
				// not to false.
				ItiApp.bNoIncreaseIndex = true;

				bool bRefresh = ItiApp.DontRefresh;
				ItiApp.DontRefresh = true;

				foreach (ItiDrawObject o in _selected_objects)
				{
					int nidx;
					ItiDrawObject oclone;
					// A group member is stored as its whole group at the group's index. The index
					// test below keeps one clone when several members of a group are selected.
					if (o.m_bIsGroupMember)
					{
						nidx = ItiApp.MainFrame.Document.m_listObjects.IndexOf(o.m_itiGroupParent);
						oclone = o.m_itiGroupParent.Clone() as ItiGroup;
					}
					else
					{
						nidx = ItiApp.MainFrame.Document.m_listObjects.IndexOf(o);
						oclone = o.Clone() as ItiDrawObject;
					}

					if (_old_selected_indexs.IndexOf(nidx) == -1)
					{
						_old_selected_indexs.Add(nidx);
						_old_selected_objects.Add(oclone);
					}
				}

				ItiApp.DontRefresh = bRefresh;

				ItiApp.bNoIncreaseIndex = false;
			}

			if (e.Button == MouseButtons.Right)
			{
				// The right button always selects, and this mode is what the rest of the method
				// sees.
				m_itiCreateOption = ItiEnumCreateOption.select;
			}

			// While equation input is pending, the click only shows a message; the snapshot above
			// is already taken.
			if( !BelneTo.PropSheet.ItiPrpRect.m_bInputSettle )
			{
				MessageBox.Show(BelneTo.Properties.Resources.MsgEquInputSettle, Application.ProductName);
				return;
			}
			#endregion

			if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
			{
				// 12 screen pixels as document units; at zoom 2 that is 6. A press on the edited
				// text box or its margin closes the editor and switches to select mode.
				float fMargin = 12f / ItiApp.MainFrame.Document.m_fZoom;
				RectangleF rcEditor = ItiApp.MainFrame.TextEditor.m_itiRect.Region;
				rcEditor.Inflate(fMargin, fMargin);
				if (rcEditor.Contains(m_ptLBtnDown))
				{
					ItiApp.MainFrame.TextEditor.State = EDITOR_STATE.HIDE;
					m_itiCreateOption = ItiEnumCreateOption.select;
					if (ItiApp.MainFrame.form_view_text_object != null && ItiApp.MainFrame.form_view_text_object.IsHandleCreated)
					{
						ItiApp.MainFrame.form_view_text_object.Restore();
					}
					ItiApp.MainFrame.Workspace.Invalidate();
					ItiApp.MainFrame.UpdateToolStrip();
				}
			}

			string sPreviewName = "";
			// Creating from the preview panel reuses the previewed object's name unless it is
			// already in use, then drops the preview selection.
			if (ItiApp.IsPreviewObjectPanel && m_itiCreateOption != ItiEnumCreateOption.select && SelctedObjectAll.Count > 0)
			{
				sPreviewName = SelctedObject.Name;
				int nUsedIndex = -1;
				if (ItiApp.MainFrame.Document.IsUsedName(sPreviewName, ref nUsedIndex, 0))
				{
					sPreviewName = "";
				}
				ItiApp.IsPreviewObjectPanel = false;
				ClearSelectObjectList(sender, true);
				ItiApp.MainFrame.ClearProperty();
			}

			// The 2000-object limit applies to creation only; selecting still works at the limit.
			if (m_itiCreateOption != ItiEnumCreateOption.select && ItiDocument.GetObjectsCount(Document.m_listObjects) >= 2000)
			{
				MessageBox.Show(BelneTo.Properties.Resources.ErrorOverloadObject, Application.ProductName);
				return;
			}

			ItiEnumCreateOption temp = m_itiCreateOption;
			int nLastSelIndex = 0;

			PointF pointCoTemp;
			switch (m_itiCreateOption)
			{
				// 사각형 모양등의 특정 오브젝트를 선팅 하는 모드
				case ItiEnumCreateOption.select:

					// Guides are picked only when guides are unlocked and nothing is selected.
					if (!Document.m_bLockGuid && ObjectCount < 1)
					{
						pointCoTemp = m_ptLBtnDown;

						float fMinWidth = float.MaxValue;
						float fMinHeight = float.MaxValue;
						nIdxVGuide = -1;
						nIdxHGuide = -1;
						
						for (int i = 0; i < Document.m_listHGuide.Count; i++)
						{
							if (fMinHeight > Math.Abs(pointCoTemp.Y - Document.m_listHGuide[i]))
							{
                fMinHeight = Math.Abs(pointCoTemp.Y - Document.m_listHGuide[i]);
                nIdxHGuide = i;
							}
						}

						for (int i = 0; i < Document.m_listVGuide.Count; i++)
						{
							if (fMinWidth > Math.Abs(pointCoTemp.X - Document.m_listVGuide[i]))
							{
                fMinWidth = Math.Abs(pointCoTemp.X - Document.m_listVGuide[i]);
                nIdxVGuide = i;
							}
						}

            // Object에 영향이 주지 않도록
            m_listSelectedVGuide.Clear();
            m_listSelectedHGuide.Clear();
						// Within 3 units of a guide, the nearer direction wins, and a tie goes to
						// the vertical guide. The break leaves the switch without touching the
						// selection. With no guides both minima stay at MaxValue, so nothing is
						// picked.
						if (fMinHeight <= 3 || fMinWidth <= 3)
						{
              bIsGuideReLocation = true;
              if (fMinHeight < fMinWidth)
              {
                ItiApp.MainFrame.Workspace.Cursor = Cursors.HSplit;
                m_listSelectedHGuide.Add(Document.m_listHGuide[nIdxHGuide]);
                break;
              }

              ItiApp.MainFrame.Workspace.Cursor = Cursors.VSplit;
              m_listSelectedVGuide.Add(Document.m_listVGuide[nIdxVGuide]);
              break;
						}
					}

          ItiDrawObject itiObject;

          itiObject = GetObjectOnPoint(m_ptLBtnDown, sender, true, false, true);
					bool bControlKeyPushed;
					// Ctrl alone or Shift alone extends the selection; Ctrl+Shift together equals
					// neither and counts as a plain click.
					bControlKeyPushed = (Control.ModifierKeys == Keys.Control || Control.ModifierKeys == Keys.Shift);

          // With objects selected and m_itiResizeState not resizeMove, a click only moves an
          // already selected object to the end of the list. It neither adds to the selection nor
          // clears it.
          if (ObjectCount > 0 && m_itiResizeState != ItiEnumResize.resizeMove)
          {
            if (itiObject != null)
            {
              if (itiObject.SetSelection && _selected_objects.IndexOf(itiObject) != -1)
              {
                _selected_objects.Remove(itiObject);
                _selected_objects.Add(itiObject);
              }
            }
          }
          else
          {
            if (itiObject == null)
            {
              ClearSelectObjectList(sender, true);
              ItiApp.MainFrame.ClearProperty();
            }
            else
            {
              if( itiObject is ItiGroup )
              {
                // A click on a group selects the member under the point when there is one.
                ItiDrawObject obj = ObjectContainPoint( itiObject, m_ptLBtnDown, sender, true, false, true );
				  
                if( obj != null )
                {
                  itiObject = obj;
                }
              }

              if (itiObject is ItiCheck)
              {
                // Kept before SetSelection is set to true below.
                bPrevCheckObjectSelection = itiObject.SetSelection;
              }

              if (itiObject.SetSelection && _selected_objects.IndexOf(itiObject) != -1)
              {
                _selected_objects.Remove(itiObject);
                _selected_objects.Add(itiObject);
                // Re-clicking a selected object skips the snapshot and the property refresh.
                break;
              }

              /// 에디트 종료
              if (bControlKeyPushed && ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
              {
                ItiApp.MainFrame.TextEditor.Visible = false;
                ItiApp.MainFrame.TextEditor.Enabled = false;
              }

              // Without Ctrl or Shift the clicked object replaces the selection.
              if (!bControlKeyPushed)
              {
                ClearSelectObjectList(sender, true);
              }

              /// 오브젝트 선팅
              if (_selected_objects.IndexOf(itiObject) < 0)
                _selected_objects.Add(itiObject);

              /// previous
              _old_selected_objects.Clear();
              _old_selected_indexs.Clear();

              // The same snapshot as before, retaken for the selection just changed.
              ItiApp.bNoIncreaseIndex = true;
              bool bRefreshPrev = ItiApp.DontRefresh;
              ItiApp.DontRefresh = true;

              foreach (ItiDrawObject o in _selected_objects)
              {
                int nIdxOld;
                ItiDrawObject oldClone;

                if (o.m_bIsGroupMember)
                {
                  nIdxOld = ItiApp.MainFrame.Document.m_listObjects.IndexOf(o.m_itiGroupParent);
                  oldClone = o.m_itiGroupParent.Clone() as ItiGroup;
                }
                else
                {
                  nIdxOld = ItiApp.MainFrame.Document.m_listObjects.IndexOf(o);
                  oldClone = o.Clone() as ItiDrawObject;
                }

                if (_old_selected_indexs.IndexOf(nIdxOld) == -1)
                {
                  _old_selected_indexs.Add(nIdxOld);
                  _old_selected_objects.Add(oldClone);
                }

              }

              ItiApp.DontRefresh = bRefreshPrev;
              ItiApp.bNoIncreaseIndex = false;

              // 선택된 오브젝트 갯수가 늘어남
              bAddByLBtnDown = true;

              itiObject.SetSelection = true;

              ItiApp.MainFrame.UpdateToolStrip();

              ItiApp.MainFrame.ShowProperty();
              m_itiPrevObj = itiObject;

              ItiApp.MainFrame.Workspace.Cursor = Cursors.SizeAll;
            }

            bDoubleClickBySelect = true;
            ItiApp.MainFrame.Workspace.Invalidate();
          }


				break;

				case ItiEnumCreateOption.createText:

					ClearSelectObjectList(sender, true);
					ItiRect itiText = new ItiRect(Document);
					if (ItiApp.MainFrame.ForcedEdit_LabelTable != null)
					{
						itiText.IsInLabelTable = true;
						itiText.IsFixCharNum = false;
					}

					if (sPreviewName != "")
					{
						itiText.Name = sPreviewName;
					}

					// A name already in use, including a reused preview name, is replaced by a
					// generated one.
					if (Document.IsUsedName(itiText.Name, ref nLastSelIndex, 1))
					{
						itiText.Name = Document.GetProperName(itiText.GetType(), itiText.Index); 
					}

					// Each new object starts 1x1 at the press point and is sized by the drag that
					// follows.
					itiText.Region = new RectangleF( m_ptLBtnDown, new SizeF(1f, 1f));

					Document.m_listObjects.Add(itiText);
					itiText.m_bIsCreating = true;
					if (ItiApp.MainFrame.textOneClickMode)
						itiText.Is1ClickCreating = true;

					_selected_objects.Add(itiText);
					ItiApp.MainFrame.RefreshProperty();

					itiText.SetSelection = true;
					m_bIsObjectCreating = true;
					break;

				case ItiEnumCreateOption.createChecker:

					ClearSelectObjectList(sender, true);

					ItiCheck itiChecker = new ItiCheck(Document);

					if (ItiApp.MainFrame.ForcedEdit_LabelTable != null)
					{
						itiChecker.IsInLabelTable = true;
					}

					if (sPreviewName != "")
					{
						itiChecker.Name = sPreviewName;
					}

					if (Document.IsUsedName(itiChecker.Name, ref nLastSelIndex, 0))
					{
						itiChecker.Name = Document.GetProperName(itiChecker.GetType(), itiChecker.Index);
					}

					// 한클릭 생성과 연관이 있음 오브젝트의 생성시의 초기 사이즈	
					itiChecker.Region = new RectangleF( m_ptLBtnDown, new SizeF(1f, 1f));

					Document.m_listObjects.Add(itiChecker);
					itiChecker.m_bIsCreating = true;
					_selected_objects.Add(itiChecker);

					ItiApp.MainFrame.RefreshProperty();
					itiChecker.SetSelection = true;
					m_bIsObjectCreating = true;

					break;

				// 이미지의 리전을 받아온다.
				case ItiEnumCreateOption.createImage:

					ClearSelectObjectList(sender, true);

					ItiImage itiImage = new ItiImage(Document);

					if (ItiApp.MainFrame.ForcedEdit_LabelTable != null)
					{
						itiImage.IsInLabelTable = true;
					}

					if (sPreviewName != "")
					{
						itiImage.Name = sPreviewName;
					}

					if (Document.IsUsedName(itiImage.Name, ref nLastSelIndex, 0))
					{
						itiImage.Name = Document.GetProperName(itiImage.GetType(), itiImage.Index);
					}

					itiImage.Region = new RectangleF( m_ptLBtnDown, new Size(1, 1));
					Document.m_listObjects.Add(itiImage);
					itiImage.m_bIsCreating = true;
					_selected_objects.Add(itiImage);
					ItiApp.MainFrame.RefreshProperty();
					itiImage.SetSelection = true;
					m_bIsObjectCreating = true;

					break;

				case ItiEnumCreateOption.createShap:

					ClearSelectObjectList(sender, true);

					ItiShape itiShape = new ItiShape(Document);

					if (sPreviewName != "")
					{
						itiShape.Name = sPreviewName;
					}

					if (Document.IsUsedName(itiShape.Name, ref nLastSelIndex, 0))
					{
						itiShape.Name = Document.GetProperName(itiShape.GetType(), itiShape.Index);
					}

					if (ItiApp.MainFrame.ForcedEdit_LabelTable != null)
					{
						itiShape.IsInLabelTable = true;
					}

					itiShape.Region = new RectangleF(m_ptLBtnDown, new Size(1, 1));

					Document.m_listObjects.Add(itiShape);
					itiShape.m_bIsCreating = true;
					itiShape.m_shape = CreatingShape;

					// With no shape kind chosen the object is taken out again and the press is
					// finished as a button-up. Nothing is selected, so no snap follows.
					if( itiShape.m_shape == ItiKindShape.none )
					{
						Document.m_listObjects.Remove(itiShape);
						// 대상 오브젝스가 없는 것이면 선 선팅 부터 다시 시작 
						On_LButtonUp(sender, e);
					}
					else
					{
						itiShape.m_nNumberOfBorn = ItiRegistry.AutoValue.ItiShapeNumOfBorn;
						itiShape.m_nRoundedSize = ItiRegistry.AutoValue.ItiShapeRoundedSize;
						itiShape.Curl = 0f;

						// Lines and check marks are always edged, whatever the stored default.
						if( itiShape.m_shape == ItiKindShape.line || itiShape.m_shape == ItiKindShape.check1 || itiShape.m_shape == ItiKindShape.check2 )
						{
							itiShape.m_bEdged = true;
						}
						else
						{
							itiShape.m_bEdged = ItiRegistry.AutoValue.ItiShapeIsEdged;
						}

						itiShape.m_colorPen = ItiRegistry.AutoValue.ItiShapePenColor;
						itiShape.m_fPenWidth = ItiRegistry.AutoValue.ItiShapeFPenWidth;
						itiShape.m_bDashLine = ItiRegistry.AutoValue.ItiShapeIsDashLine;
            itiShape.m_fDash1 = ItiRegistry.AutoValue.ItiShapeFDash1;
            itiShape.m_fDash2 = ItiRegistry.AutoValue.ItiShapeFDash2;
						itiShape.m_bFilled = ItiRegistry.AutoValue.ItiShapeIsFilled;
						itiShape.m_colorBrush = ItiRegistry.AutoValue.ItiShapeBrushColor;
						itiShape.m_nFillPattern = ItiRegistry.AutoValue.ItiShapeNFillPattern;

						itiShape.m_nLineStyleBegin = ItiRegistry.AutoValue.ItiShapeLineStyleBegin;
						itiShape.m_nLineStyleEnd = ItiRegistry.AutoValue.ItiShapeLineStyleEnd;
						itiShape.m_fSizeBeginPt = ItiRegistry.AutoValue.ItiShapeSizeBeginPt;
						itiShape.m_fSizeEndPt = ItiRegistry.AutoValue.ItiShapeSizeEndPt;

						_selected_objects.Add(itiShape);

						ItiApp.MainFrame.RefreshProperty();
						itiShape.SetSelection = true;
						m_bIsObjectCreating = true;
					}

					break;

				// 텍스트 테이블 그리기
				case ItiEnumCreateOption.createRectSet:

					ClearSelectObjectList(sender, true);

					ItiRectSet itiRectSet = new ItiRectSet(Document);

					itiRectSet.Region = new RectangleF(m_ptLBtnDown, new Size(1, 1));

					Document.m_listObjects.Add(itiRectSet);
					itiRectSet.m_bIsCreating = true;
					_selected_objects.Add(itiRectSet);

					ItiRect itiRect = new ItiRect(Document);

					// The preview rect is placed far off the page and is never added to
					// m_listObjects; it is only selected with the RectSet.
					itiRect.Region = new RectangleF(-100000, -100000, 0, 0);
					itiRect.SetPreview = true;
					itiRect.SetSelection = true;

					_selected_objects.Add(itiRect);

					ItiApp.MainFrame.RefreshProperty();
					itiRectSet.SetSelection = true;
					m_bIsObjectCreating = true;

					break;

				case ItiEnumCreateOption.createTableLinker:

					ClearSelectObjectList(sender, true);

					ItiTableLink itiTableLink = new ItiTableLink(Document);

					itiTableLink.Region = new RectangleF(m_ptLBtnDown, new Size(1, 1));

					if (Document.IsUsedName(itiTableLink.Name, ref nLastSelIndex, 0))
					{
						itiTableLink.Name = Document.GetProperName(itiTableLink.GetType(), itiTableLink.Index);
					}

					Document.m_listObjects.Add(itiTableLink);
					itiTableLink.Initialize();
					itiTableLink.SetSelection = true;
					// The link starts at the row active in the main frame.
					itiTableLink.BeginRow = ItiApp.MainFrame.nActiveRowIdx;

					itiTableLink.m_bIsCreating = true;
					m_bIsObjectCreating = true;
					_selected_objects.Add(itiTableLink);
					ItiApp.MainFrame.RefreshProperty();

					break;

				case ItiEnumCreateOption.createLabelTable:

					ClearSelectObjectList(sender, true);

					ItiLabelTable itiRectGroup = new ItiLabelTable(Document);
					itiRectGroup.Region = new RectangleF(m_ptLBtnDown, new Size(1, 1));

					Document.m_listObjects.Add(itiRectGroup);

					_selected_objects.Add(itiRectGroup);
					ItiApp.MainFrame.RefreshProperty();

					itiRectGroup.SetSelection = true;
					m_bIsObjectCreating = true;

					break;

				case ItiEnumCreateOption.createRecogRegion:

					ClearSelectObjectList(sender, true);

					ItiRecogRegion itiRecogRegion = new ItiRecogRegion(Document);

					itiRecogRegion.Region = new RectangleF(m_ptLBtnDown, new Size(1, 1));

					Document.m_listObjects.Add(itiRecogRegion);

					_selected_objects.Add(itiRecogRegion);
					ItiApp.MainFrame.RefreshProperty();

					itiRecogRegion.SetSelection = true;
					m_bIsObjectCreating = true;

					break;

          // Create QR Code object
        case ItiEnumCreateOption.createQrcode:

          ClearSelectObjectList(sender, true);

          ItiQRCode itiQrCode = new ItiQRCode(Document);

          if (sPreviewName != "")
          {
            itiQrCode.Name = sPreviewName;
          }

          if (Document.IsUsedName(itiQrCode.Name, ref nLastSelIndex, 0))
          {
            itiQrCode.Name = Document.GetProperName(itiQrCode.GetType(), itiQrCode.Index);
          }

          itiQrCode.Region = new RectangleF(m_ptLBtnDown, new Size(1, 1));
          
          String qrCodeText = ItiApp.MainFrame.m_prpQRCode.m_curQRCodeText;
          String qrCodeEccLevel = ItiApp.MainFrame.m_prpQRCode.m_curQRCodeEccLevel;
          int qrCodeEccLevelN = ItiApp.MainFrame.m_prpQRCode.m_curnEccLevel;

          // An empty level means L; any level other than L, M or Q maps to H.
          if (qrCodeEccLevel == "") { qrCodeEccLevel = "L"; }

          itiQrCode.m_QRCodeText = qrCodeText;
          itiQrCode.m_QRCodeEccLevel = qrCodeEccLevel;
          itiQrCode.m_nEccLevel = qrCodeEccLevelN;
          QRCoder.QRCodeGenerator.ECCLevel qRCodeEccLevel = (qrCodeEccLevel == "L") ? QRCoder.QRCodeGenerator.ECCLevel.L :
                            ((qrCodeEccLevel == "M") ? QRCoder.QRCodeGenerator.ECCLevel.M :
                            ((qrCodeEccLevel == "Q") ? QRCoder.QRCodeGenerator.ECCLevel.Q : QRCoder.QRCodeGenerator.ECCLevel.H));

          QRCoder.QRCodeGenerator qrCodeGenerator = new QRCoder.QRCodeGenerator();
          QRCoder.QRCodeData qrCodeData = qrCodeGenerator.CreateQrCode(qrCodeText, qRCodeEccLevel, false);

          QRCoder.QRCode qrCode = new QRCoder.QRCode(qrCodeData);

          // The old image is disposed before it is replaced; the new one uses 20 pixels per
          // module.
          if (itiQrCode.m_QRCodeImage != null) { itiQrCode.m_QRCodeImage.Dispose(); }
          itiQrCode.m_QRCodeImage = qrCode.GetGraphic(20, Color.Black, Color.White);

          Document.m_listObjects.Add(itiQrCode);

          itiQrCode.m_bIsCreating = true;
          _selected_objects.Add(itiQrCode);
          ItiApp.MainFrame.RefreshProperty();

          itiQrCode.SetSelection = true;
          m_bIsObjectCreating = true;

          break;
			}

			// Rebuilt on every press. It lists unselected objects, with the members of unselected
			// groups, table links and label tables; members of selected containers are left out.
			Document.m_lstNotSelected_Objects.Clear();

			for (int i = 0; i < Document.m_listObjects.Count; ++i)
			{
				ItiDrawObject objNotSelected;
				objNotSelected = Document.m_listObjects[i];
				if (!objNotSelected.SetSelection)
				{
					Document.m_lstNotSelected_Objects.Add(objNotSelected);

					if (objNotSelected is ItiGroup)
					{
						foreach (ItiDrawObject itiSubs in ((ItiGroup)objNotSelected).m_listGroupObject)
						{
							Document.m_lstNotSelected_Objects.Add(itiSubs);
						}
					}

					if (objNotSelected is ItiTableLink)
					{
						foreach (ItiRect itiRect_ in ((ItiTableLink)objNotSelected).m_listLinkRect)
						{
							Document.m_lstNotSelected_Objects.Add(itiRect_);
						}
					}

					if (objNotSelected is ItiLabelTable)
					{
						foreach (ItiDrawObject itiSubs in ((ItiLabelTable)objNotSelected).m_listRects)
						{
							Document.m_lstNotSelected_Objects.Add(itiSubs);
						}

						foreach (ItiDrawObject itiSubs in ((ItiLabelTable)objNotSelected).m_listChecks)
						{
							Document.m_lstNotSelected_Objects.Add(itiSubs);
						}

						foreach (ItiDrawObject itiSubs in ((ItiLabelTable)objNotSelected).m_listShapes)
						{
							Document.m_lstNotSelected_Objects.Add(itiSubs);
						}

						foreach (ItiDrawObject itiSubs in ((ItiLabelTable)objNotSelected).m_listImages)
						{
							Document.m_lstNotSelected_Objects.Add(itiSubs);
						}

						foreach (ItiDrawObject itiSubs in ((ItiLabelTable)objNotSelected).m_listQrcode)
						{
							Document.m_lstNotSelected_Objects.Add(itiSubs);
						}
					}
				}
			}

			// Restores the mode read before the switch; the snap below tests it.
			m_itiCreateOption = temp;

			#region Magnetic Line에 오브젝트 생성시 시작점에 정렬한다. 2012.05.22

			switch (m_itiCreateOption)
			{
				case ItiEnumCreateOption.createText:
				case ItiEnumCreateOption.createImage:
				case ItiEnumCreateOption.createShap:
				case ItiEnumCreateOption.createRectSet:
				case ItiEnumCreateOption.createTableLinker:
				case ItiEnumCreateOption.createRecogRegion:
				case ItiEnumCreateOption.createLabelTable:
				case ItiEnumCreateOption.createChecker:
        case ItiEnumCreateOption.createQrcode:
					{
						// Nothing selected, for example after a shape with no kind was removed,
						// means there is nothing to snap.
						if (ObjectCount < 1)
						{
							return;
						}
					
						// 오브젝스 생성시 지터링 해결하기 위해.
						ItiGridSnapDirection itiGridSnapDirect = Document.m_itiGridSnapDirect; // 아래 데이터를 리저브 시킨다(임시방편)
						// 자석한번 시키고 다시 객체를 오른쪽 정렬 시킨 후 이동한 내용 데이터를 없앤다.
						Document.m_itiGridSnapDirect = ItiGridSnapDirection.LeftTop;
						// 자석 한번 시키기
						m_itiResizeState = ItiEnumResize.resizeRound;
            if (!ResizeObject(sender, m_ptLBtnDown, 0))
            {
                return; 
            }
						Document.m_itiGridSnapDirect = itiGridSnapDirect;
						// The drag continues from the snapped corner instead of the raw press
						// point.
						m_ptLBtnDown = _selected_objects[0].Region.Location;
						break;
					}
			}	
			#endregion
		}

		public void On_RButtonUp(object sender, MouseEventArgs e)
		{
			// 마우스 오른쪽 클릭에서 Grid가 활성화되고 ObjectView 타입이 FarPoint.Win.Spread.FpSpread 라는 것을 체크

			if (!(sender is FarPoint.Win.Spread.FpSpread)) return;

			PointF ptCurMouse;

			// The sender is the grid, so the cursor's screen position is mapped into the workspace
			// instead of using e.Location.
			Point mousePoint = Cursor.Position;
			Background itiBK = ItiApp.MainFrame.Workspace;
			mousePoint = ((Control)itiBK).PointToClient(mousePoint);
			
			if (!ItiDocument.DisplaySystemPixelUnit)
				ptCurMouse = ConvertToUnitPoint(mousePoint);
			else
				ptCurMouse = ConvertToLogicPixel(mousePoint);

			// The centre offset is applied only when there is a background image.
			if (Document.BackgroundImage != null)
			{
				ptCurMouse.X -= Document.BackgroundImage.Width / 2;
				ptCurMouse.Y -= Document.BackgroundImage.Height / 2;
			}

			ItiDrawObject itiObject;
			itiObject = GetObjectOnPoint(ptCurMouse, itiBK, true, false, false);

			if (itiObject == null)
			{
				// 오브젝트가 선택되지 않았을 경우
				return;
			}

			if (itiObject is ItiRect)
			{
				ItiRect text = (ItiRect)itiObject;
				// The column under the right click, from m_nRDownCol, becomes the text object's
				// TableFieldIndex.
				text.TableFieldIndex = ItiApp.MainFrame.m_nRDownCol;
				text.Invalidate();

				// AfterProperty   -- right click on text or contents
				ItiApp.MainFrame.ShowProperty();
			}
		}
		#endregion
	}
}
