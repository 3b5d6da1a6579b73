/*
 * Searches and replaces text in the drawing's text objects and in the cells of the single
 * spreadsheet sheet, either one hit at a time or all at once. makeFindAndReplaceList decides what
 * is searched: the selected text objects and cells when two or more are selected, otherwise every
 * document object and every cell from the second column on. The Next and Replace handlers resume
 * from the positions kept in the index fields: FindInObject walks objects, groups and label-table
 * cells first, then FindInTable walks the cells column by column. ReplaceInItiRect or
 * ReplaceInTable changes the current hit before the next search. Typing in either box restarts the
 * search, and so does activation, unless the main window's selection still equals the snapshot
 * taken when the dialog was last left.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using BelneTo.Extension;
using BelneTo.Objects;

namespace BelneTo.PropSheet.Commons
{
	/// <summary>
	/// 	<para>■コード概要 : 置換機能クラス</para>
	/// 	<para>■留意事項 : なし</para>
	/// </summary>
	public class ReplaceString : Form
	{
		/// <summary>
		/// -1 means no current hit; otherwise it is the position in m_listSelectedObject of the
		/// text object, group or label table holding the last hit, which FindInObject resumes after
		/// or, for containers, inside.
		/// </summary>
		private int m_nIdxItiRect = -1;		//m_listSelectedObjectの選択されたオブジェクトしかループしない。
		/// <summary>
		/// Position of the last hit inside the group's m_listGroupObject; it only has meaning while
		/// m_nIdxItiRect points at a group.
		/// </summary>
		private int m_nIdxGroupRect = -1;	//GroupオブジェクトはListObjectの中にGroupとして存在する。
		/// <summary>
		/// Cells are numbered column by column from the second sheet column: with 5 rows, index 7
		/// is row 7 % 5 = 2 and column 7 / 5 + 1 = 2. FindInTable, ReplaceInTable and
		/// makeFindAndReplaceList all use this same mapping.
		/// </summary>
		private int m_nIdxTableCell = -1;	//Table上のセルを保持するListの[index]
		/// <summary>
		/// Position of the last hit in the label table's m_listRects, whether that label table is
		/// at top level or inside a group.
		/// </summary>
		private int m_nIdxLabelTable = -1;	//LabelMapTableのItiRects上のListを選択するIndexを保持する変数。
		/// <summary>
		/// Either a new list of the selected text objects or the document's m_listObjects list
		/// itself; in the second case, changes to the document are seen directly.
		/// </summary>
		private List<ItiDrawObject> m_listSelectedObject = null;	//今回のループの置き換え対象になるオブジェクトのリスト。
		/// <summary>
		/// Indexed [row][column]; column 0 is left false and the array has one more row than the
		/// sheet.
		/// </summary>
		private bool[][] m_listSelectedCell = null;	//今回のループの置き換え対象になるセルを入れるリスト。
		/// <summary>
		/// When false, any cell may match; makeFindAndReplaceList recomputes it each time it runs.
		/// </summary>
		private bool m_bEnable;	//セル置き換え時のEnable判断用。セルが２つ以上選択されている時は、選択されたセルだけを置き換える。
		/// <summary>
		/// While true, Next and Replace skip the object search and go straight to the table; it is
		/// cleared when a search round ends or is restarted.
		/// </summary>
		private bool bIsNoInObject = false;	//オブジェクトの検索が最後まで終わった時にtrueにする。
		/// <summary>
		/// What the main window had selected when the dialog was last left: its objects, then the
		/// row, column, row count and column count of each range selected on the sheet.
		/// </summary>
		private List<object> m_listLeftSelection = null;

		/// <summary>
		/// Disposed together with the form in Dispose.
		/// </summary>
		private IContainer components = null;
		private Button butClose;
		private Button butNext;
		private TextBoxEx textFind;
		/// <summary>
		/// When checked, text keeps its width as typed; when unchecked, both the term and the
		/// searched text pass through ItiDocument.JaHalf2Full before they are compared.
		/// </summary>
		private CheckBox checkIdentWH;
		private CheckBox checkMatchAll;
		private GroupBox groupBox1;
		private CheckBox checkTable;
		private CheckBox checkRect;
		private Label label1;
		/// <summary>
		/// When checked, case is kept; when unchecked, both sides are lowercased before they are
		/// compared.
		/// </summary>
		private CheckBox checkIdentCaptain;
		private Button butReplace;
		private Button butRplaceAll;
		private Label label2;
		private TextBoxEx textReplace;

		public ReplaceString( )
		{
			InitializeComponent( );
			MainClasses.BelneToLib.ResetControlFont( this );
			textFind.Focus( );
			// Sets the initial enabled states; the search lists are not built until Load.
			UpdateControls( );
		}

		/// <summary>
		/// <para>アクティブテキストの有無などの各種コントロールの制御をする。</para>
		/// </summary>
		public void UpdateControls( )
		{

			// Looks only at top-level text objects and at the cells of top-level label tables.
			bool bFindObject = false;
			foreach ( ItiDrawObject obj in ItiApp.MainFrame.Document.m_listObjects )
			{
				if ( obj is ItiRect && ( ( ItiRect )( obj ) ).Text != "" )
				{
					bFindObject = true;
					break;
				}
				else if ( obj is ItiLabelTable )
				{
					ItiLabelTable labelTable = obj as ItiLabelTable;

					// This break leaves only the inner loop; the outer loop keeps scanning, but
					// bFindObject stays true.
					foreach ( ItiDrawObject labelTableObj in labelTable.m_listRects )
					{
						if ( labelTableObj is ItiRect && ( ( ItiRect )( labelTableObj ) ).Text != "" )
						{
							bFindObject = true;
							break;
						}
					}
				}
			}

			// An empty document, or one where no text was found, disables the object search.
			checkRect.Enabled = ItiApp.MainFrame.Document.m_listObjects.Count > 0 ? bFindObject : false;
			// The table search needs exactly one sheet and m_bTableDataLinked false.
			checkTable.Enabled = ItiApp.MainFrame.GetSpread( ).Sheets.Count == 1 && !ItiApp.MainFrame.Document.m_itiTable.m_bTableDataLinked;
			
			// Unchecking a disabled box keeps the button rule below and the search handlers from
			// acting on the table.
			if( !checkTable.Enabled )
			{
				checkTable.Checked = false;
			}

			// Searching needs a non-empty term and at least one area that is both enabled and
			// checked; Replace and Replace All follow the same rule.
			butNext.Enabled = textFind.Text != "" && ( ( checkTable.Enabled && checkTable.Checked ) || ( checkRect.Enabled && checkRect.Checked ) );
			butReplace.Enabled = butNext.Enabled;
			butRplaceAll.Enabled = butNext.Enabled;
		}

		//--------------------------------------------------------------------------------
		/// <summary>
		/// 検索チェックボックスがチェックされていて、テキスト領域に文字が一個以上入っている時
		/// これを選択すると、 前の検索で見つけた状態から次の文字を探す。
		/// </summary>
		/// <param name="sender">ダイアログボタンClick時のオブジェクト</param>
		/// <param name="e">EventArgsイべント引数</param>
		void butNext_Click( object sender, EventArgs e )
		{
			String strFind = textFind.Text;

			if ( strFind == "" )
			{
				return;
			}

			// The object search runs until it has no more hits for the round; after that,
			// bIsNoInObject sends later clicks straight to the table.
			if ( checkRect.Checked && !bIsNoInObject )
			{
				// FindInObject starts after the previous hit and updates the group and label-table
				// positions through its ref arguments.
				m_nIdxItiRect = FindInObject( m_nIdxItiRect, ref m_nIdxGroupRect, ref m_nIdxLabelTable, strFind );
				if ( m_nIdxItiRect >= 0 )
				{
					// The redraw and property refresh show the newly selected object, and focus
					// returns to the dialog so Enter keeps searching.
					ItiApp.MainFrame.Workspace.Invalidate( );

					ItiApp.MainFrame.ShowProperty( );
					this.Focus( );
					return;
				}
				else
				{
					// No more object hits: any label table in editing mode is returned to NORMAL
					// and the selection is cleared, then the same click falls through to the table
					// search.
					if ( ItiApp.MainFrame.ForcedEdit_LabelTable != null && ItiApp.MainFrame.ForcedEdit_LabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING )
					{
						ItiApp.MainFrame.ForcedEdit_LabelTable.State = ItiLabelTable.ItiLabelTableState.NORMAL;
					}
					ItiApp.MainFrame.View.SelctedObjectAll.Clear( );
					ItiApp.MainFrame.Workspace.Invalidate( );

					ItiApp.MainFrame.ShowProperty( );
					this.Focus( );
					bIsNoInObject = true;
//Itirect置きかえ終了
				}
			}

			//Table置き換え開始
			if ( checkTable.Checked )
			{
				// Continues after the previous cell; a hit returns with bIsNoInObject still set,
				// so the next click carries on in the table.
				m_nIdxTableCell = FindInTable( m_nIdxTableCell, strFind );
				if ( m_nIdxTableCell >= 0 )
				{
					return;
				}
			}

			//変数を初期化して検索ループを終了
			bIsNoInObject = false;
			// Both areas are exhausted, so every position goes back to -1 and the next search
			// starts from the beginning.
			m_nIdxItiRect = -1;
			m_nIdxTableCell = -1;
			// Both indices were just set to -1, so this holds whenever at least one area is
			// checked; with no area checked, no message is shown.
			if ( ( checkRect.Checked && m_nIdxItiRect < 0 && !checkTable.Checked ) ||
				( !checkRect.Checked && m_nIdxTableCell < 0 && checkTable.Checked ) ||
				( checkRect.Checked && m_nIdxItiRect < 0 && checkTable.Checked && m_nIdxTableCell < 0 ) )
			{
				ItiApp.MainFrame.View.SelctedObjectAll.Clear( );
				ItiApp.MainFrame.Workspace.Invalidate( );

				ItiApp.MainFrame.ShowProperty( );
				this.Focus( );
				//最後まで検索した時は、最初から検索を続けるかを確認する。
				if ( MessageBox.Show( Properties.Resources.ReplaceString0, Application.ProductName, MessageBoxButtons.YesNo ) == DialogResult.Yes )
				{
					// Yes keeps the dialog open with the positions reset, so the next click
					// searches from the start.
					return;
				}
				else
				{
					// No closes the dialog, and OnFormClosing then hides the row selector.
					this.Close( );
				}
			}
		}
		/// <summary>
		/// 置き換えクラスのNextClickでつかうSubRoutine、見つかったオブジェクトが何番目のオブジェクトかを返す。
		/// </summary>
		/// <param name="nIdxRect">m_listSelectedObjectの中にあるオブジェクトの位置。検索のスタートポイント</param>
		/// <param name="nSubGroupIdx">Groupオブジェクトの中にあるオブジェクトリストの位置</param>
		/// <param name="nSubLabelTableIdx">Labelのセル位置</param>
		/// <param name="strFind">探す対象になるテキスト</param>
		/// <returns>最新の検索を終わらせた位置を返す</returns>
		private int FindInObject( int nIdxRect, ref int nSubGroupIdx, ref int nSubLabelTableIdx, string strFind )
		{
			// Returns the m_listSelectedObject position that holds the next match after nIdxRect,
			// or -1, and selects the match in the view; for a hit in a group or label table, the
			// ref arguments receive the member and cell positions used to resume next time.
			MainFrame mainFrame = ItiApp.MainFrame;
			bool bIgnoreCase = checkIdentCaptain.Checked, bIgnoreWide = checkIdentWH.Checked, bFullMatchSearch = checkMatchAll.Checked;
			// The term and each candidate text are normalised the same way: converted to full
			// width unless checkIdentWH is checked, and lowercased unless checkIdentCaptain is
			// checked.
			strFind = ( ( bIgnoreWide ) ? strFind : ItiDocument.JaHalf2Full( strFind ) );
			strFind = ( ( bIgnoreCase ) ? strFind : strFind.ToLower( ) );
			bool bFind;
			string strText = "";

			try
			{
				int nSelectedIdx = nIdxRect;
				int nBackUpIdx = nIdxRect;
				nIdxRect = -1;

				// The view selection is cleared first, so after the call only the new hit, if any,
				// is selected.
				mainFrame.View.ClearSelectObjectList( mainFrame.Workspace, true );
				if ( nBackUpIdx >= 0 && nBackUpIdx < m_listSelectedObject.Count )
				{
					// A container hit may hold more matches, so stepping back one makes the loop
					// below revisit the same group or label table; after a hit at position 4, the
					// loop starts again at 4 instead of 5.
					if ( m_listSelectedObject[nBackUpIdx] is ItiGroup || m_listSelectedObject[nBackUpIdx] is ItiLabelTable )
					{
						nBackUpIdx--;
					}

				}

				// Positions before the start are not visited in this call; the loop does not wrap
				// around.
				for ( int nColptainIdx = Math.Max( 0, nBackUpIdx + 1 ); nColptainIdx < m_listSelectedObject.Count; nColptainIdx++ )
				{
					if ( m_listSelectedObject[nColptainIdx] is ItiRect )
					{
						if ( ( m_listSelectedObject[nColptainIdx] as ItiRect ).TableFieldIndex > -1 && mainFrame.Document.m_itiTable.m_bTableDataLinked ||
							 ( ( ItiRect )( m_listSelectedObject[nColptainIdx] ) ).IsInLabelTable )
						{
							//属性値は置き換え対象で入れないようにする
							//LabelTableのアイテムも置き換え対象に入れないようにする
							continue;
						}

						strText = ( ( ItiRect )( m_listSelectedObject[nColptainIdx] ) ).Text;
						strText = ( ( bIgnoreWide ) ? strText : ItiDocument.JaHalf2Full( strText ) );
						strText = ( ( bIgnoreCase ) ? strText : strText.ToLower( ) );
						// 完全一致の時はabcとxabcyは違う文字列として処理する
						if ( bFullMatchSearch )
						{
							bFind = ( strText == strFind );
						}
						else
						{
							bFind = ( strText.IndexOf( strFind ) != -1 );
						}

						if ( !bFind )
						{
							continue;
						}

						// A label table left in editing mode by an earlier hit is returned to
						// NORMAL before another object is selected.
						if ( mainFrame.ForcedEdit_LabelTable != null && mainFrame.ForcedEdit_LabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING )
						{
							mainFrame.ForcedEdit_LabelTable.State = ItiLabelTable.ItiLabelTableState.NORMAL;
						}
						nIdxRect = nColptainIdx;
						m_listSelectedObject[nIdxRect].SetSelection = true;
						mainFrame.View.SelctedObjectAll.Add( m_listSelectedObject[nIdxRect] );

						return nIdxRect;
					}
					else if ( m_listSelectedObject[nColptainIdx] is ItiGroup )
					{
						// Only the group holding the last hit resumes at its saved member; any
						// other group starts at its first member.
						if ( nColptainIdx != nSelectedIdx )
						{
							nSubGroupIdx = -1;
						}
						ItiGroup groupObj = m_listSelectedObject[nColptainIdx] as ItiGroup;

						// Stepping back one makes the member loop enter the same label table
						// again, where the saved cell position carries the search on.
						if ( nSubGroupIdx >= 0 && nSubGroupIdx < groupObj.m_listGroupObject.Count && groupObj.m_listGroupObject[nSubGroupIdx] is ItiLabelTable )
						{
							// 前回LabelTableの中で見つかった時は、同じLabelTableの続きから検索する
							nSubGroupIdx = nSubGroupIdx - 1;
						}

						for ( int nSubGroupObjectIdx = Math.Max( 0, nSubGroupIdx + 1 ); nSubGroupObjectIdx < groupObj.m_listGroupObject.Count; nSubGroupObjectIdx++ )
						{
							if ( groupObj.m_listGroupObject[nSubGroupObjectIdx] is ItiRect )
							{
								if ( ( groupObj.m_listGroupObject[nSubGroupObjectIdx] as ItiRect ).TableFieldIndex > -1 && mainFrame.Document.m_itiTable.m_bTableDataLinked )
								{
									//属性値は置き換え対象で入れないようにする
									continue;
								}
								strText = ( ( ItiRect )( groupObj.m_listGroupObject[nSubGroupObjectIdx] ) ).Text;
								strText = ( ( bIgnoreWide ) ? strText : ItiDocument.JaHalf2Full( strText ) );
								strText = ( ( bIgnoreCase ) ? strText : strText.ToLower( ) );
								//完全一致の時はabcとxabcyは違う文字列として処理する
								if ( bFullMatchSearch )
								{
									bFind = ( strText == strFind );
								}
								else
								{
									bFind = ( strText.IndexOf( strFind ) != -1 );
								}
								if ( !bFind )
								{
									continue;
								}

								if ( mainFrame.ForcedEdit_LabelTable != null && mainFrame.ForcedEdit_LabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING )
								{
									mainFrame.ForcedEdit_LabelTable.State = ItiLabelTable.ItiLabelTableState.NORMAL;
								}
								nIdxRect = nColptainIdx;
								nSubGroupIdx = nSubGroupObjectIdx;
								// Clearing the cell position matters: the loop resumes at the next
								// member, and a label table there would pass the resume test below
								// and skip its first cells.
								nSubLabelTableIdx = -1;
								groupObj.m_listGroupObject[nSubGroupObjectIdx].SetSelection = true;
								mainFrame.View.SelctedObjectAll.Add( groupObj.m_listGroupObject[nSubGroupObjectIdx] );

								return nIdxRect;
							}
							else if ( groupObj.m_listGroupObject[nSubGroupObjectIdx] is ItiLabelTable )
							{
								// The cell index is kept only for the label table that holds the
								// last hit; any other label table starts at its first cell.
								if ( nColptainIdx != nSelectedIdx || nSubGroupObjectIdx != nSubGroupIdx + 1 )
								{
									nSubLabelTableIdx = -1;
								}
								ItiLabelTable labelTableObj = groupObj.m_listGroupObject[nSubGroupObjectIdx] as ItiLabelTable;

								for ( int nLabelTableIdx = Math.Max( 0, nSubLabelTableIdx + 1 ); nLabelTableIdx < labelTableObj.m_listRects.Count; nLabelTableIdx++ )
								{
									if ( labelTableObj.m_listRects[nLabelTableIdx] != null )
									{
										if ( labelTableObj.m_listRects[nLabelTableIdx].TableFieldIndex > -1 && mainFrame.Document.m_itiTable.m_bTableDataLinked )
										{
											//属性値は置き換え対象で入れないようにする
											continue;
										}

										strText = labelTableObj.m_listRects[nLabelTableIdx].Text;
										strText = ( ( bIgnoreWide ) ? strText : ItiDocument.JaHalf2Full( strText ) );
										strText = ( ( bIgnoreCase ) ? strText : strText.ToLower( ) );
										//完全一致の時はabcとxabcyは違う文字列として処理する
										if ( bFullMatchSearch )
										{
											bFind = ( strText == strFind );
										}
										else
										{
											bFind = ( strText.IndexOf( strFind ) != -1 );
										}

										if ( bFind )
										{
											if ( mainFrame.ForcedEdit_LabelTable != null && mainFrame.ForcedEdit_LabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING )
											{
												mainFrame.ForcedEdit_LabelTable.State = ItiLabelTable.ItiLabelTableState.NORMAL;
											}
											nIdxRect = nColptainIdx;
											nSubGroupIdx = nSubGroupObjectIdx;
											nSubLabelTableIdx = nLabelTableIdx;

											labelTableObj.m_listRects[nLabelTableIdx].SetSelection = true;
											mainFrame.View.SelctedObjectAll.Add( (ItiDrawObject)( labelTableObj.m_listRects[nLabelTableIdx] ) );
											// Converts the rect position into the cell's row and
											// column. The formula treats the rects as grouped per
											// cell, with cells ordered row by row: with 2 rows, 3
											// columns and 12 rects there are 2 rects per cell, and
											// position 9 gives row 9 / 6 = 1 and column (9 / 2) %
											// 3 = 1.
											int nRowCont = labelTableObj.m_nNumRows;
											int nColCont = labelTableObj.m_nNumColumns;
											int nRowBoxNum = ( labelTableObj.m_listRects.Count / ( nRowCont * nColCont ) );
											int nTemp = ( nLabelTableIdx / ( nRowBoxNum * nColCont ) );
											int nColPos = ( nLabelTableIdx / nRowBoxNum ) % nColCont;
											int nRowPos = nTemp;

											//見つかったセルの行と列にFocus位置を合わせる
											labelTableObj.ForcedColIdx = nColPos;
											labelTableObj.ForcedRowIdx = nRowPos;
											// The label table stays in EDITING at that row and
											// column until a later hit or the end of the search
											// resets the editing table to NORMAL.
											labelTableObj.State = ItiLabelTable.ItiLabelTableState.EDITING;

											return nIdxRect;
										}
									}

								}
							}
						}

					}
					else if ( m_listSelectedObject[nColptainIdx] is ItiLabelTable )
					{
						// A top-level label table resumes at the saved cell only when it held the
						// last hit.
						if ( nColptainIdx != nSelectedIdx )
						{
							nSubLabelTableIdx = -1;
						}

						ItiLabelTable labelTableObj = m_listSelectedObject[nColptainIdx] as ItiLabelTable;

						for ( int nLabelTableIdx = Math.Max( 0, nSubLabelTableIdx + 1 ); nLabelTableIdx < labelTableObj.m_listRects.Count; nLabelTableIdx++ )
						{
							if ( labelTableObj.m_listRects[nLabelTableIdx] != null )
							{
								if ( labelTableObj.m_listRects[nLabelTableIdx].TableFieldIndex > -1 && mainFrame.Document.m_itiTable.m_bTableDataLinked )
								{
									//属性値は置き換え対象で入れないようにする
									continue;
								}

								strText = labelTableObj.m_listRects[nLabelTableIdx].Text;
								strText = ( ( bIgnoreWide ) ? strText : ItiDocument.JaHalf2Full( strText ) );
								strText = ( ( bIgnoreCase ) ? strText : strText.ToLower( ) );
								bool fblFind;
								//完全一致の時はabcとxabcyは違う文字列として処理する
								if ( bFullMatchSearch )
								{
									fblFind = ( strText == strFind );
								}
								else
								{
									fblFind = ( strText.IndexOf( strFind ) != -1 );
								}

								if ( fblFind )
								{
									if ( mainFrame.ForcedEdit_LabelTable != null && mainFrame.ForcedEdit_LabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING )
									{
										mainFrame.ForcedEdit_LabelTable.State = ItiLabelTable.ItiLabelTableState.NORMAL;
									}
									nIdxRect = nColptainIdx;
									nSubLabelTableIdx = nLabelTableIdx;

									labelTableObj.m_listRects[nLabelTableIdx].SetSelection = true;
									mainFrame.View.SelctedObjectAll.Add( (ItiDrawObject)( labelTableObj.m_listRects[nLabelTableIdx] ) );

									int iRowCont = labelTableObj.m_nNumRows;
									int iColCont = labelTableObj.m_nNumColumns;
									// Uses the same row and column mapping as a label table inside
									// a group.
									int iRowBoxNum = ( labelTableObj.m_listRects.Count / ( iRowCont * iColCont ) );
									int iTemp = ( nLabelTableIdx / ( iRowBoxNum * iColCont ) );
									int iColPos = ( nLabelTableIdx / iRowBoxNum ) % iColCont;
									int iRowPos = iTemp;
									//見つかったセルの行と列にFocus位置を合わせる
									labelTableObj.ForcedColIdx = iColPos;
									labelTableObj.ForcedRowIdx = iRowPos;
									labelTableObj.State = ItiLabelTable.ItiLabelTableState.EDITING;

									return nIdxRect;
								}
							}
						}

					}
				}
				// Nothing is left, so both sub-positions are reset and a restarted search does not
				// resume inside a container.
				nSubGroupIdx = -1;
				nSubLabelTableIdx = -1;
			}
			//ここからエラー
			catch ( Exception e )
			{
				// Errors are logged and reported as no hit, which ends the object search for the
				// caller.
				ItiApp.WriteBJYLogFile( e.ToString( ) );
				nSubGroupIdx = -1;
			}

			return -1;
		}

		/// <summary>
		/// 置き換えクラスのNextClickでつかうSubRoutine。
		/// <para>セルの位置</para>とセルを返す
		/// </summary>
		/// <param name="nIdxTable">現在選択されているセルの位置</param>
		/// <param name="strFind">探す対象になるテキスト</param>
		/// <returns>次に選択された場所が返されます</returns>
		int FindInTable( int nIdxTable, string strFind )
		{
			// Returns the linear index of the next matching cell after nIdxTable, or -1, and moves
			// the sheet's active cell to that cell.
			MainFrame mainFrame = ItiApp.MainFrame;
			bool bIgnoreCase = checkIdentCaptain.Checked, bIgnoreWide = checkIdentWH.Checked, bFullMatchSearch = checkMatchAll.Checked;
			strFind = ( ( bIgnoreWide ) ? strFind : ItiDocument.JaHalf2Full( strFind ) );
			strFind = ( ( bIgnoreCase ) ? strFind : strFind.ToLower( ) );
			bool bFind;
			string strText = "";
			try
			{
				// With any other sheet count, the table is not searched and -1 comes back.
				if ( ItiApp.MainFrame.GetSpread( ).Sheets.Count == 1 )
				{
					SheetView sheetView = ItiApp.MainFrame.GetSpread( ).Sheets[0];
					// Column 0 is not searched: the loop covers ColumnCount - 1 columns, starting
					// at column 1.
					int rowBoxCont = sheetView.ColumnCount - 1;
					int rowCont = sheetView.RowCount;
					int rowPos = -1;
					int colPos = -1;
					int nSelectedTableIdx = nIdxTable;
					nIdxTable = -1;
					for ( int nTableIdx = Math.Max( 0, nSelectedTableIdx + 1 ); nTableIdx < rowBoxCont * rowCont; nTableIdx++ )
					{
						colPos = ( nTableIdx / rowCont ) + 1;
						rowPos = ( nTableIdx ) % rowCont;
						strText = Convert.ToString( sheetView.GetText( rowPos, colPos ) );

						strText = ( ( bIgnoreWide ) ? strText : ItiDocument.JaHalf2Full( strText ) );
						strText = ( ( bIgnoreCase ) ? strText : strText.ToLower( ) );
						//完全一致の時はabcとxabcyは違う文字列として処理する
						if ( bFullMatchSearch )
						{
							bFind = ( strText == strFind );
						}
						else
						{
							bFind = ( strText.IndexOf( strFind ) != -1 );
						}

						if ( bFind )
						{
							//セルが２つ以上選択されている時は選択されたセルだけを対象にする
							if ( !m_bEnable || ( m_bEnable && m_listSelectedCell[rowPos][colPos] ) )
							{
								// Object selection is cleared so that only the cell hit shows as
								// selected.
								mainFrame.View.ClearSelectObjectList( mainFrame.Workspace, true );
								nIdxTable = nTableIdx;
								sheetView.ClearSelection( );
								sheetView.SetActiveCell( rowPos, colPos, false );
								sheetView.FpSpread.ShowActiveCell( VerticalPosition.Center, HorizontalPosition.Center );
								// The row selector stays visible until the dialog closes, when
								// OnFormClosing hides it.
								sheetView.ShowRowSelector = true;
								ItiApp.MainFrame.ShowTablePane( );
								return nTableIdx;
							}
						}
					}
				}

				return -1;
			}
			//ここからエラー
			catch ( Exception e )
			{
				// Errors are logged and end the table search as if no cell matched.
				ItiApp.WriteBJYLogFile( e.ToString( ) );
				return -1;
			}
		}
		/// <summary>
		/// 置き換えクラスのReplaceClickでつかうSubRoutine。
		/// <para>全角/半角を区別せずに、文章から検索単語を見つけて、位置や長さを返す</para>
		/// </summary>
		/// <param name="strFind">探す対象になるテキスト</param>
		/// <param name="strSource">検索される文章</param>
		/// <param name="nStart">見つかった文章内のインデックス</param>
		/// <returns>見つかった部分の長さ。見つからない時は-1</returns>
		public static int GetSourceLength( string strFind, string strSource, ref int nStart )
		{
			// Finds where strFind occurs in strSource when both are compared after
			// ItiDocument.JaHalf2Full, and gives the start and length in strSource's own
			// characters, since every slice is cut from the unconverted source before it is
			// converted.
			int nLeng = -1;

			try
			{
				string strSrc;
				string strTemp;
				string strFindWide = ItiDocument.JaHalf2Full( strFind );

				// Grows a prefix one character at a time, so the first i that matches is where the
				// earliest-ending match ends.
				for ( int i = 0; i < strSource.Length; i++ )
				{
					strSrc = ItiDocument.JaHalf2Full( strSource.Substring( 0, i + 1 ) );
					if ( strSrc.IndexOf( strFindWide ) >= 0 )
					{
						// Then shrinks the slice from the left: the first n whose slice still
						// contains the term gives the shortest match. If the prefix first matches
						// at i = 4 and the slice from n = 4 does not contain the term but the one
						// from n = 3 does, nStart is 3 and the length is 2.
						for ( int n = i; n >= 0; n-- )
						{
							strTemp = strSource.Substring( n, ( ( i + 1 ) - n ) );
							//数値以外でも比較するために毎回変換してします
							strTemp = ItiDocument.JaHalf2Full( strTemp );
							if ( strTemp.IndexOf( strFindWide ) != -1 )
							{
								nStart = n;
								return i - n + 1;
							}
						}
					}
				}
				// No match, including an empty source: both outputs are -1.
				nStart = -1;
				return -1;

			}
			catch ( Exception e )
			{
				// On an exception, nStart keeps its input value and -1 is returned.
				ItiApp.WriteBJYLogFile( e.ToString( ) );
			}

			return nLeng;
		}

		/// <summary>
		/// 置換ボタンクリックの時
		/// </summary>
		/// <param name="sender">ダイアログボタンクリック時のオブジェクト</param>
		/// <param name="e">EventArgsイべント引数</param>
		void butReplace_Click( object sender, EventArgs e )
		{
			// Each click replaces the current hit and then moves to the next one; when there is no
			// current hit, it only finds and selects the first.
			MainFrame mainFrame = ItiApp.MainFrame;
			string strFind = textFind.Text;
			string strReplace = textReplace.Text;
			bool bChange = false;

			// The object part runs only when there is a document.
			if ( mainFrame.Document != null && checkRect.Checked && !bIsNoInObject )
			{
				// With no current object hit, the method only searches from the start, so the
				// first click selects a hit before anything is changed.
				if ( m_nIdxItiRect < 0 )
				{
					m_nIdxGroupRect = m_nIdxLabelTable = -1;
					m_nIdxItiRect = FindInObject( -1, ref m_nIdxGroupRect, ref m_nIdxLabelTable, strFind );
				}
				else
				{
					// A false result from an exception leaves m_nIdxItiRect on the old hit, and
					// the method returns below without moving.
					bChange = ReplaceInItiRect( m_nIdxItiRect, m_nIdxGroupRect, m_nIdxLabelTable, strFind, strReplace );
				}
				if ( bChange )
				{
					// Searching resumes after the replaced object, or after the replaced member or
					// cell inside a container.
					m_nIdxItiRect = FindInObject( m_nIdxItiRect, ref m_nIdxGroupRect, ref m_nIdxLabelTable, strFind );
				}

				if ( m_nIdxItiRect >= 0 )
				{
					mainFrame.Workspace.Invalidate( );

					mainFrame.ShowProperty( );
					this.Focus( );
					return;
				}
				else
				{
					// Objects are exhausted: the same clean-up as in butNext_Click runs, then the
					// table part runs in this same click.
					if ( mainFrame.ForcedEdit_LabelTable != null && mainFrame.ForcedEdit_LabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING )
					{
						mainFrame.ForcedEdit_LabelTable.State = ItiLabelTable.ItiLabelTableState.NORMAL;
					}
					mainFrame.View.SelctedObjectAll.Clear( );
					mainFrame.Workspace.Invalidate( );

					mainFrame.ShowProperty( );
					this.Focus( );
					bIsNoInObject = true;
					//Itirect置きかえ終了
				}
			}

			//Table置き換え開始
			if ( mainFrame.GetSpread( ).Sheets.Count > 0 && checkTable.Checked )
			{
				// With no current cell (-1), ReplaceInTable changes nothing but still returns
				// true, so the search below selects the first matching cell.
				bChange = ReplaceInTable( m_nIdxTableCell, strFind, strReplace );
				if ( bChange )
				{
					m_nIdxTableCell = FindInTable( m_nIdxTableCell, strFind );
				}
				// A cell is now selected, ready for the next click to replace.
				if ( m_nIdxTableCell >= 0 )
				{
					return;
				}
			}

			//変数を初期化して検索ループを終了
			bIsNoInObject = false;
			// Both areas are done: the positions are reset and, as in butNext_Click, the user
			// chooses between starting over and closing.
			m_nIdxItiRect = m_nIdxTableCell = -1;
			if (
				( checkRect.Checked && m_nIdxItiRect < 0 && !checkTable.Checked ) ||
				( !checkRect.Checked && m_nIdxTableCell < 0 && checkTable.Checked ) ||
				( checkRect.Checked && m_nIdxItiRect < 0 && checkTable.Checked && m_nIdxTableCell < 0 )
				)
			{
				mainFrame.View.SelctedObjectAll.Clear( );
				mainFrame.Workspace.Invalidate( );

				mainFrame.ShowProperty( );
				this.Focus( );
				//最後まで検索した時は、最初から検索を続けるかを確認する。
				if ( MessageBox.Show( Properties.Resources.ReplaceString0, Application.ProductName, MessageBoxButtons.YesNo ) == DialogResult.Yes )
				{
					return;
				}
				else
				{
					this.Close( );
				}
			}
		}

		///	<summary>
		/// 置き換えクラスのReplaceClickでつかうSubRoutine
		/// </summary>
		/// <param name="nIdxRect">置き換えるオブジェクトの位置</param>
		/// <param name="nSubGroupIdx">Groupオブジェクトの中にあるオブジェクトリストの位置</param>
		/// <param name="nSubLabelidx">Labelのセル位置</param>
		/// <param name="strFind">探す対象になるテキスト</param>
		/// <param name="strReplace">代わりに入る置き換えるテキスト</param>
		private bool ReplaceInItiRect( int nIdxRect, int nSubGroupIdx, int nSubLabelidx, String strFind, String strReplace )
		{
			// Changes the text object at the given position (top level, group member or
			// label-table cell) and returns true. Fields bound to a linked table are left alone
			// but still return true, so callers move on to the next hit; false comes back only
			// after a logged exception.
			try
			{
				ItiRect rect = null;
				// In partial mode, ItiRect.ReplaceText replaces the found text within the string,
				// with both distinguish options passed through unchanged.
				if ( !checkMatchAll.Checked )
				{
					//ここではItiRect.csの置換関数に探す対象のテキストと代わる文字列を入力する。
					if ( nIdxRect >= 0 )
					{
						if ( m_listSelectedObject[nIdxRect] is ItiGroup )
						{
							if ( nSubGroupIdx >= 0 )
							{
								ItiGroup groupObj = m_listSelectedObject[nIdxRect] as ItiGroup;
								ItiDrawObject gObj = groupObj.m_listGroupObject[nSubGroupIdx];
								if ( gObj is ItiLabelTable )
								{
									rect = ( ( ItiLabelTable )( gObj ) ).m_listRects[nSubLabelidx];
									if ( rect.TableFieldIndex > -1 && ItiApp.MainFrame.Document.m_itiTable.m_bTableDataLinked )
									{
										//属性値の置き換えなので、しない。
										return true;
									}
									rect.ReplaceText( strFind, strReplace, checkIdentCaptain.Checked, checkIdentWH.Checked );
									// Only for a cell position above 0 and below the NewCellRects
									// count of ForcedEdit_LabelTable, the label table is set to
									// NORMAL and back to EDITING at the forced column and row read
									// from ForcedEdit_LabelTable.
									if ( nSubLabelidx > 0 && ( nSubLabelidx / ItiApp.MainFrame.ForcedEdit_LabelTable.NewCellRects.Count ) == 0 )
									{
										int l = ItiApp.MainFrame.ForcedEdit_LabelTable.ForcedColIdx, k = ItiApp.MainFrame.ForcedEdit_LabelTable.ForcedRowIdx;
										( ( ItiLabelTable )gObj ).State = ItiLabelTable.ItiLabelTableState.NORMAL;
										( ( ItiLabelTable )gObj ).ForcedColIdx = l;
										( ( ItiLabelTable )gObj ).ForcedRowIdx = k;
										( ( ItiLabelTable )gObj ).State = ItiLabelTable.ItiLabelTableState.EDITING;
									}
								}
								else if ( gObj is ItiRect )
								{
									rect = groupObj.m_listGroupObject[nSubGroupIdx] as ItiRect;
									if ( rect.TableFieldIndex > -1 && ItiApp.MainFrame.Document.m_itiTable.m_bTableDataLinked )
									{
										//属性値の置き換えなので、しない。
										return true;
									}
									rect.ReplaceText( strFind, strReplace, checkIdentCaptain.Checked, checkIdentWH.Checked );
								}
							}
						}
						else if ( m_listSelectedObject[nIdxRect] is ItiLabelTable )
						{
							if ( nSubLabelidx >= 0 )
							{
								ItiLabelTable labelTableObj = ( ItiLabelTable )( m_listSelectedObject[nIdxRect] as ItiLabelTable );
								rect = ( ( ItiRect )( labelTableObj.m_listRects[nSubLabelidx] ) );
								if ( rect.TableFieldIndex > -1 && ItiApp.MainFrame.Document.m_itiTable.m_bTableDataLinked )
								{
									//属性値の置き換えなので、しない。
									return true;
								}

								rect.ReplaceText( strFind, strReplace, checkIdentCaptain.Checked, checkIdentWH.Checked );
							}
						}
						else
						{
							rect = m_listSelectedObject[nIdxRect] as ItiRect;
							if ( rect.TableFieldIndex > -1 && ItiApp.MainFrame.Document.m_itiTable.m_bTableDataLinked )
							{
								//属性値の置き換えなので、しない。
								return true;
							}

							rect.ReplaceText( strFind, strReplace, checkIdentCaptain.Checked, checkIdentWH.Checked );
						}
					}
				}
				//ここから完全置換
				else
				{
					// In full-match mode the whole text is replaced with what UnifiedTextFormat
					// builds from strReplace.
					if ( nIdxRect >= 0 )
					{
						if ( m_listSelectedObject[nIdxRect] is ItiGroup )
						{
							if ( nSubGroupIdx >= 0 )
							{
								ItiGroup group = m_listSelectedObject[nIdxRect] as ItiGroup;
								// A group member that is a label table yields its cell at
								// nSubLabelidx; any other member is cast to ItiRect.
								ItiRect rect2 = group.m_listGroupObject[nSubGroupIdx] is ItiLabelTable ? ( ItiRect )( ( ( ItiLabelTable )( group.m_listGroupObject[nSubGroupIdx] ) ).m_listRects[nSubLabelidx] ) : group.m_listGroupObject[nSubGroupIdx] as ItiRect;

								rect = rect2;
								if ( rect.TableFieldIndex > -1 && ItiApp.MainFrame.Document.m_itiTable.m_bTableDataLinked )
								{
									//属性値の置き換えなので、しない。
									return true;
								}
								rect2.TextFormat = rect2.UnifiedTextFormat( strReplace );
							}
						}
						else if ( m_listSelectedObject[nIdxRect] is ItiLabelTable )
						{
							if ( nSubLabelidx >= 0 )
							{
								ItiLabelTable labelObj = m_listSelectedObject[nIdxRect] as ItiLabelTable;
								ItiRect rect3 = ( ( ItiRect )( labelObj.m_listRects[nSubLabelidx] ) );
								rect = rect3;
								if ( rect.TableFieldIndex > -1 && ItiApp.MainFrame.Document.m_itiTable.m_bTableDataLinked )
								{
									//属性値の置き換えなので、しない。
									return true;
								}
								rect3.TextFormat = rect3.UnifiedTextFormat( strReplace );
							}
						}
						else if ( m_listSelectedObject[nIdxRect] is ItiRect )
						{
							ItiRect rect4 = m_listSelectedObject[nIdxRect] as ItiRect;

							rect = rect4;
							if ( rect.TableFieldIndex > -1 && ItiApp.MainFrame.Document.m_itiTable.m_bTableDataLinked )
							{
								//属性値の置き換えなので、しない。
								return true;
							}
							rect4.TextFormat = rect4.UnifiedTextFormat( strReplace );
						}
					}
				}
				//置換したオブジェクトを再描画する
				if ( rect != null )
				{
					// Only the changed object is redrawn; nothing is redrawn when no position
					// applied and rect stayed null.
					rect.Invalidate( );
				}

				return true;
			}
			//ここからエラー
			catch ( Exception e )
			{
				// A false return makes butRplaceAll_Click stop its object loop.
				ItiApp.WriteBJYLogFile( e.ToString( ) );
			}
			//エラーでも処理しておく
			return false;
		}
		///	<summary>
		/// 置き換えクラスのReplaceClickでつかうSubRoutine
		/// </summary>
		/// <param name="nIdxTable">置き換えるセルの位置</param>
		/// <param name="strFind">探す対象になるテキスト</param>
		/// <param name="strReplace">代わりに入る置き換えるテキスト</param>
		bool ReplaceInTable( int nIdxTable, string strFind, string strReplace )
		{
			// Replaces the term inside the cell at linear index nIdxTable and writes the result
			// back. It returns true even when nothing is written (nIdxTable of -1, or the table
			// unchecked), and false when there are no sheets or after a logged exception.
			if ( ItiApp.MainFrame.GetSpread( ).Sheets.Count < 1 )
			{
				return false;
			}
			// strFind is normalised as in FindInTable; the cell text is only lowercased per slice
			// for searching, and the text that is kept is not converted.
			bool bIgnoreCase = checkIdentCaptain.Checked, bIgnoreWide = checkIdentWH.Checked, bFullMatchSearch = checkMatchAll.Checked;
			strFind = ( ( bIgnoreWide ) ? strFind : ItiDocument.JaHalf2Full( strFind ) );
			strFind = ( ( bIgnoreCase ) ? strFind : strFind.ToLower( ) );
			//--------------------------------------------------------------------------------
			try
			{
				SheetView sheetView = ItiApp.MainFrame.GetSpread( ).Sheets[0];
				if ( checkTable.Checked && ItiApp.MainFrame.GetSpread( ).Sheets.Count == 1 && nIdxTable >= 0 )
				{
					int columnCount = sheetView.ColumnCount;
					int rowCount = sheetView.RowCount;
					// Same column-major mapping as FindInTable: index1 is the column and index2
					// the row.
					int index1 = nIdxTable / rowCount + 1;
					int index2 = nIdxTable % rowCount;

					string tableText = Convert.ToString( sheetView.GetText( index2, index1 ) );
					int lPos = 0;
					string newText = "";
					string strRemain = tableText;
					int lLeng = GetSourceLength( strFind, tableText, ref lPos );
					//部分置換の時は文章を切り出して、見つかった部分を順に置き換える
					if ( !bFullMatchSearch )
					{
						while ( strRemain.Length > 0 )
						{
							if ( checkIdentWH.Checked )
							{
								// When width is distinguished, IndexOf on the remainder
								// (lowercased if case is ignored) gives the position, and the
								// term's own length is used.
								lPos = ( checkIdentCaptain.Checked ? strRemain : strRemain.ToLower( ) ).IndexOf( strFind );
								lLeng = strFind.Length;
							}
							else
							{
								// Otherwise GetSourceLength matches after full-width conversion
								// and returns the span in the unconverted remainder, which may
								// differ from the term's length.
								lLeng = GetSourceLength( strFind, checkIdentCaptain.Checked ? strRemain : strRemain.ToLower( ), ref lPos );
							}

							// Not found: the rest is kept unchanged and the loop ends.
							if ( lLeng < 1 || lPos < 0 )
							{
								newText += strRemain;
								strRemain = "";
							}
							else
							{
								// Text before the match keeps its original case, the match is
								// replaced, and scanning continues after the match, so inserted
								// text is not rescanned. With width distinguished and case
								// ignored, "aXbX" with term "x" and replacement "-" becomes
								// "a-b-".
								newText += strRemain.Substring( 0, lPos ) + strReplace;
								strRemain = strRemain.Substring( lPos + lLeng, strRemain.Length - ( lPos + lLeng ) );
							}
						}
					}
					else
					{
						// In full-match mode, the cell becomes strReplace as a whole.
						newText = strReplace;
					}
					//桁区切りを設定している時は、数値ならテキストとして設定する
					if ( ItiApp.MainFrame.Document.m_itiTable.m_bSetSeperator )
					{
						// With separators on, a numeric result goes in through SetText and
						// anything else through SetValue; with them off, SetValue is always used.
						if ( ItiApp.IsNumeric( newText, true ) )
						{
							sheetView.SetText( index2, index1, newText );
						}
						else
						{
							sheetView.SetValue( index2, index1, newText );
						}
					}
					else
					{
						sheetView.SetValue( index2, index1, newText );
					}
					ItiApp.MainFrame.RefreshObjects( false );
				}
				return true;
			}
			//ここからエラー
			catch ( Exception e )
			{
				ItiApp.WriteBJYLogFile( e.ToString( ) );
				return false;
			}
		}
		/// <summary>
		/// 検索単語のテキスト値が変わったときは、各種コントロールを制御して検索位置を初期化する。
		/// </summary>
		/// <param name="sender">テキスト変更時のオブジェクト</param>
		/// <param name="e">EventArgsイべント引数</param>
		void textFind_TextChanged( object sender, EventArgs e )
		{
			// A new term restarts the search from the beginning of both areas.
			UpdateControls( );
			bIsNoInObject = false;
			m_nIdxItiRect = m_nIdxTableCell = -1;
		}
		/// <summary>
		/// 置換単語のテキスト値が変わったときは、各種コントロールを制御して検索位置を初期化する。
		/// </summary>
		/// <param name="sender">テキスト変更時のオブジェクト</param>
		/// <param name="e">EventArgsイべント引数</param>
		void textReplace_TextChanged( object sender, EventArgs e )
		{
			// Changing the replacement also restarts the search, so the next Replace click only
			// selects the first hit again.
			UpdateControls( );
			bIsNoInObject = false;
			m_nIdxItiRect = m_nIdxTableCell = -1;
		}

		/// <summary>
		/// すべて置換をクリックした場合
		/// </summary>
		/// <param name="sender">ダイアログボタンクリック時のオブジェクト</param>
		/// <param name="e">EventArgsイべント引数</param>
		void butRplaceAll_Click( object sender, EventArgs e )
		{
			// Replaces every hit in both checked areas without any message, then resets the main
			// positions and clears the selection.
			String strFind = textFind.Text;
			String strReplace = textReplace.Text;
			bIsNoInObject = false;
			m_nIdxItiRect = m_nIdxTableCell = -1;

			if ( checkRect.Checked )
			{
				// Each pass finds the next hit after the previous one and replaces it; the loop
				// ends at the first miss or when ReplaceInItiRect returns false. The group and
				// label-table positions need no reset because FindInObject drops them when it
				// starts from -1.
				do
				{
					m_nIdxItiRect = FindInObject( m_nIdxItiRect, ref m_nIdxGroupRect, ref m_nIdxLabelTable, strFind );

					if ( m_nIdxItiRect >= 0 )
					{
						if ( !ReplaceInItiRect( m_nIdxItiRect, m_nIdxGroupRect, m_nIdxLabelTable, strFind, strReplace ) )
						{
							break;
						}
					}
					else
					{
						break;
					}
				}
				while ( m_nIdxItiRect >= 0 );
			}

			if ( checkTable.Checked )
			{
				// Same pattern for cells: each find starts after the cell just replaced.
				do
				{
					m_nIdxTableCell = FindInTable( m_nIdxTableCell, strFind );

					if ( m_nIdxTableCell >= 0 )
					{
						if ( !ReplaceInTable( m_nIdxTableCell, strFind, strReplace ) )
						{
							break;
						}
					}
					else
					{
						break;
					}
				}
				while ( m_nIdxTableCell >= 0 );
			}

			bIsNoInObject = false;
			m_nIdxItiRect = m_nIdxTableCell = -1;
			// Clears whatever the last find selected in the view.
			ItiApp.MainFrame.View.SelctedObjectAll.Clear( );
			ItiApp.MainFrame.Workspace.Invalidate( );
		}
		//--------------------------------------------------------------------------------
		/// <summary>
		/// 閉じるボタンクリックの時
		/// </summary>
		/// <param name="sender">ダイアログボタンクリック時のオブジェクト</param>
		/// <param name="e">EventArgsイべント引数</param>
		void butClose_Click( object sender, System.EventArgs e )
		{
			this.Close( );
		}
		/// <summary>閉じる</summary>
		/// <param name="e">EventArgs変数</param>
		protected override void OnFormClosing( FormClosingEventArgs e )
		{
			//閉じるときに行セレクタの表示をなくす
			if ( ItiApp.MainFrame.GetSpread( ).ActiveSheet == null )
			{
				// With no active sheet there is nothing to hide.
				return;
			}
			// Sheet 0 is the sheet on which FindInTable turned the row selector on.
			SheetView sheetView = ItiApp.MainFrame.GetSpread( ).Sheets[0];
			sheetView.ShowRowSelector = false;
		}
		/// <summary>アクティブにせずに表示</summary>
		protected override bool ShowWithoutActivation
		{
			get
			{
				// Returning true tells Windows Forms to show the window without activating it, so
				// the main window keeps focus when the dialog appears.
				return true;
			}
		}
		//--------------------------------------------------------------------------------
		/// <summary>
		/// 検索領域のチェックが変わったときは各種UIを制御しなくてはならないので、実施
		/// </summary>
		/// <param name="sender">チェック変更時のオブジェクト</param>
		/// <param name="e">EventArgsイべント引数</param>
		void checkRect_CheckedChanged( object sender, EventArgs e )
		{
			// Changing an area only updates the buttons; search positions are kept.
			UpdateControls( );
		}
		/// <summary>
		/// 検索領域のチェックが変わったときは各種UIを制御しなくてはならないので、実施
		/// </summary>
		/// <param name="sender">チェック変更時のオブジェクト</param>
		/// <param name="e">EventArgsイべント引数</param>
		void checkTable_CheckedChanged( object sender, EventArgs e )
		{
			UpdateControls( );
		}

		void ReplaceString_Load( object sender, EventArgs e )
		{
			ItiApp.RescaleControlFont( this );
			textFind.Focus( );
			// The lists are built here, after the constructor, from the main window's selection at
			// this moment.
			makeFindAndReplaceList( );
		}

		/// <summary>
		/// Rebuilds m_listSelectedObject, m_listSelectedCell and m_bEnable from the main window's
		/// current object and cell selection.
		/// </summary>
		public void makeFindAndReplaceList( )
		{
			// This runs on Load and on each activation that starts a new search, so selection
			// changes in the main window take effect the next time the dialog is activated.
			m_listSelectedObject = new List<ItiDrawObject>( );

			// 選択されている文字オブジェクトのリストを作る
			foreach ( ItiDrawObject obj in ItiApp.MainFrame.View.SelctedObjectAll )
			{
				// Only objects that are ItiRect and have SetSelection set are collected.
				if ( obj is ItiRect && obj.SetSelection )
				{
					m_listSelectedObject.Add( obj );
				}
			}
			//オブジェクトを２つ以上選択していなければ、すべてのオブジェクトを置換の対象にする。
			if ( m_listSelectedObject.Count < 2 )
			{
				// With fewer than two collected, the list becomes the document's own m_listObjects
				// (not a copy) and so covers every object.
				m_listSelectedObject = ItiApp.MainFrame.Document.m_listObjects;
			}
			// Starts as true and is cleared below when fewer than two cells are selected; with a
			// sheet count other than one it stays true and the previous cell array is kept.
			m_bEnable = true;
			{
				int nColSelectCount = 0;
				int iRowAll, iColAll, nRowpos, nColpos, nIndx;
				if ( ItiApp.MainFrame.GetSpread( ).Sheets.Count == 1 )
				{
					SheetView sheetView = ItiApp.MainFrame.GetSpread( ).Sheets[0];
					iRowAll = sheetView.RowCount;
					iColAll = sheetView.ColumnCount - 1;
					nRowpos = -1;
					nColpos = -1;
					// One extra row is allocated; the column count equals the sheet's ColumnCount,
					// and column 0 is unused.
					m_listSelectedCell = new bool[iRowAll + 1][];
					for ( int l = 0; l < iRowAll + 1; l++ )
					{
						m_listSelectedCell[l] = new bool[iColAll + 1];
					}

					// Reads each cell's selection state with FindInTable's column-major numbering:
					// with 4 rows, index 5 is row 1 and column 2.
					for ( nIndx = 0; nIndx < iColAll * iRowAll; nIndx++ )
					{
						nRowpos = ( nIndx % iRowAll );
						nColpos = ( ( nIndx / iRowAll ) + 1 );
						m_listSelectedCell[nRowpos][nColpos] = sheetView.IsSelected( nRowpos, nColpos );
						if ( m_listSelectedCell[nRowpos][nColpos] )
						{
							nColSelectCount++;
						}
					}
					//セルを２つ以上選択していなければ、すべてのセルを置換の対象にする。
					if ( nColSelectCount < 2 )
					{
						m_bEnable = false;
					}
				}
			}
		}

		void ReplaceString_Activated( object sender, EventArgs e )
		{
			// A search in progress goes on in its own list while the main window keeps what was
			// selected when the dialog was left (its last hit); a selection changed there starts a
			// new search on it.
			if ( ( m_nIdxItiRect < 0 && m_nIdxTableCell < 0 ) || m_listLeftSelection == null ||
				!System.Linq.Enumerable.SequenceEqual( m_listLeftSelection, GetMainFrameSelection( ) ) )
			{
				// SequenceEqual compares element by element with Equals, so the range numbers,
				// boxed as int, compare by value, and any difference in order or count counts as a
				// change.
				bIsNoInObject = false;
				m_nIdxItiRect = m_nIdxTableCell = -1;
				makeFindAndReplaceList( );
			}
			// Buttons are refreshed on every activation, since the document may have changed while
			// the main window was active.
			UpdateControls( );
		}

		void ReplaceString_Deactivate( object sender, EventArgs e )
		{
			// The snapshot is taken each time the dialog loses activation and includes the hit
			// that Next or Replace just selected, so coming back without changing anything
			// continues the search.
			m_listLeftSelection = GetMainFrameSelection( );
		}

		/// <summary>
		/// The main window's selected objects, then the row, column, row count and column count of
		/// each range selected on the sheet; the find dialog compares it too.
		/// </summary>
		internal static List<object> GetMainFrameSelection( )
		{
			// A new list, so later changes to the view's selection do not alter a stored snapshot.
			List<object> listSelection = new List<object>( ItiApp.MainFrame.View.SelctedObjectAll );
			if ( ItiApp.MainFrame.GetSpread( ).Sheets.Count == 1 )
			{
				foreach ( FarPoint.Win.Spread.Model.CellRange range in ItiApp.MainFrame.GetSpread( ).Sheets[0].GetSelections( ) )
				{
					// Four numbers per range in a fixed order, so two snapshots match only when
					// their ranges match one for one.
					listSelection.AddRange( new object[] { range.Row, range.Column, range.RowCount, range.ColumnCount } );
				}
			}
			return listSelection;
		}

		protected override void Dispose( bool disposing )
		{
			// Releases the designer components before the base form is disposed.
			if ( disposing && components != null )
			{
				components.Dispose( );
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer layout: Enter triggers Next through AcceptButton and Esc triggers Close through
		/// CancelButton, and the Activated, Deactivate and Load handlers that rebuild the lists are
		/// wired at the end.
		/// </summary>
		private void InitializeComponent( )
		{
			this.butClose = new System.Windows.Forms.Button( );
			this.butNext = new System.Windows.Forms.Button( );
			this.textFind = new BelneTo.Extension.TextBoxEx( );
			this.checkIdentWH = new System.Windows.Forms.CheckBox( );
			this.checkMatchAll = new System.Windows.Forms.CheckBox( );
			this.groupBox1 = new System.Windows.Forms.GroupBox( );
			this.checkTable = new System.Windows.Forms.CheckBox( );
			this.checkRect = new System.Windows.Forms.CheckBox( );
			this.label1 = new System.Windows.Forms.Label( );
			this.checkIdentCaptain = new System.Windows.Forms.CheckBox( );
			this.butReplace = new System.Windows.Forms.Button( );
			this.butRplaceAll = new System.Windows.Forms.Button( );
			this.label2 = new System.Windows.Forms.Label( );
			this.textReplace = new BelneTo.Extension.TextBoxEx( );
			this.groupBox1.SuspendLayout( );
			this.SuspendLayout( );
			// 
			// butClose
			// 
			this.butClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.butClose.Location = new System.Drawing.Point( 407, 53 );
			this.butClose.Name = "butClose";
			this.butClose.Size = new System.Drawing.Size( 75, 32 );
			this.butClose.TabIndex = 13;
			this.butClose.Text = "閉じる";
			this.butClose.UseVisualStyleBackColor = true;
			this.butClose.Click += new System.EventHandler( this.butClose_Click );
			// 
			// butNext
			// 
			this.butNext.Location = new System.Drawing.Point( 407, 15 );
			this.butNext.Name = "butNext";
			this.butNext.Size = new System.Drawing.Size( 75, 32 );
			this.butNext.TabIndex = 10;
			this.butNext.Text = "次を検索";
			this.butNext.UseVisualStyleBackColor = true;
			this.butNext.Click += new System.EventHandler( this.butNext_Click );
			// 
			// textFind
			// 
			this.textFind.Location = new System.Drawing.Point( 81, 15 );
			this.textFind.Name = "textFind";
			this.textFind.Size = new System.Drawing.Size( 310, 20 );
			this.textFind.TabIndex = 1;
			this.textFind.TextChanged += new System.EventHandler( this.textFind_TextChanged );
			// 
			// checkIdentWH
			// 
			this.checkIdentWH.AutoSize = true;
			this.checkIdentWH.Location = new System.Drawing.Point( 137, 127 );
			this.checkIdentWH.Name = "checkIdentWH";
			this.checkIdentWH.Size = new System.Drawing.Size( 139, 17 );
			this.checkIdentWH.TabIndex = 9;
			this.checkIdentWH.Text = "全角/半角を区別する。";
			this.checkIdentWH.UseVisualStyleBackColor = true;
			// 
			// checkMatchAll
			// 
			this.checkMatchAll.AutoSize = true;
			this.checkMatchAll.Location = new System.Drawing.Point( 137, 104 );
			this.checkMatchAll.Name = "checkMatchAll";
			this.checkMatchAll.Size = new System.Drawing.Size( 262, 17 );
			this.checkMatchAll.TabIndex = 8;
			this.checkMatchAll.Text = "完全な同一オブジェクトまたはセルだけを検索する。";
			this.checkMatchAll.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add( this.checkTable );
			this.groupBox1.Controls.Add( this.checkRect );
			this.groupBox1.Location = new System.Drawing.Point( 14, 69 );
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size( 117, 76 );
			this.groupBox1.TabIndex = 4;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "検索領域";
			// 
			// checkTable
			// 
			this.checkTable.AutoSize = true;
			this.checkTable.Checked = true;
			this.checkTable.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkTable.Location = new System.Drawing.Point( 6, 49 );
			this.checkTable.Name = "checkTable";
			this.checkTable.Size = new System.Drawing.Size( 66, 17 );
			this.checkTable.TabIndex = 6;
			this.checkTable.Text = "表データ";
			this.checkTable.UseVisualStyleBackColor = true;
			this.checkTable.CheckedChanged += new System.EventHandler( this.checkTable_CheckedChanged );
			// 
			// checkRect
			// 
			this.checkRect.AutoSize = true;
			this.checkRect.Checked = true;
			this.checkRect.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkRect.Location = new System.Drawing.Point( 6, 24 );
			this.checkRect.Name = "checkRect";
			this.checkRect.Size = new System.Drawing.Size( 101, 17 );
			this.checkRect.TabIndex = 5;
			this.checkRect.Text = "文字オブジェクト";
			this.checkRect.UseVisualStyleBackColor = true;
			this.checkRect.CheckedChanged += new System.EventHandler( this.checkRect_CheckedChanged );
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point( 11, 18 );
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size( 64, 13 );
			this.label1.TabIndex = 0;
			this.label1.Text = "検索単語 : ";
			// 
			// checkIdentCaptain
			// 
			this.checkIdentCaptain.AutoSize = true;
			this.checkIdentCaptain.Location = new System.Drawing.Point( 137, 81 );
			this.checkIdentCaptain.Name = "checkIdentCaptain";
			this.checkIdentCaptain.Size = new System.Drawing.Size( 169, 17 );
			this.checkIdentCaptain.TabIndex = 7;
			this.checkIdentCaptain.Text = "大文字と小文字を 区別する。";
			this.checkIdentCaptain.UseVisualStyleBackColor = true;
			// 
			// butReplace
			// 
			this.butReplace.Location = new System.Drawing.Point( 407, 91 );
			this.butReplace.Name = "butReplace";
			this.butReplace.Size = new System.Drawing.Size( 75, 32 );
			this.butReplace.TabIndex = 11;
			this.butReplace.Text = "置換";
			this.butReplace.UseVisualStyleBackColor = true;
			this.butReplace.Click += new System.EventHandler( this.butReplace_Click );
			// 
			// butRplaceAll
			// 
			this.butRplaceAll.Location = new System.Drawing.Point( 407, 129 );
			this.butRplaceAll.Name = "butRplaceAll";
			this.butRplaceAll.Size = new System.Drawing.Size( 75, 32 );
			this.butRplaceAll.TabIndex = 12;
			this.butRplaceAll.Text = "すべて 置換";
			this.butRplaceAll.UseVisualStyleBackColor = true;
			this.butRplaceAll.Click += new System.EventHandler( this.butRplaceAll_Click );
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point( 11, 44 );
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size( 64, 13 );
			this.label2.TabIndex = 2;
			this.label2.Text = "置換単語 : ";
			// 
			// textReplace
			// 
			this.textReplace.Location = new System.Drawing.Point( 81, 41 );
			this.textReplace.Name = "textReplace";
			this.textReplace.Size = new System.Drawing.Size( 310, 20 );
			this.textReplace.TabIndex = 3;
			this.textReplace.TextChanged += new System.EventHandler( this.textReplace_TextChanged );
			// 
			// ReplaceString
			// 
			this.AcceptButton = this.butNext;
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.butClose;
			this.ClientSize = new System.Drawing.Size( 494, 172 );
			this.Controls.Add( this.butRplaceAll );
			this.Controls.Add( this.butReplace );
			this.Controls.Add( this.butClose );
			this.Controls.Add( this.butNext );
			this.Controls.Add( this.textReplace );
			this.Controls.Add( this.textFind );
			this.Controls.Add( this.checkIdentWH );
			this.Controls.Add( this.checkMatchAll );
			this.Controls.Add( this.groupBox1 );
			this.Controls.Add( this.label2 );
			this.Controls.Add( this.label1 );
			this.Controls.Add( this.checkIdentCaptain );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ReplaceString";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "置換";
			this.Activated += new System.EventHandler( this.ReplaceString_Activated );
			this.Deactivate += new System.EventHandler( this.ReplaceString_Deactivate );
			this.Load += new System.EventHandler( this.ReplaceString_Load );
			this.groupBox1.ResumeLayout( false );
			this.groupBox1.PerformLayout( );
			this.ResumeLayout( false );
			this.PerformLayout( );
		}
	}
}
