/*
 * Builds the property panel for check-mark drawing objects and keeps it in step with the current
 * selection. RestoreProperties collects the selected ItiCheck objects and loads each control.
 * Where the objects disagree, a control shows a mixed, blank or default state. It then calls
 * UpdateControls to set enable states and the table-link fields. While controls are filled from
 * code, the IsLoading flag suppresses the change handlers; the flag is mirrored into the main
 * frame's form_view_fixsub when that form exists. Each handler writes the new value to every
 * selected object, repaints the workspace, marks the document modified and refreshes the toolbar;
 * several also store the value in ItiRegistry.AutoValue.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BelneTo;
using BelneTo.Objects;
using BelneTo.Extension;
using BelneTo.MainClasses;
using Itipro.extension;
using Extension = BelneTo.Extension;

namespace BelneTo.PropSheet 
{
	/// <summary>
	/// Property sheet form for ItiCheck objects; it is also exposed through
	/// InterfaceObjectProperty.
	/// </summary>
	internal class ItiPrpCheck : BelneTo.Extension.Form4Prop, InterfaceObjectProperty
	{
		/// <summary>
		/// Name text captured when the name box gains focus, so txt_name_LostFocus can put it back
		/// if the new name is rejected.
		/// </summary>
		string strTxtName;
		/// <summary>
		/// Fallback loading flag, used by IsLoading only when form_view_fixsub is null.
		/// </summary>
		bool bLoading = false;

		/// <summary>
		/// Whether the previous RestoreProperties found any selected object with NoLinkData;
		/// EnableControl runs only when this state flips.
		/// </summary>
		[NonSerialized]
		bool lastNoLink = false;

		/// <summary>
		/// The ItiCheck objects in the current selection, rebuilt by RestoreProperties. Every
		/// handler writes to all of them, and index 0 is used as the representative value.
		/// </summary>
		List<ItiCheck> m_list_selected_objects = new List<ItiCheck>();
		Extension.ToolTipEx toolTip;
		RadioButton rd_check;
		RadioButton rd_cross;
		RadioButton rd_circle;
		RadioButton rd_rectangle;
		RadioButton rd_circle_fill;
		RadioButton rd_rectangle_fill;
		Label lbl_color;
		RadioButton rd_check_off;
		Extension.NumericUpDownEx num_weight;
		RadioButton rd_check_on;
		ComboBox com_link_table;
		CheckBox chk_print;
		CheckBox chk_fix;
		Panel panel1;
		Panel panel3;
		Itipro.extension.LabelEx tabStyle;
		private Extension.PanelEx panel2;
		private Panel tmpPanelMain;
		private Panel panel6;
		private Itipro.extension.TransButton button1;
		private Panel panel5;
		private Itipro.extension.TransButton chk_link_table;
		private Itipro.extension.LabelEx labelEx6;
		private Itipro.extension.LabelEx1 labelEx5;
		private Label label23;
		private Label label24;
		private Itipro.extension.LabelEx labelEx4;
		private Itipro.extension.LabelEx labelEx3;
		private Itipro.extension.LabelEx labelEx2;
		private Panel panel7;
		private Itipro.extension.TransButton chk_lock_rate;
		private Panel panel4;
		private Itipro.extension.TransButton chk_outline;
		private Itipro.extension.LabelEx labelEx9;
		private Panel panel9;
		private Panel panel8;
		RadioButton rd_triangle;
		RadioButton rd_circle_double;
		RadioButton rd_line;
		/// <summary>
		/// These controls belong to form_view_fixsub and return null when it is absent.
		/// RestoreProperties and UpdateControls dereference them directly, so those paths rely on
		/// that form existing.
		/// </summary>
		Extension.NumericUpDownEx num_curl {
			get { if (ItiApp.MainFrame.form_view_fixsub != null) return ItiApp.MainFrame.form_view_fixsub.num_curl; else return null; }
		}
		TrackBar trackClarity{
			get { if (ItiApp.MainFrame.form_view_fixsub != null) return ItiApp.MainFrame.form_view_fixsub.track_clarity; else return null; }
		}
		Extension.NumericUpDownEx numericClarity{
			get { if (ItiApp.MainFrame.form_view_fixsub != null) return ItiApp.MainFrame.form_view_fixsub.num_clarity; else return null; }
		}
		Itipro.extension.TransButton btn_rotate_CW {
			get { if (ItiApp.MainFrame.form_view_fixsub != null) return ItiApp.MainFrame.form_view_fixsub.btn_rotate_CW; else return null; }
		}
		Itipro.extension.TransButton btn_rotate_W {
			get { if (ItiApp.MainFrame.form_view_fixsub != null) return ItiApp.MainFrame.form_view_fixsub.btn_rotate_W; else return null; }
		}
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// InitializeComponent must run first so that InitForm can find the panel named
		/// "tmpPanelMain"; the font and position resets then apply to the finished control tree.
		/// </summary>
		public ItiPrpCheck()
		{
			InitializeComponent();
			InitForm( "tmpPanelMain");
			BelneToLib.ResetControlFont(this);
			BelneToLib.ResetControlPosition(this);
		}

		#region IItiPrpFormat メンバ
		// 動的コントロールのリロードが起こるため、本体側から設定・取得を行う
		public bool IsLoading
		{
			// Prefers the flag on form_view_fixsub, because controls hosted there are reloaded on
			// that side.
			get {
				if (ItiApp.MainFrame.form_view_fixsub != null)
					return ItiApp.MainFrame.form_view_fixsub.IsLoading;
				else
					return bLoading;
			}
			// Writes both copies, so the getter returns the same value whether or not
			// form_view_fixsub exists at read time.
			set {
				if (ItiApp.MainFrame.form_view_fixsub != null)
					ItiApp.MainFrame.form_view_fixsub.IsLoading = value;
				bLoading = value;
			}
		}

		/// <summary>
		/// The outer panel holding the tab header and the scrolling content area.
		/// </summary>
		public Control PropertyContainer {
			get { return panel1; }
		}

		/// <summary>
		/// Enables or disables every non-Label control directly in tmpPanelMain and one level
		/// inside its child panels. For example, rd_check_on inside panel8 is reached; deeper
		/// nesting is not. IsLoading is raised so that enable changes do not trigger the write-back
		/// handlers.
		/// </summary>
		void EnableControl( bool bState)
		{
			IsLoading = true;

			foreach( Control c in tmpPanelMain.Controls){
				if( c is Panel){
					Panel p = (Panel)c;
					foreach( Control v in p.Controls){
						if( !(v is Label) )
							v.Enabled = bState;
					}
				}
				else {
					if( !(c is Label) )
						c.Enabled = bState;
				}
			}

			IsLoading = false;
		}

		/// <summary>
		/// Reloads the list of selected ItiCheck objects and shows their common values. For each
		/// property, neighbouring objects are compared; if all match, the first object's value is
		/// shown, otherwise a mixed state is shown.
		/// </summary>
		public void RestoreProperties()
		{
			List<ItiDrawObject> all_objects = ItiApp.MainFrame.View.SelctedObjectAll;
			// With nothing selected the list is not cleared, so UpdateControls still works on the
			// previous selection.
			if( all_objects.Count < 1){
				UpdateControls();
				IsLoading = false;
				return;
			}
			
			//Clear Selected Objects
			this.m_list_selected_objects.Clear();

			// Make Selected Objects List			
			foreach( ItiDrawObject obj in all_objects)
				if( obj is ItiCheck )
					this.m_list_selected_objects.Add( obj as ItiCheck);
			// Several objects cannot share one name, so the name box is blanked; with one object
			// its name is shown.
			if( m_list_selected_objects.Count > 1){
				if (ItiApp.MainFrame.form_view_fixsub != null)
					ItiApp.MainFrame.form_view_fixsub.txt_name.Text = "";
			}
			else {
				if (ItiApp.MainFrame.form_view_fixsub != null)
					ItiApp.MainFrame.form_view_fixsub.txt_name.Text = m_list_selected_objects[0].Name;
			}

			// True if any selected object has NoLinkData.
			bool bNoLink = false;
			foreach( ItiCheck check in m_list_selected_objects){
				if( check.NoLinkData){
					bNoLink = true;
					break;
				}
			}
			// Transition handling. false→true disables the controls and returns. Staying true
			// returns at the next check without reloading. true→false re-enables the controls and
			// continues to load values.
			if( lastNoLink != bNoLink){
				if( bNoLink){
					lastNoLink = bNoLink;
					this.EnableControl( false);
					return;
				}
			}
			if( bNoLink == true) return;
			if( lastNoLink != bNoLink){
				lastNoLink = bNoLink;
				this.EnableControl( true);
			}

			// From here on, control assignments must not write back to the objects.
			IsLoading = true;
			
			bool check_flg;
			
			// A list of one skips the loop and keeps the flag true, so a single object always
			// shows its own value.
			check_flg = true;
			for( int i = 1; i < m_list_selected_objects.Count; i++){
				if( m_list_selected_objects[i].IsPrinted != m_list_selected_objects[i-1].IsPrinted){
					check_flg = false;
					break;
				}
			}
			
			// If the print states differ, the checkbox goes to the third, indeterminate state.
			if( check_flg)
				chk_print.Checked = m_list_selected_objects[0].IsPrinted;
			else chk_print.CheckState = CheckState.Indeterminate;
			
			check_flg = true;
			for( int i = 1; i < m_list_selected_objects.Count; i++){
				if( m_list_selected_objects[i].SetLockRegion != m_list_selected_objects[i-1].SetLockRegion){
					check_flg = false;
					break;
				}
			}
			
			if( check_flg)
				chk_fix.CheckState = m_list_selected_objects[0].SetLockRegion? CheckState.Checked : CheckState.Unchecked;
			else chk_fix.CheckState = CheckState.Indeterminate;

			check_flg = true;
			for( int i = 1; i < m_list_selected_objects.Count; i++){
				if( m_list_selected_objects[i].CheckType != m_list_selected_objects[i-1].CheckType){
					check_flg = false;
					break;
				}
			}
			// A mixed selection of shapes highlights the LINE button; SetCheckType runs under
			// IsLoading, so this does not change any object.
			if( check_flg)
				SetCheckType( m_list_selected_objects[0].CheckType);
			else SetCheckType( CHECK_TYPE.LINE);

			check_flg = true;
			for( int i = 1; i < m_list_selected_objects.Count; i++){
				if( m_list_selected_objects[i].CheckColor != m_list_selected_objects[i-1].CheckColor){
					check_flg = false;
					break;
				}
			}

			// Mixed colours are shown as a fully transparent swatch.
			if( check_flg)
				lbl_color.BackColor = m_list_selected_objects[0].CheckColor;
			else lbl_color.BackColor = Color.FromArgb( 0, 0, 0, 0);

			check_flg = true;
			for( int i = 1; i < m_list_selected_objects.Count; i++){
				if( m_list_selected_objects[i].Weight != m_list_selected_objects[i-1].Weight){
					check_flg = false;
					break;
				}
			}
			// With mixed weights the spinner keeps its previous Value and only re-renders its
			// text.
			if( check_flg){
				num_weight.Value = (decimal)m_list_selected_objects[0].Weight;
			}
			else num_weight.Text = num_weight.Value.ToString();

			check_flg = true;
			for( int i = 1; i < m_list_selected_objects.Count; i++){
				if( m_list_selected_objects[i].ShowOutline != m_list_selected_objects[i-1].ShowOutline){
					check_flg = false;
					break;
				}
			}
			// Mixed outline or aspect-lock states are shown as selected.
			if( check_flg)
				chk_outline.Selected = m_list_selected_objects[0].ShowOutline;
			else chk_outline.Selected = true;
			
			check_flg = true;
			for( int i = 1; i < m_list_selected_objects.Count; i++){
				if( m_list_selected_objects[i].FixRateForCheck != m_list_selected_objects[i-1].FixRateForCheck){
					check_flg = false;
					break;
				}
			}
			if( check_flg)
				chk_lock_rate.Selected = m_list_selected_objects[0].FixRateForCheck;
			else chk_lock_rate.Selected = true;

			check_flg = true;
			for( int i = 1; i < m_list_selected_objects.Count; i++){
				if( m_list_selected_objects[i].Curl != m_list_selected_objects[i-1].Curl){
					check_flg = false;
					break;
				}
			}
			
			// Text is set before Value so the spinner shows the object's angle; with mixed angles
			// only the text is blanked and Value keeps its last number.
			if( check_flg){
				num_curl.Text = Convert.ToString( m_list_selected_objects[0].Curl);
				num_curl.Value = Convert.ToDecimal( m_list_selected_objects[0].Curl);
			}
			else {
				num_curl.Text = "";
			}
			
			check_flg = true;
			for( int i = 1; i < m_list_selected_objects.Count; i++){
				if( m_list_selected_objects[i].IsLink != m_list_selected_objects[i-1].IsLink){
					check_flg = false;
					break;
				}
			}
			if( check_flg)
				chk_link_table.Selected = m_list_selected_objects[0].IsLink;
			else chk_link_table.Selected = true;

			// Table linking needs a spread with exactly one sheet; with none or several, both link
			// controls are disabled.
			FarPoint.Win.Spread.FpSpread spread = ItiApp.MainFrame.GetSpread();
			if( spread == null || spread.Sheets.Count != 1){
				this.chk_link_table.Enabled = false;
				this.com_link_table.Enabled = false;
			}
			
			// Refills the column list before UpdateControls selects an entry in it.
			LoadTableColumnLabel();

			check_flg = true;
			for( int i = 1; i < m_list_selected_objects.Count; i++){
				if( m_list_selected_objects[i].IsChecked != m_list_selected_objects[i-1].IsChecked){
					check_flg = false;
					break;
				}
			}

			// bNoLink is always false here, because every true case returned earlier, so both
			// ON/OFF radios are enabled.
			this.rd_check_on.Enabled = this.rd_check_off.Enabled = !bNoLink;
			if( check_flg){
				rd_check_on.Checked = m_list_selected_objects[0].IsChecked;
				rd_check_off.Checked = !m_list_selected_objects[0].IsChecked;
			}
			else {
				// With mixed on/off states neither radio is shown checked.
				rd_check_on.Checked = false;
				rd_check_off.Checked = false;
			}

			check_flg = true;
			for( int i = 1; i < m_list_selected_objects.Count; i++){
				if( m_list_selected_objects[i].m_nTransparent != m_list_selected_objects[i-1].m_nTransparent){
					check_flg = false;
					break;
				}
			}
			// The transparency value drives both the numeric box and the track bar; mixed values
			// reset both to 0.
			if( check_flg){
				numericClarity.Value = m_list_selected_objects[0].m_nTransparent;
				trackClarity.Value = m_list_selected_objects[0].m_nTransparent;
			}
			else {
				numericClarity.Value = 0;
				trackClarity.Value = 0;
			}

			// UpdateControls sets the enable states that depend on the values just loaded.
			UpdateControls();
			IsLoading = false;
	   	}

   		/// <summary>
   		/// Fills the link combo with the labels of sheet 0's columns, starting at column 1. Combo
   		/// index k therefore maps to column k+1, matching TableFieldIndex = SelectedIndex + 1. An
   		/// empty column label falls back to the header cell in row 0. A label that already appears
   		/// gets a count suffix: two columns both labelled "Name" become "Name" and "Name(1)".
   		/// </summary>
   		void LoadTableColumnLabel()
   		{
			this.com_link_table.Items.Clear();
			FarPoint.Win.Spread.FpSpread spread = ItiApp.MainFrame.GetSpread();
			if( spread == null || spread.Sheets.Count != 1){
				this.com_link_table.Enabled = false;
				this.com_link_table.Enabled = false;
				return;
			}
			this.com_link_table.Enabled = true;

			string strLabel = "";
			for( int i = 1; i < spread.Sheets[0].ColumnCount; i++){
				strLabel = spread.Sheets[0].Columns.Get(i).Label;
				if( strLabel.Length < 1){
					strLabel = (string)spread.Sheets[0].ColumnHeader.Cells.Get(0, i).Value;
				}
				int cnt = 0;
				for( int j = 0; j < this.com_link_table.Items.Count; j++)
					if( this.com_link_table.Items[j].ToString() == strLabel)
						cnt++;
				if( cnt > 0)
					strLabel += "(" + cnt + ")";

				this.com_link_table.Items.Add(strLabel);
			}
   		}

   		/// <summary>
   		/// Checks exactly the radio matching the given type and unchecks the rest.
   		/// </summary>
   		void SetCheckType( CHECK_TYPE check_type)
   		{
			this.rd_check.Checked = (check_type == CHECK_TYPE.CHECK);
			this.rd_cross.Checked = (check_type == CHECK_TYPE.CROSS);
			this.rd_circle.Checked = (check_type == CHECK_TYPE.CIRCLE);
			this.rd_rectangle.Checked = (check_type == CHECK_TYPE.RECTANGLE);
			this.rd_circle_fill.Checked = (check_type == CHECK_TYPE.CIRCLE_FILL);
			this.rd_rectangle_fill.Checked = (check_type == CHECK_TYPE.RECTANGLE_FILL);
			this.rd_line.Checked = (check_type == CHECK_TYPE.LINE);
			this.rd_circle_double.Checked = (check_type == CHECK_TYPE.CIRCLE_DOUBLE);
			this.rd_triangle.Checked = (check_type == CHECK_TYPE.TRIANGLE);
   		}

		/// <summary>
		/// Sets enable states and the table-link and weight fields from the selection. It does
		/// nothing when any object has NoLinkData, and exits before raising IsLoading in that case.
		/// </summary>
		public void UpdateControls()
		{
			bool bNoLink = false;
			foreach( ItiCheck check in m_list_selected_objects){
				if( check.NoLinkData){
					bNoLink = true;
					break;
				}
			}
			if( bNoLink)
				return;

			IsLoading = true;
			
			//処理の大枠が実行中なら編集不可
			if( ItiApp.MainFrame.ForcedEdit_LabelTable != null){
				if (ItiApp.MainFrame.form_view_fixsub != null)
					ItiApp.MainFrame.form_view_fixsub.txt_name.Enabled = false;
			}
			else {
				if (ItiApp.MainFrame.form_view_fixsub != null)
					ItiApp.MainFrame.form_view_fixsub.txt_name.Enabled = (m_list_selected_objects.Count == 1);
			}
			

			// Rotation buttons and the angle box are enabled only if chk_fix is unchecked and the
			// first selected object is not a group member; other objects are not consulted.
			Extension.NumericUpDownEx numCurl = num_curl;
			btn_rotate_CW.Enabled = numCurl.Enabled = btn_rotate_W.Enabled = 
						!chk_fix.Checked && !m_list_selected_objects[0].m_bIsGroupMember;
			
			
			FarPoint.Win.Spread.FpSpread spread = ItiApp.MainFrame.GetSpread();

			// isLinked means every object has the same IsLink value, not that they are linked;
			// isTableAndFieldEqual means every object has the same TableFieldIndex.
			bool isLinked = true;
			bool isTableAndFieldEqual = true;
			for( int i = 1; i < m_list_selected_objects.Count; i++){
				isLinked = isLinked && (m_list_selected_objects[i].IsLink == m_list_selected_objects[i-1].IsLink);
				isTableAndFieldEqual = isTableAndFieldEqual && (m_list_selected_objects[i].TableFieldIndex == m_list_selected_objects[i-1].TableFieldIndex);
			}
			
			if( spread == null || spread.Sheets.Count != 1){
				this.chk_link_table.Enabled = false;
				this.com_link_table.Enabled = false;
			}
			else {
				if( isLinked){
					this.chk_link_table.Enabled = !bNoLink;
					this.chk_link_table.Selected = m_list_selected_objects[0].IsLink? true : false;
					this.com_link_table.Enabled = m_list_selected_objects[0].IsLink;
					// Maps the stored 1-based field to a combo index: TableFieldIndex 3 selects
					// item 2, and 0 or less selects item 0. Differing fields clear the selection.
					if( isTableAndFieldEqual)
						this.com_link_table.SelectedIndex = (m_list_selected_objects[0].TableFieldIndex > 0)? m_list_selected_objects[0].TableFieldIndex - 1 : 0;
					else this.com_link_table.SelectedIndex = -1;
				}
				else {
					// Mixed link states show the link button as selected, with the combo enabled
					// but empty.
					this.chk_link_table.Enabled = !bNoLink;
					this.com_link_table.Enabled = true;
					this.chk_link_table.Selected = true;
					this.com_link_table.SelectedIndex = -1;
				}
			}

			// The weight spinner is enabled if at least one object has a type other than
			// CIRCLE_FILL or RECTANGLE_FILL. A selection of only filled circles and rectangles
			// disables it.
			bool bExistLinetype = false;
			foreach( ItiCheck check in m_list_selected_objects)
			{
				if(check.CheckType != CHECK_TYPE.CIRCLE_FILL &&
				   check.CheckType != CHECK_TYPE.RECTANGLE_FILL){
					bExistLinetype = true;
					break;
				}
			}
			this.num_weight.Enabled = bExistLinetype;
			bool isLinetypeSame = true;
			// isLinetypeSame turns false when a neighbouring pair passes the type conditions below
			// and has different weights.
			for( int i = 1; i < m_list_selected_objects.Count; i++)
			{
				if(m_list_selected_objects[i].CheckType != CHECK_TYPE.CIRCLE_FILL &&
				   m_list_selected_objects[i-1].CheckType != CHECK_TYPE.RECTANGLE_FILL &&
				   m_list_selected_objects[i].Weight != m_list_selected_objects[i-1].Weight)
				{
					isLinetypeSame = false;
					break;
				}
			}
			// The weight is shown only when it is consistent and the spinner is enabled; otherwise
			// the text is blanked and Value is left as it was.
			if( isLinetypeSame && this.num_weight.Enabled && m_list_selected_objects.Count > 0)
			{
				this.num_weight.Text = Convert.ToString( m_list_selected_objects[0].Weight);
				this.num_weight.Value = Convert.ToDecimal( m_list_selected_objects[0].Weight);
			}
			else
			{
				this.num_weight.Text = "";
			}
			IsLoading = false;
		}

		#endregion

		#region
		/// <summary>
		/// Tells the host which drawing-object type this sheet edits.
		/// </summary>
		public Type GetOwnerItiDrawObjectType()
		{
			return typeof( ItiCheck);
		}
		#endregion

		/// <summary>
		/// Applies the print flag to every selected object, then refreshes the object list and
		/// form_view_fixsub so they show the new state.
		/// </summary>
		private void chk_print_CheckedChanged(object sender, EventArgs e)
		{
			if( IsLoading)
				return;

 			foreach( ItiCheck check in m_list_selected_objects)
				check.IsPrinted = this.chk_print.Checked;
			
			if (ItiApp.MainFrame.form_view_objects != null)
				ItiApp.MainFrame.form_view_objects.Restore();
			if (ItiApp.MainFrame.form_view_fixsub != null)
				ItiApp.MainFrame.form_view_fixsub.Restore();
			ItiApp.MainFrame.Workspace.Invalidate();
			ItiApp.MainFrame._iti6document.IsModified = true;
			ItiApp.MainFrame.UpdateToolStrip();
		}

		/// <summary>
		/// After applying the lock, it calls ShowProperty and UpdateControls, because chk_fix gates
		/// the rotation buttons and the angle box.
		/// </summary>
		private void chk_fix_CheckedChanged(object sender, EventArgs e)
		{
			if( IsLoading)
				return;

 			foreach( ItiCheck check in m_list_selected_objects)
			{
				check.SetLockRegion = this.chk_fix.Checked;
			}

			if (ItiApp.MainFrame.form_view_objects != null)
				ItiApp.MainFrame.form_view_objects.Restore();
			if (ItiApp.MainFrame.form_view_fixsub != null)
				ItiApp.MainFrame.form_view_fixsub.Restore();
			ItiApp.MainFrame.Workspace.Invalidate();
			ItiApp.MainFrame._iti6document.IsModified = true;
			ItiApp.MainFrame.UpdateToolStrip();
	   		ItiApp.MainFrame.ShowProperty();
	   		this.UpdateControls();
		}

		/// <summary>
		/// The outline choice also becomes the stored default; an op-log entry is written only when
		/// it is turned on.
		/// </summary>
		private void chk_outline_CheckedChanged(object sender, EventArgs e)
		{
			if( IsLoading)
				return;

 			foreach( ItiCheck check in m_list_selected_objects)
			{
				check.ShowOutline = this.chk_outline.Checked;
			}

			ItiRegistry.AutoValue.ItiCheckShowOutline = this.chk_outline.Checked;

			ItiApp.MainFrame.Workspace.Invalidate();
			ItiApp.MainFrame._iti6document.IsModified = true;
			ItiApp.MainFrame.UpdateToolStrip();
			if( chk_outline.Checked)
				ItiApp.SetOpLogs(ItiEnumOpLog.TB_CHECK_show_outline_when_printing);
		}

		/// <summary>
		/// Applies the aspect-ratio lock to all selected objects; an op-log entry is written only
		/// when it is turned on.
		/// </summary>
		private void chk_lock_rate_CheckedChanged(object sender, EventArgs e)
		{
			if( IsLoading)
				return;

 			foreach( ItiCheck check in m_list_selected_objects)
			{
				check.FixRateForCheck = this.chk_lock_rate.Checked;
			}

			ItiApp.MainFrame._iti6document.IsModified = true;
			ItiApp.MainFrame.UpdateToolStrip();
			ItiApp.MainFrame.Workspace.Invalidate();
			if( chk_lock_rate.Checked)
				ItiApp.SetOpLogs(ItiEnumOpLog.TB_CHECK_lock_the_aspect_ratio);
		}
		
		/// <summary>
		/// Turning linking on binds each object to the main frame's active row, clamped so that -1
		/// becomes 0, and to the combo's column, where index -1 gives field 0. Turning it off
		/// changes only IsLink and leaves the row and field values as they were.
		/// </summary>
		private void chk_link_table_CheckedChanged(object sender, EventArgs e)
		{
			if( IsLoading)
				return;

 			foreach( ItiCheck check in this.m_list_selected_objects)
			{
				check.IsLink = this.chk_link_table.Checked;
				if( this.chk_link_table.Checked){
					check.TableRowIndex = ItiApp.MainFrame.nActiveRowIdx;
					if( check.TableRowIndex < 0) check.TableRowIndex = 0;
					check.TableFieldIndex = com_link_table.SelectedIndex + 1;
				}
			}
			// Reloads the panel so the controls reflect the newly linked values before the
			// workspace repaints.
			RestoreProperties();
			
			ItiApp.MainFrame.Workspace.Invalidate();
			ItiApp.MainFrame._iti6document.IsModified = true;
			ItiApp.MainFrame.UpdateToolStrip();
			ItiApp.MainFrame.RefreshObjectRectList();
			
			UpdateControls();
			if( chk_link_table.Checked)
				ItiApp.SetOpLogs(ItiEnumOpLog.TB_CHECK_associate_with_table_data);
		}

		/// <summary>
		/// CheckedChanged fires whenever this radio gains or loses the check. Only the gaining
		/// change rewrites the objects' types, but the registry code and the refresh run on every
		/// change.
		/// </summary>
		private void rd_check_CheckedChanged(object sender, EventArgs e)
		{
			if( IsLoading)
				return;

 			if( this.rd_check.Checked){
 				foreach( ItiCheck check in this.m_list_selected_objects)
					check.CheckType = CHECK_TYPE.CHECK;
			}

			ItiRegistry.AutoValue.ItiCheckType= 0;

			ItiApp.MainFrame.Workspace.Invalidate();
			ItiApp.MainFrame._iti6document.IsModified = true;
			ItiApp.MainFrame.UpdateToolStrip();
			// Re-evaluates the weight spinner, since switching to or from a filled shape changes
			// whether it is enabled.
			this.UpdateControls();
			ItiApp.MainFrame.Workspace.Focus();
		}

		private void rd_cross_CheckedChanged(object sender, EventArgs e)
		{
			if( IsLoading)
				return;

 			if( this.rd_cross.Checked){
 				foreach( ItiCheck check in this.m_list_selected_objects)
					check.CheckType = CHECK_TYPE.CROSS;
			}

			ItiRegistry.AutoValue.ItiCheckType= 1;

			ItiApp.MainFrame.Workspace.Invalidate();
			ItiApp.MainFrame._iti6document.IsModified = true;
			ItiApp.MainFrame.UpdateToolStrip();
			this.UpdateControls();
			ItiApp.MainFrame.Workspace.Focus();
		}

		private void rd_circle_CheckedChanged(object sender, EventArgs e)
		{
			if( IsLoading)
				return;

 			if( this.rd_circle.Checked){
 				foreach( ItiCheck check in this.m_list_selected_objects)
					check.CheckType = CHECK_TYPE.CIRCLE;
			}

			ItiRegistry.AutoValue.ItiCheckType= 2;

			ItiApp.MainFrame.Workspace.Invalidate();
			ItiApp.MainFrame._iti6document.IsModified = true;
			ItiApp.MainFrame.UpdateToolStrip();
			this.UpdateControls();
			ItiApp.MainFrame.Workspace.Focus();
		}

		private void rd_rectangle_CheckedChanged(object sender, EventArgs e)
		{
			if( IsLoading)
				return;

 			if( this.rd_rectangle.Checked){
 				foreach( ItiCheck check in this.m_list_selected_objects)
					check.CheckType = CHECK_TYPE.RECTANGLE;
			}

			ItiRegistry.AutoValue.ItiCheckType= 3;

			ItiApp.MainFrame.Workspace.Invalidate();
			ItiApp.MainFrame._iti6document.IsModified = true;
			ItiApp.MainFrame.UpdateToolStrip();
			this.UpdateControls();
			ItiApp.MainFrame.Workspace.Focus();
		}

		private void rd_circle_fill_CheckedChanged(object sender, EventArgs e)
		{
			if( IsLoading)
				return;

 			if( this.rd_circle_fill.Checked){
 				foreach( ItiCheck check in this.m_list_selected_objects)
					check.CheckType = CHECK_TYPE.CIRCLE_FILL;
			}

			ItiRegistry.AutoValue.ItiCheckType= 4;

			ItiApp.MainFrame.Workspace.Invalidate();
			ItiApp.MainFrame._iti6document.IsModified = true;
			ItiApp.MainFrame.UpdateToolStrip();
			this.UpdateControls();
			ItiApp.MainFrame.Workspace.Focus();
		}

		private void rd_line_CheckedChanged(object sender, EventArgs e)
		{
			if( IsLoading)
				return;

 			if( this.rd_line.Checked){
 				foreach( ItiCheck check in this.m_list_selected_objects)
					check.CheckType = CHECK_TYPE.LINE;
			}

			ItiRegistry.AutoValue.ItiCheckType= 6;

			ItiApp.MainFrame.Workspace.Invalidate();
			ItiApp.MainFrame._iti6document.IsModified = true;
			ItiApp.MainFrame.UpdateToolStrip();
			this.UpdateControls();
			ItiApp.MainFrame.Workspace.Focus();
		}

		private void rd_circle_double_CheckedChanged(object sender, EventArgs e)
		{
			if( IsLoading)
				return;

 			if( this.rd_circle_double.Checked){
 				foreach( ItiCheck check in this.m_list_selected_objects)
					check.CheckType = CHECK_TYPE.CIRCLE_DOUBLE;
			}

			ItiRegistry.AutoValue.ItiCheckType= 7;

			ItiApp.MainFrame.Workspace.Invalidate();
			ItiApp.MainFrame._iti6document.IsModified = true;
			ItiApp.MainFrame.UpdateToolStrip();
			this.UpdateControls();
			ItiApp.MainFrame.Workspace.Focus();
		}

		private void rd_triangle_CheckedChanged(object sender, EventArgs e)
		{
			if( IsLoading)
				return;

 			if( this.rd_triangle.Checked){
 				foreach( ItiCheck check in this.m_list_selected_objects)
					check.CheckType = CHECK_TYPE.TRIANGLE;
			}

			ItiRegistry.AutoValue.ItiCheckType= 8;

			ItiApp.MainFrame.Workspace.Invalidate();
			ItiApp.MainFrame._iti6document.IsModified = true;
			ItiApp.MainFrame.UpdateToolStrip();
			this.UpdateControls();
			ItiApp.MainFrame.Workspace.Focus();
		}

		private void rd_rectangle_fill_CheckedChanged(object sender, EventArgs e)
		{
			if( IsLoading)
				return;

 			if( this.rd_rectangle_fill.Checked){
 				foreach( ItiCheck check in this.m_list_selected_objects)
					check.CheckType = CHECK_TYPE.RECTANGLE_FILL;
			}

			ItiRegistry.AutoValue.ItiCheckType= 5;

			ItiApp.MainFrame.Workspace.Invalidate();
			ItiApp.MainFrame._iti6document.IsModified = true;
			ItiApp.MainFrame.UpdateToolStrip();
			this.UpdateControls();
			ItiApp.MainFrame.Workspace.Focus();
		}


		/// <summary>
		/// An object is switched on only if it has no table field (TableFieldIndex -1 or less) or
		/// the document's table data is not linked. Otherwise its state is left to the table.
		/// RestoreProperties then reloads, so radios show the real result.
		/// </summary>
		private void rd_check_on_CheckedChanged(object sender, EventArgs e)
		{
			if( IsLoading)
				return;

 			if( this.rd_check_on.Checked){
 				foreach( ItiCheck check in this.m_list_selected_objects)
 					if(check.TableFieldIndex <= -1 ||
 					   !ItiApp.MainFrame.Document.m_itiTable.m_bTableDataLinked)
						check.IsChecked = true;

				ItiRegistry.AutoValue.ItiCheckIsChecked = true;

				ItiApp.MainFrame.Workspace.Invalidate();
				ItiApp.MainFrame._iti6document.IsModified = true;
				ItiApp.MainFrame.UpdateToolStrip();
				this.RestoreProperties();
			}
			ItiApp.MainFrame.Workspace.Focus();
		}

		/// <summary>
		/// Mirror of rd_check_on_CheckedChanged, setting IsChecked to false under the same
		/// table-field condition.
		/// </summary>
		private void rd_check_off_CheckedChanged(object sender, EventArgs e)
		{
			if( IsLoading)
				return;

 			if( this.rd_check_off.Checked){
 				foreach( ItiCheck check in this.m_list_selected_objects)
 					if(check.TableFieldIndex <= -1 ||
 					   !ItiApp.MainFrame.Document.m_itiTable.m_bTableDataLinked)
						check.IsChecked = false;

				ItiRegistry.AutoValue.ItiCheckIsChecked = false;

				ItiApp.MainFrame.Workspace.Invalidate();
				ItiApp.MainFrame._iti6document.IsModified = true;
				ItiApp.MainFrame.UpdateToolStrip();
				this.RestoreProperties();
			}
			ItiApp.MainFrame.Workspace.Focus();
		}

		/// <summary>
		/// Wired to button1's Click. The dialog opens on the current swatch colour and the main
		/// frame's custom colours. Custom colours are saved back even when the dialog is cancelled.
		/// </summary>
		private void lbl_color_Click(object sender, EventArgs e)
		{
			ColorDialog color_dialog = new ColorDialog();
			color_dialog.Color = this.lbl_color.BackColor;
			color_dialog.CustomColors = ItiApp.MainFrame.userCustomColors;
			if( color_dialog.ShowDialog( ItiApp.MainFrame) == DialogResult.OK)
			{
				foreach( ItiCheck check in this.m_list_selected_objects)
					check.CheckColor = color_dialog.Color;

				ItiRegistry.AutoValue.ItiCheckColor = color_dialog.Color;
				
				lbl_color.BackColor = color_dialog.Color;
								
				ItiApp.MainFrame.Workspace.Invalidate();
				ItiApp.MainFrame._iti6document.IsModified = true;
				ItiApp.MainFrame.UpdateToolStrip();
			}
			ItiApp.MainFrame.userCustomColors = color_dialog.CustomColors;
		}
		
		/// <summary>
		/// The spinner's decimal value is stored as a float on each object and as the default
		/// weight.
		/// </summary>
		private void num_weight_ValueChanged(object sender, EventArgs e)
		{
			if( IsLoading)
				return;

 			foreach( ItiCheck check in this.m_list_selected_objects)
				check.Weight = (float)num_weight.Value;

			ItiRegistry.AutoValue.ItiCheckWeight = (float)num_weight.Value;

			ItiApp.MainFrame.Workspace.Invalidate();
			ItiApp.MainFrame._iti6document.IsModified = true;
			ItiApp.MainFrame.UpdateToolStrip();
		}

		/// <summary>
		/// Combo index k is stored as field k+1, matching the column list that skips column 0.
		/// </summary>
		private void com_link_table_SelectedIndexChanged(object sender, EventArgs e)
		{
			if( IsLoading)
				return;

 			foreach( ItiCheck check in this.m_list_selected_objects)
	  			check.TableFieldIndex = this.com_link_table.SelectedIndex + 1;
 			RestoreProperties();

			ItiApp.MainFrame.Workspace.Invalidate();
			ItiApp.MainFrame._iti6document.IsModified = true;
			ItiApp.MainFrame.UpdateToolStrip();
			ItiApp.MainFrame.RefreshObjectRectList();
		}
		
		/// <summary>
		/// Wraps the angle into [0, 360) before applying it: 370 becomes 10 and -30 becomes 330. It
		/// then writes Curl to every selected object.
		/// </summary>
		public void numericAngle_ValueChanged(object sender, EventArgs e)
		{
			if( IsLoading)
		        return;
		    
		    if( this.num_curl.Value >= 360) this.num_curl.Value -=  360;
		    if( this.num_curl.Value < 0) this.num_curl.Value =  360 + this.num_curl.Value;
		    
			// 選択グループの回転変更
			foreach( ItiCheck obj in m_list_selected_objects){
				obj.Curl = (float)num_curl.Value;
			}
			
			ItiApp.MainFrame.Workspace.Invalidate();
			ItiApp.MainFrame.UpdateSaveBtn( true);
			ItiApp.MainFrame.RefreshProperty();
			this.num_curl.Focus();
		}

		#region Name
		public void txt_name_TextChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Saves the current name so it can be restored on LostFocus.
		/// </summary>
		public void txt_name_GotFocus(object sender, EventArgs e)
		{
			if (ItiApp.MainFrame.form_view_fixsub != null)
				this.strTxtName = ItiApp.MainFrame.form_view_fixsub.txt_name.Text;
		}
		/// <summary>
		/// Asks the document whether the first selected object may take the typed name; if not, the
		/// saved name is put back.
		/// </summary>
		public void txt_name_LostFocus(object sender, EventArgs e)
	   	{
			// Focus loss can arrive while the window is closing, when the main frame or
			// form_view_fixsub may be gone.
			if (ItiApp.MainFrame == null)
				return;	// ウィンドウが閉じられた時にフォーカスロストが起こる
			if (ItiApp.MainFrame.form_view_fixsub == null)
				return;	// ウィンドウが閉じられた時にフォーカスロストが起こる

			bool b = ItiApp.MainFrame.Document.IsNameChangable( m_list_selected_objects[0], ItiApp.MainFrame.form_view_fixsub.txt_name.Text);
			
			// 名称が重複したら戻す
			if( !b)
				ItiApp.MainFrame.form_view_fixsub.txt_name.Text = strTxtName;
		}
		/// <summary>
		/// Return is left unhandled so that it still reaches the default key processing.
		/// </summary>
		public void txt_name_KeyDown(object sender, KeyEventArgs e)
		{
			if( e.KeyCode == Keys.Return){
				e.Handled = false;
			}
		}
		#endregion


		
		#region プロパティタブ
		/// <summary>
		/// Wired to tmpPanelMain's Enter and Leave; raises the main frame's focus flags for both
		/// the property panel and the table panel.
		/// </summary>
		private void tabPage2_Enter(object sender, EventArgs e)
		{
			ItiApp.MainFrame.bIsPropertyPanelFocused = true;
			ItiApp.MainFrame.bIsTablePanelFocused = true;
		}

		private void tabPage2_Leave(object sender, EventArgs e)
		{
			ItiApp.MainFrame.bIsPropertyPanelFocused = false;
			ItiApp.MainFrame.bIsTablePanelFocused = false;
		}
		#endregion

		public void VisibleChanged( bool bShow)
		{
		}

		/// <summary>
		/// Hit-tests left clicks on labelEx3's image. x in 129–151 and y in 11–23 selects ON; x in
		/// 197–223 at the same height selects OFF. The matching handler is then called directly.
		/// </summary>
		private void labelEx3_MouseUp(object sender, MouseEventArgs e)
		{
			if( e.Button != MouseButtons.Left)
				return;
			if( e.X > 128 && e.Y > 10 && e.X < 152 && e.Y < 24){
				rd_check_on.Checked = true;
				rd_check_off.Checked = false;
				rd_check_on_CheckedChanged(sender, e);
			}
			else if( e.X > 196 && e.Y > 10 && e.X < 224 && e.Y < 24){
				rd_check_on.Checked = false;
				rd_check_off.Checked = true;
				rd_check_off_CheckedChanged(sender, e);
			}
		}

		/// <summary>
		/// Designer layout. The shape radios are image buttons at fixed x steps of 27. The
		/// TransButton toggles route their selectionChanged events to the *_CheckedChanged
		/// handlers. button1 opens the colour dialog.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItiPrpCheck));
			this.rd_check = new System.Windows.Forms.RadioButton();
			this.rd_cross = new System.Windows.Forms.RadioButton();
			this.rd_circle = new System.Windows.Forms.RadioButton();
			this.rd_rectangle = new System.Windows.Forms.RadioButton();
			this.rd_circle_fill = new System.Windows.Forms.RadioButton();
			this.rd_rectangle_fill = new System.Windows.Forms.RadioButton();
			this.lbl_color = new System.Windows.Forms.Label();
			this.rd_check_off = new System.Windows.Forms.RadioButton();
			this.num_weight = new BelneTo.Extension.NumericUpDownEx();
			this.rd_check_on = new System.Windows.Forms.RadioButton();
			this.com_link_table = new System.Windows.Forms.ComboBox();
			this.chk_print = new System.Windows.Forms.CheckBox();
			this.chk_fix = new System.Windows.Forms.CheckBox();
			this.toolTip = new BelneTo.Extension.ToolTipEx(this.components);
			this.chk_link_table = new Itipro.extension.TransButton();
			this.chk_lock_rate = new Itipro.extension.TransButton();
			this.chk_outline = new Itipro.extension.TransButton();
			this.rd_triangle = new System.Windows.Forms.RadioButton();
			this.rd_circle_double = new System.Windows.Forms.RadioButton();
			this.rd_line = new System.Windows.Forms.RadioButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new BelneTo.Extension.PanelEx();
			this.tmpPanelMain = new System.Windows.Forms.Panel();
			this.panel9 = new System.Windows.Forms.Panel();
			this.panel8 = new System.Windows.Forms.Panel();
			this.panel6 = new System.Windows.Forms.Panel();
			this.button1 = new Itipro.extension.TransButton();
			this.panel7 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panel5 = new System.Windows.Forms.Panel();
			this.labelEx4 = new Itipro.extension.LabelEx();
			this.labelEx6 = new Itipro.extension.LabelEx();
			this.labelEx3 = new Itipro.extension.LabelEx();
			this.labelEx9 = new Itipro.extension.LabelEx();
			this.labelEx2 = new Itipro.extension.LabelEx();
			this.labelEx5 = new Itipro.extension.LabelEx1();
			this.label23 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.tabStyle = new Itipro.extension.LabelEx();
			((System.ComponentModel.ISupportInitialize)(this.num_weight)).BeginInit();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.tmpPanelMain.SuspendLayout();
			this.panel9.SuspendLayout();
			this.panel8.SuspendLayout();
			this.panel6.SuspendLayout();
			this.panel7.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// rd_check
			// 
			this.rd_check.Appearance = System.Windows.Forms.Appearance.Button;
			this.rd_check.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rd_check.BackgroundImage")));
			this.rd_check.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.rd_check.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rd_check.Location = new System.Drawing.Point(116, 12);
			this.rd_check.Margin = new System.Windows.Forms.Padding(0);
			this.rd_check.Name = "rd_check";
			this.rd_check.Size = new System.Drawing.Size(27, 29);
			this.rd_check.TabIndex = 1;
			this.rd_check.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.toolTip.SetToolTip(this.rd_check, "チェック");
			this.rd_check.UseVisualStyleBackColor = true;
			this.rd_check.CheckedChanged += new System.EventHandler(this.rd_check_CheckedChanged);
			// 
			// rd_cross
			// 
			this.rd_cross.Appearance = System.Windows.Forms.Appearance.Button;
			this.rd_cross.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rd_cross.BackgroundImage")));
			this.rd_cross.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.rd_cross.Location = new System.Drawing.Point(143, 12);
			this.rd_cross.Name = "rd_cross";
			this.rd_cross.Size = new System.Drawing.Size(27, 29);
			this.rd_cross.TabIndex = 2;
			this.toolTip.SetToolTip(this.rd_cross, "バツ");
			this.rd_cross.UseVisualStyleBackColor = true;
			this.rd_cross.CheckedChanged += new System.EventHandler(this.rd_cross_CheckedChanged);
			// 
			// rd_circle
			// 
			this.rd_circle.Appearance = System.Windows.Forms.Appearance.Button;
			this.rd_circle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rd_circle.BackgroundImage")));
			this.rd_circle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.rd_circle.Location = new System.Drawing.Point(170, 12);
			this.rd_circle.Name = "rd_circle";
			this.rd_circle.Size = new System.Drawing.Size(27, 29);
			this.rd_circle.TabIndex = 3;
			this.toolTip.SetToolTip(this.rd_circle, "マル");
			this.rd_circle.UseVisualStyleBackColor = true;
			this.rd_circle.CheckedChanged += new System.EventHandler(this.rd_circle_CheckedChanged);
			// 
			// rd_rectangle
			// 
			this.rd_rectangle.Appearance = System.Windows.Forms.Appearance.Button;
			this.rd_rectangle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rd_rectangle.BackgroundImage")));
			this.rd_rectangle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.rd_rectangle.Location = new System.Drawing.Point(197, 12);
			this.rd_rectangle.Name = "rd_rectangle";
			this.rd_rectangle.Size = new System.Drawing.Size(27, 29);
			this.rd_rectangle.TabIndex = 4;
			this.toolTip.SetToolTip(this.rd_rectangle, "四角");
			this.rd_rectangle.UseVisualStyleBackColor = true;
			this.rd_rectangle.CheckedChanged += new System.EventHandler(this.rd_rectangle_CheckedChanged);
			// 
			// rd_circle_fill
			// 
			this.rd_circle_fill.Appearance = System.Windows.Forms.Appearance.Button;
			this.rd_circle_fill.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rd_circle_fill.BackgroundImage")));
			this.rd_circle_fill.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.rd_circle_fill.Location = new System.Drawing.Point(224, 12);
			this.rd_circle_fill.Name = "rd_circle_fill";
			this.rd_circle_fill.Size = new System.Drawing.Size(27, 29);
			this.rd_circle_fill.TabIndex = 5;
			this.toolTip.SetToolTip(this.rd_circle_fill, "黒丸");
			this.rd_circle_fill.UseVisualStyleBackColor = true;
			this.rd_circle_fill.CheckedChanged += new System.EventHandler(this.rd_circle_fill_CheckedChanged);
			// 
			// rd_rectangle_fill
			// 
			this.rd_rectangle_fill.Appearance = System.Windows.Forms.Appearance.Button;
			this.rd_rectangle_fill.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rd_rectangle_fill.BackgroundImage")));
			this.rd_rectangle_fill.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.rd_rectangle_fill.Location = new System.Drawing.Point(251, 12);
			this.rd_rectangle_fill.Name = "rd_rectangle_fill";
			this.rd_rectangle_fill.Size = new System.Drawing.Size(27, 29);
			this.rd_rectangle_fill.TabIndex = 6;
			this.toolTip.SetToolTip(this.rd_rectangle_fill, "黒四角");
			this.rd_rectangle_fill.UseVisualStyleBackColor = true;
			this.rd_rectangle_fill.CheckedChanged += new System.EventHandler(this.rd_rectangle_fill_CheckedChanged);
			// 
			// lbl_color
			// 
			this.lbl_color.BackColor = System.Drawing.Color.Black;
			this.lbl_color.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_color.Cursor = System.Windows.Forms.Cursors.Default;
			this.lbl_color.Location = new System.Drawing.Point(119, 52);
			this.lbl_color.Name = "lbl_color";
			this.lbl_color.Size = new System.Drawing.Size(39, 24);
			this.lbl_color.TabIndex = 7;
			this.lbl_color.Text = "          ";
			this.toolTip.SetToolTip(this.lbl_color, "チェックマークの色");
			// 
			// rd_check_off
			// 
			this.rd_check_off.AutoSize = true;
			this.rd_check_off.BackColor = System.Drawing.Color.Transparent;
			this.rd_check_off.Location = new System.Drawing.Point(5, 3);
			this.rd_check_off.Name = "rd_check_off";
			this.rd_check_off.Size = new System.Drawing.Size(14, 13);
			this.rd_check_off.TabIndex = 13;
			this.toolTip.SetToolTip(this.rd_check_off, "チェックマークをOFFにします");
			this.rd_check_off.UseVisualStyleBackColor = true;
			this.rd_check_off.CheckedChanged += new System.EventHandler(this.rd_check_off_CheckedChanged);
			// 
			// num_weight
			// 
			this.num_weight.DecimalPlaces = 0;
			this.num_weight.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.num_weight.Location = new System.Drawing.Point(119, 91);
			this.num_weight.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
			this.num_weight.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            65536});
			this.num_weight.Name = "num_weight";
			this.num_weight.Size = new System.Drawing.Size(77, 20);
			this.num_weight.TabIndex = 9;
			this.num_weight.Text = "1";
			this.toolTip.SetToolTip(this.num_weight, "線の太さを設定します");
			this.num_weight.UnitString = "px";
			this.num_weight.Value = new decimal(new int[] {
            10,
            0,
            0,
            65536});
			this.num_weight.ValueChanged += new System.EventHandler(this.num_weight_ValueChanged);
			// 
			// rd_check_on
			// 
			this.rd_check_on.AutoSize = true;
			this.rd_check_on.BackColor = System.Drawing.Color.Transparent;
			this.rd_check_on.Location = new System.Drawing.Point(5, 3);
			this.rd_check_on.Name = "rd_check_on";
			this.rd_check_on.Size = new System.Drawing.Size(14, 13);
			this.rd_check_on.TabIndex = 12;
			this.toolTip.SetToolTip(this.rd_check_on, "チェックマークをONにします");
			this.rd_check_on.UseVisualStyleBackColor = true;
			this.rd_check_on.CheckedChanged += new System.EventHandler(this.rd_check_on_CheckedChanged);
			// 
			// com_link_table
			// 
			this.com_link_table.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.com_link_table.Enabled = false;
			this.com_link_table.FormattingEnabled = true;
			this.com_link_table.ItemHeight = 13;
			this.com_link_table.Location = new System.Drawing.Point(185, 198);
			this.com_link_table.Name = "com_link_table";
			this.com_link_table.Size = new System.Drawing.Size(172, 21);
			this.com_link_table.TabIndex = 17;
			this.toolTip.SetToolTip(this.com_link_table, "関連付ける列を選択します");
			this.com_link_table.SelectedIndexChanged += new System.EventHandler(this.com_link_table_SelectedIndexChanged);
			// 
			// chk_print
			// 
			this.chk_print.Appearance = System.Windows.Forms.Appearance.Button;
			this.chk_print.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chk_print.BackgroundImage")));
			this.chk_print.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.chk_print.Cursor = System.Windows.Forms.Cursors.Hand;
			this.chk_print.Location = new System.Drawing.Point(28, 231);
			this.chk_print.Margin = new System.Windows.Forms.Padding(1);
			this.chk_print.Name = "chk_print";
			this.chk_print.Size = new System.Drawing.Size(24, 24);
			this.chk_print.TabIndex = 1;
			this.toolTip.SetToolTip(this.chk_print, "オブジェクトを印刷対象にします");
			this.chk_print.UseVisualStyleBackColor = true;
			this.chk_print.Visible = false;
			this.chk_print.CheckedChanged += new System.EventHandler(this.chk_print_CheckedChanged);
			// 
			// chk_fix
			// 
			this.chk_fix.Appearance = System.Windows.Forms.Appearance.Button;
			this.chk_fix.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chk_fix.BackgroundImage")));
			this.chk_fix.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.chk_fix.Cursor = System.Windows.Forms.Cursors.Hand;
			this.chk_fix.Location = new System.Drawing.Point(53, 239);
			this.chk_fix.Margin = new System.Windows.Forms.Padding(1);
			this.chk_fix.Name = "chk_fix";
			this.chk_fix.Size = new System.Drawing.Size(24, 24);
			this.chk_fix.TabIndex = 2;
			this.toolTip.SetToolTip(this.chk_fix, "オブジェクトを固定します");
			this.chk_fix.UseVisualStyleBackColor = true;
			this.chk_fix.Visible = false;
			this.chk_fix.CheckedChanged += new System.EventHandler(this.chk_fix_CheckedChanged);
			// 
			// chk_link_table
			// 
			this.chk_link_table.AdjustImageLocation = new System.Drawing.Point(0, 0);
			this.chk_link_table.BackColor = System.Drawing.Color.Transparent;
			this.chk_link_table.Checkable = true;
			this.chk_link_table.Checked = false;
			this.chk_link_table.Image = global::BelneTo.Properties.Resources.check1;
			this.chk_link_table.ImageDisabled = global::BelneTo.Properties.Resources.check7;
			this.chk_link_table.ImageDown = global::BelneTo.Properties.Resources.check3;
			this.chk_link_table.ImageDownChecked = global::BelneTo.Properties.Resources.check6;
			this.chk_link_table.ImageHover = global::BelneTo.Properties.Resources.check2;
			this.chk_link_table.ImageHoverChecked = global::BelneTo.Properties.Resources.check5;
			this.chk_link_table.ImageNormal = global::BelneTo.Properties.Resources.check1;
			this.chk_link_table.ImageNormalChecked = global::BelneTo.Properties.Resources.check4;
			this.chk_link_table.Location = new System.Drawing.Point(0, 2);
			this.chk_link_table.Name = "chk_link_table";
			this.chk_link_table.Selectable = true;
			this.chk_link_table.Selected = false;
			this.chk_link_table.Size = new System.Drawing.Size(68, 25);
			this.chk_link_table.TabIndex = 46;
			this.toolTip.SetToolTip(this.chk_link_table, "表データの列を関連付けます");
			this.chk_link_table.UseVisualStyleBackColor = false;
			this.chk_link_table.selectionChanged += new System.EventHandler(this.chk_link_table_CheckedChanged);
			// 
			// chk_lock_rate
			// 
			this.chk_lock_rate.AdjustImageLocation = new System.Drawing.Point(0, 0);
			this.chk_lock_rate.BackColor = System.Drawing.Color.Transparent;
			this.chk_lock_rate.Checkable = true;
			this.chk_lock_rate.Checked = false;
			this.chk_lock_rate.Image = global::BelneTo.Properties.Resources.check1;
			this.chk_lock_rate.ImageDisabled = global::BelneTo.Properties.Resources.check7;
			this.chk_lock_rate.ImageDown = global::BelneTo.Properties.Resources.check3;
			this.chk_lock_rate.ImageDownChecked = global::BelneTo.Properties.Resources.check6;
			this.chk_lock_rate.ImageHover = global::BelneTo.Properties.Resources.check2;
			this.chk_lock_rate.ImageHoverChecked = global::BelneTo.Properties.Resources.check5;
			this.chk_lock_rate.ImageNormal = global::BelneTo.Properties.Resources.check1;
			this.chk_lock_rate.ImageNormalChecked = global::BelneTo.Properties.Resources.check4;
			this.chk_lock_rate.Location = new System.Drawing.Point(0, 2);
			this.chk_lock_rate.Name = "chk_lock_rate";
			this.chk_lock_rate.Selectable = true;
			this.chk_lock_rate.Selected = false;
			this.chk_lock_rate.Size = new System.Drawing.Size(68, 25);
			this.chk_lock_rate.TabIndex = 46;
			this.toolTip.SetToolTip(this.chk_lock_rate, "オブジェクトのサイズ変更時に縦横比を維持します");
			this.chk_lock_rate.UseVisualStyleBackColor = false;
			this.chk_lock_rate.selectionChanged += new System.EventHandler(this.chk_lock_rate_CheckedChanged);
			// 
			// chk_outline
			// 
			this.chk_outline.AdjustImageLocation = new System.Drawing.Point(0, 0);
			this.chk_outline.BackColor = System.Drawing.Color.Transparent;
			this.chk_outline.Checkable = true;
			this.chk_outline.Checked = false;
			this.chk_outline.Image = global::BelneTo.Properties.Resources.check1;
			this.chk_outline.ImageDisabled = global::BelneTo.Properties.Resources.check7;
			this.chk_outline.ImageDown = global::BelneTo.Properties.Resources.check3;
			this.chk_outline.ImageDownChecked = global::BelneTo.Properties.Resources.check6;
			this.chk_outline.ImageHover = global::BelneTo.Properties.Resources.check2;
			this.chk_outline.ImageHoverChecked = global::BelneTo.Properties.Resources.check5;
			this.chk_outline.ImageNormal = global::BelneTo.Properties.Resources.check1;
			this.chk_outline.ImageNormalChecked = global::BelneTo.Properties.Resources.check4;
			this.chk_outline.Location = new System.Drawing.Point(0, 2);
			this.chk_outline.Name = "chk_outline";
			this.chk_outline.Selectable = true;
			this.chk_outline.Selected = false;
			this.chk_outline.Size = new System.Drawing.Size(68, 25);
			this.chk_outline.TabIndex = 46;
			this.toolTip.SetToolTip(this.chk_outline, "印刷時に外枠をつけて出力します");
			this.chk_outline.UseVisualStyleBackColor = false;
			this.chk_outline.selectionChanged += new System.EventHandler(this.chk_outline_CheckedChanged);
			// 
			// rd_triangle
			// 
			this.rd_triangle.Appearance = System.Windows.Forms.Appearance.Button;
			this.rd_triangle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rd_triangle.BackgroundImage")));
			this.rd_triangle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.rd_triangle.Location = new System.Drawing.Point(332, 12);
			this.rd_triangle.Name = "rd_triangle";
			this.rd_triangle.Size = new System.Drawing.Size(27, 29);
			this.rd_triangle.TabIndex = 6;
			this.toolTip.SetToolTip(this.rd_triangle, "三角");
			this.rd_triangle.UseVisualStyleBackColor = true;
			this.rd_triangle.CheckedChanged += new System.EventHandler(this.rd_triangle_CheckedChanged);
			// 
			// rd_circle_double
			// 
			this.rd_circle_double.Appearance = System.Windows.Forms.Appearance.Button;
			this.rd_circle_double.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rd_circle_double.BackgroundImage")));
			this.rd_circle_double.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.rd_circle_double.Location = new System.Drawing.Point(305, 12);
			this.rd_circle_double.Name = "rd_circle_double";
			this.rd_circle_double.Size = new System.Drawing.Size(27, 29);
			this.rd_circle_double.TabIndex = 6;
			this.toolTip.SetToolTip(this.rd_circle_double, "二重丸");
			this.rd_circle_double.UseVisualStyleBackColor = true;
			this.rd_circle_double.CheckedChanged += new System.EventHandler(this.rd_circle_double_CheckedChanged);
			// 
			// rd_line
			// 
			this.rd_line.Appearance = System.Windows.Forms.Appearance.Button;
			this.rd_line.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rd_line.BackgroundImage")));
			this.rd_line.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.rd_line.Location = new System.Drawing.Point(278, 12);
			this.rd_line.Name = "rd_line";
			this.rd_line.Size = new System.Drawing.Size(27, 29);
			this.rd_line.TabIndex = 6;
			this.toolTip.SetToolTip(this.rd_line, "斜線");
			this.rd_line.UseVisualStyleBackColor = true;
			this.rd_line.CheckedChanged += new System.EventHandler(this.rd_line_CheckedChanged);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(134)))), ((int)(((byte)(221)))));
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Controls.Add(this.label23);
			this.panel1.Controls.Add(this.label24);
			this.panel1.Controls.Add(this.panel3);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(561, 461);
			this.panel1.TabIndex = 1;
			// 
			// panel2
			// 
			this.panel2.AutoScroll = true;
			this.panel2.Controls.Add(this.tmpPanelMain);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(10, 33);
			this.panel2.Margin = new System.Windows.Forms.Padding(0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(541, 428);
			this.panel2.TabIndex = 16;
			// 
			// tmpPanelMain
			// 
			this.tmpPanelMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tmpPanelMain.BackColor = System.Drawing.Color.White;
			this.tmpPanelMain.Controls.Add(this.panel9);
			this.tmpPanelMain.Controls.Add(this.panel8);
			this.tmpPanelMain.Controls.Add(this.rd_check);
			this.tmpPanelMain.Controls.Add(this.rd_cross);
			this.tmpPanelMain.Controls.Add(this.panel6);
			this.tmpPanelMain.Controls.Add(this.rd_circle);
			this.tmpPanelMain.Controls.Add(this.panel7);
			this.tmpPanelMain.Controls.Add(this.panel4);
			this.tmpPanelMain.Controls.Add(this.panel5);
			this.tmpPanelMain.Controls.Add(this.rd_rectangle);
			this.tmpPanelMain.Controls.Add(this.chk_fix);
			this.tmpPanelMain.Controls.Add(this.rd_circle_fill);
			this.tmpPanelMain.Controls.Add(this.chk_print);
			this.tmpPanelMain.Controls.Add(this.rd_triangle);
			this.tmpPanelMain.Controls.Add(this.rd_circle_double);
			this.tmpPanelMain.Controls.Add(this.rd_line);
			this.tmpPanelMain.Controls.Add(this.rd_rectangle_fill);
			this.tmpPanelMain.Controls.Add(this.com_link_table);
			this.tmpPanelMain.Controls.Add(this.num_weight);
			this.tmpPanelMain.Controls.Add(this.lbl_color);
			this.tmpPanelMain.Controls.Add(this.labelEx4);
			this.tmpPanelMain.Controls.Add(this.labelEx6);
			this.tmpPanelMain.Controls.Add(this.labelEx3);
			this.tmpPanelMain.Controls.Add(this.labelEx9);
			this.tmpPanelMain.Controls.Add(this.labelEx2);
			this.tmpPanelMain.Controls.Add(this.labelEx5);
			this.tmpPanelMain.Location = new System.Drawing.Point(0, 0);
			this.tmpPanelMain.Margin = new System.Windows.Forms.Padding(0);
			this.tmpPanelMain.Name = "tmpPanelMain";
			this.tmpPanelMain.Size = new System.Drawing.Size(545, 306);
			this.tmpPanelMain.TabIndex = 1;
			this.tmpPanelMain.Enter += new System.EventHandler(this.tabPage2_Enter);
			this.tmpPanelMain.Leave += new System.EventHandler(this.tabPage2_Leave);
			// 
			// panel9
			// 
			this.panel9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(229)))), ((int)(((byte)(255)))));
			this.panel9.Controls.Add(this.rd_check_off);
			this.panel9.Location = new System.Drawing.Point(183, 129);
			this.panel9.Name = "panel9";
			this.panel9.Size = new System.Drawing.Size(22, 20);
			this.panel9.TabIndex = 63;
			// 
			// panel8
			// 
			this.panel8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(229)))), ((int)(((byte)(255)))));
			this.panel8.Controls.Add(this.rd_check_on);
			this.panel8.Location = new System.Drawing.Point(115, 129);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(22, 20);
			this.panel8.TabIndex = 63;
			// 
			// panel6
			// 
			this.panel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(229)))), ((int)(((byte)(255)))));
			this.panel6.Controls.Add(this.button1);
			this.panel6.Location = new System.Drawing.Point(163, 50);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(130, 28);
			this.panel6.TabIndex = 62;
			// 
			// button1
			// 
			this.button1.AdjustImageLocation = new System.Drawing.Point(0, 0);
			this.button1.BackColor = System.Drawing.Color.Transparent;
			this.button1.Checkable = false;
			this.button1.Checked = false;
			this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
			this.button1.ImageDisabled = null;
			this.button1.ImageDown = ((System.Drawing.Image)(resources.GetObject("button1.ImageDown")));
			this.button1.ImageDownChecked = null;
			this.button1.ImageHover = ((System.Drawing.Image)(resources.GetObject("button1.ImageHover")));
			this.button1.ImageHoverChecked = null;
			this.button1.ImageNormal = ((System.Drawing.Image)(resources.GetObject("button1.ImageNormal")));
			this.button1.ImageNormalChecked = null;
			this.button1.Location = new System.Drawing.Point(1, 1);
			this.button1.Name = "button1";
			this.button1.Selectable = false;
			this.button1.Selected = false;
			this.button1.Size = new System.Drawing.Size(72, 26);
			this.button1.TabIndex = 51;
			this.button1.UseVisualStyleBackColor = false;
			this.button1.Click += new System.EventHandler(this.lbl_color_Click);
			// 
			// panel7
			// 
			this.panel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(229)))), ((int)(((byte)(255)))));
			this.panel7.Controls.Add(this.chk_lock_rate);
			this.panel7.Location = new System.Drawing.Point(289, 265);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(70, 29);
			this.panel7.TabIndex = 61;
			// 
			// panel4
			// 
			this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(229)))), ((int)(((byte)(255)))));
			this.panel4.Controls.Add(this.chk_outline);
			this.panel4.Location = new System.Drawing.Point(289, 233);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(70, 29);
			this.panel4.TabIndex = 61;
			// 
			// panel5
			// 
			this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(229)))), ((int)(((byte)(255)))));
			this.panel5.Controls.Add(this.chk_link_table);
			this.panel5.Location = new System.Drawing.Point(289, 162);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(70, 29);
			this.panel5.TabIndex = 61;
			// 
			// labelEx4
			// 
			this.labelEx4.BackColor = System.Drawing.Color.Transparent;
			this.labelEx4.Checkable = false;
			this.labelEx4.Checked = false;
			this.labelEx4.Image = ((System.Drawing.Image)(resources.GetObject("labelEx4.Image")));
			this.labelEx4.ImageDisabled = null;
			this.labelEx4.ImageDown = null;
			this.labelEx4.ImageDownChecked = null;
			this.labelEx4.ImageHover = ((System.Drawing.Image)(resources.GetObject("labelEx4.ImageHover")));
			this.labelEx4.ImageHoverChecked = null;
			this.labelEx4.ImageNormal = ((System.Drawing.Image)(resources.GetObject("labelEx4.ImageNormal")));
			this.labelEx4.ImageNormalChecked = null;
			this.labelEx4.Location = new System.Drawing.Point(10, 229);
			this.labelEx4.Name = "labelEx4";
			this.labelEx4.Selectable = false;
			this.labelEx4.Selected = false;
			this.labelEx4.Size = new System.Drawing.Size(353, 68);
			this.labelEx4.TabIndex = 47;
			// 
			// labelEx6
			// 
			this.labelEx6.BackColor = System.Drawing.Color.Transparent;
			this.labelEx6.Checkable = false;
			this.labelEx6.Checked = false;
			this.labelEx6.Image = ((System.Drawing.Image)(resources.GetObject("labelEx6.Image")));
			this.labelEx6.ImageDisabled = null;
			this.labelEx6.ImageDown = null;
			this.labelEx6.ImageDownChecked = null;
			this.labelEx6.ImageHover = ((System.Drawing.Image)(resources.GetObject("labelEx6.ImageHover")));
			this.labelEx6.ImageHoverChecked = null;
			this.labelEx6.ImageNormal = ((System.Drawing.Image)(resources.GetObject("labelEx6.ImageNormal")));
			this.labelEx6.ImageNormalChecked = null;
			this.labelEx6.Location = new System.Drawing.Point(10, 158);
			this.labelEx6.Name = "labelEx6";
			this.labelEx6.Selectable = false;
			this.labelEx6.Selected = false;
			this.labelEx6.Size = new System.Drawing.Size(353, 68);
			this.labelEx6.TabIndex = 47;
			// 
			// labelEx3
			// 
			this.labelEx3.BackColor = System.Drawing.Color.Transparent;
			this.labelEx3.Checkable = false;
			this.labelEx3.Checked = false;
			this.labelEx3.Image = ((System.Drawing.Image)(resources.GetObject("labelEx3.Image")));
			this.labelEx3.ImageDisabled = null;
			this.labelEx3.ImageDown = null;
			this.labelEx3.ImageDownChecked = null;
			this.labelEx3.ImageHover = ((System.Drawing.Image)(resources.GetObject("labelEx3.ImageHover")));
			this.labelEx3.ImageHoverChecked = null;
			this.labelEx3.ImageNormal = ((System.Drawing.Image)(resources.GetObject("labelEx3.ImageNormal")));
			this.labelEx3.ImageNormalChecked = null;
			this.labelEx3.Location = new System.Drawing.Point(10, 121);
			this.labelEx3.Name = "labelEx3";
			this.labelEx3.Selectable = false;
			this.labelEx3.Selected = false;
			this.labelEx3.Size = new System.Drawing.Size(353, 34);
			this.labelEx3.TabIndex = 47;
			this.labelEx3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelEx3_MouseUp);
			// 
			// labelEx9
			// 
			this.labelEx9.BackColor = System.Drawing.Color.Transparent;
			this.labelEx9.Checkable = false;
			this.labelEx9.Checked = false;
			this.labelEx9.Image = ((System.Drawing.Image)(resources.GetObject("labelEx9.Image")));
			this.labelEx9.ImageDisabled = null;
			this.labelEx9.ImageDown = null;
			this.labelEx9.ImageDownChecked = null;
			this.labelEx9.ImageHover = ((System.Drawing.Image)(resources.GetObject("labelEx9.ImageHover")));
			this.labelEx9.ImageHoverChecked = null;
			this.labelEx9.ImageNormal = ((System.Drawing.Image)(resources.GetObject("labelEx9.ImageNormal")));
			this.labelEx9.ImageNormalChecked = null;
			this.labelEx9.Location = new System.Drawing.Point(10, 47);
			this.labelEx9.Name = "labelEx9";
			this.labelEx9.Selectable = false;
			this.labelEx9.Selected = false;
			this.labelEx9.Size = new System.Drawing.Size(353, 34);
			this.labelEx9.TabIndex = 47;
			// 
			// labelEx2
			// 
			this.labelEx2.BackColor = System.Drawing.Color.Transparent;
			this.labelEx2.Checkable = false;
			this.labelEx2.Checked = false;
			this.labelEx2.Image = ((System.Drawing.Image)(resources.GetObject("labelEx2.Image")));
			this.labelEx2.ImageDisabled = null;
			this.labelEx2.ImageDown = null;
			this.labelEx2.ImageDownChecked = ((System.Drawing.Image)(resources.GetObject("labelEx2.ImageDownChecked")));
			this.labelEx2.ImageHover = null;
			this.labelEx2.ImageHoverChecked = null;
			this.labelEx2.ImageNormal = ((System.Drawing.Image)(resources.GetObject("labelEx2.ImageNormal")));
			this.labelEx2.ImageNormalChecked = null;
			this.labelEx2.Location = new System.Drawing.Point(10, 84);
			this.labelEx2.Name = "labelEx2";
			this.labelEx2.Selectable = false;
			this.labelEx2.Selected = false;
			this.labelEx2.Size = new System.Drawing.Size(353, 34);
			this.labelEx2.TabIndex = 47;
			// 
			// labelEx5
			// 
			this.labelEx5.BackColor = System.Drawing.Color.Transparent;
			this.labelEx5.Checkable = false;
			this.labelEx5.Checked = false;
			this.labelEx5.Image = ((System.Drawing.Image)(resources.GetObject("labelEx5.Image")));
			this.labelEx5.ImageDisabled = null;
			this.labelEx5.ImageDown = null;
			this.labelEx5.ImageDownChecked = null;
			this.labelEx5.ImageHover = ((System.Drawing.Image)(resources.GetObject("labelEx5.ImageHover")));
			this.labelEx5.ImageHoverChecked = null;
			this.labelEx5.ImageNormal = ((System.Drawing.Image)(resources.GetObject("labelEx5.ImageNormal")));
			this.labelEx5.ImageNormalChecked = null;
			this.labelEx5.Location = new System.Drawing.Point(10, 10);
			this.labelEx5.Name = "labelEx5";
			this.labelEx5.Selectable = false;
			this.labelEx5.Selected = false;
			this.labelEx5.Size = new System.Drawing.Size(353, 34);
			this.labelEx5.TabIndex = 47;
			// 
			// label23
			// 
			this.label23.Dock = System.Windows.Forms.DockStyle.Right;
			this.label23.Location = new System.Drawing.Point(551, 33);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(10, 428);
			this.label23.TabIndex = 18;
			// 
			// label24
			// 
			this.label24.Dock = System.Windows.Forms.DockStyle.Left;
			this.label24.Location = new System.Drawing.Point(0, 33);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(10, 428);
			this.label24.TabIndex = 17;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.tabStyle);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Margin = new System.Windows.Forms.Padding(0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(561, 33);
			this.panel3.TabIndex = 13;
			// 
			// tabStyle
			// 
			this.tabStyle.BackColor = System.Drawing.Color.Transparent;
			this.tabStyle.Checkable = false;
			this.tabStyle.Checked = true;
			this.tabStyle.Image = global::BelneTo.Properties.Resources.propTabSet3;
			this.tabStyle.ImageDown = global::BelneTo.Properties.Resources.propTabSet3;
			this.tabStyle.ImageHover = global::BelneTo.Properties.Resources.propTabSet2;
			this.tabStyle.ImageNormal = global::BelneTo.Properties.Resources.propTabSet1;
			this.tabStyle.Location = new System.Drawing.Point(14, 0);
			this.tabStyle.Name = "tabStyle";
			this.tabStyle.Selectable = true;
			this.tabStyle.Selected = true;
			this.tabStyle.Size = new System.Drawing.Size(70, 33);
			this.tabStyle.TabIndex = 8;
			// 
			// ItiPrpCheck
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(561, 461);
			this.Controls.Add(this.panel1);
			this.Name = "ItiPrpCheck";
			this.Text = "ItiPrpCheck";
			((System.ComponentModel.ISupportInitialize)(this.num_weight)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.tmpPanelMain.ResumeLayout(false);
			this.panel9.ResumeLayout(false);
			this.panel9.PerformLayout();
			this.panel8.ResumeLayout(false);
			this.panel8.PerformLayout();
			this.panel6.ResumeLayout(false);
			this.panel7.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Disposes the designer component container (which owns the tooltip) before the base form
		/// cleanup.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing ){
				if(components != null){
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
