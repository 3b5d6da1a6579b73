/*
 * Keeps an ItiRect's text and its per-character font lists in step, converts digits between
 * half-width, full-width and CJK numerals, and strips currency signs from numeric formats. It also
 * works out the text to show, either from the formula, date or text settings or from a spreadsheet
 * cell. When the box is resized or given a new size, it builds temporary GDI fonts, one entry per
 * character, lays the text out, and then frees those fonts. m_listFontName, m_listFontColor,
 * m_listFontStyle and m_listFontSize hold one entry per character. m_listTempFont holds fonts only
 * while a layout pass runs.
 */
#region Using directives

using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using Win32;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using BelneTo;
using BelneTo.PropSheet;
using ItiProLib.Types;

#endregion

namespace BelneTo.Objects
{
	internal partial class ItiRect : ItiDrawObject
	{
		#region private


		//TEXT 즉 글을 제단장하는 역활을 수행한다.
		public string UnifiedTextFormat( string strText )
		{
			// Empty or null input returns "" and leaves the font lists untouched.
			if ( strText == "" || strText == null )
				return "";

			if ( _defaultfont == null )
				SetEmptyedDefaultFont();

			// The first entry of each list is read before the lists are cleared below. If a list
			// is empty, the matching default field is used instead.
			string strDefaultName = m_listFontName.Count > 0 ? m_listFontName[ 0 ] : _defaultfontname;
			Color colorDefault = m_listFontColor.Count > 0 ? m_listFontColor[ 0 ] : this.colorDefault;
			FontStyle fsDefault = m_listFontStyle.Count > 0 ? m_listFontStyle[ 0 ] : _defaultfontstyle;
			float fDefaultSize = m_listFontSize.Count > 0 ? m_listFontSize[ 0 ] : _defaultfontsize;



			// Any earlier per-character formatting is dropped. Every character of strText gets the
			// same four attributes, so each list ends up with strText.Length entries.
			m_listFontName.Clear( );
			m_listFontColor.Clear( );
			m_listFontStyle.Clear( );
			m_listFontSize.Clear( );
			for ( int i = 0 ; i < strText.Length ; ++i )
			{
				m_listFontName.Add( strDefaultName );
				m_listFontColor.Add( colorDefault );
				m_listFontStyle.Add( fsDefault );
				m_listFontSize.Add( fDefaultSize );
			}

			// 메인 자신의 포맷된 텍스트도 지정해 준다.. 잊지 말자..

			string strOriginText = _text;
			// MakingFormatString reads _text, so strText is swapped in for the call and the old
			// value is put back. The font lists keep the length of strText, not of the restored
			// _text.
			_text = strText;
			string retVal = MakingFormatString();
			_text = strOriginText;

			return retVal;
		}


		/// <summary>
		/// Returns false and leaves _format unchanged when bIsNumber is false or the stripped
		/// string is not numeric. Leading currency signs are removed in the order of CurrencySign,
		/// and each sign is checked once. For example, "$1,000" becomes "1,000" if "$" is in that
		/// list.
		/// </summary>
		public static bool RemoveFormatNumber( ref string _format , bool bIsNumber )
		{
			string tmp = _format;
			if ( !bIsNumber ) return false;

			for ( int i = 0 ; i < ItiRect.CurrencySign.Length ; ++i )
			{
				if ( tmp.StartsWith( System.Convert.ToString( ItiRect.CurrencySign[ i ] ) ) )
					tmp = tmp.Substring( System.Convert.ToString( ItiRect.CurrencySign[ i ] ).Length );
			}

			tmp.Replace( @"\" , "" );
			if ( ItiApp.IsNumeric( tmp , true ) == false ) return false;

			double dtmp = 0;

			try
			{
				double.TryParse( tmp , out dtmp );
			}
			catch
			{
				return false;
			}
			// _format is only overwritten on this success path.
			_format = tmp;
			return true;
		}

		/// <summary>
		/// bIsFull 이 1 이면 전각 숫자와 점을 반각으로, 2 이면 반각 숫자와 점을 전각으로,
		/// 3 이면 숫자를 한자 숫자로 바꾼다.
		/// </summary>
		public static string ConvertNumberToHalfOrFull( string strText , int bIsFull )
		{
			string strUnchange = strText;
			string newsz = "";
			// Index 0 to 9 maps a digit value to its CJK numeral.
			string[] checker = new string[] { "〇" , "一" , "二" , "三" , "四" , "五" , "六" , "七" , "八" , "九" };
			
			char c;
			for ( int i = 0 ; i < strUnchange.Length ; ++i )
			{
				c = strUnchange[ i ];
				// Mode 3 maps both ASCII digits and full-width digits (U+FF10 to U+FF19, 65296 to
				// 65305) to CJK numerals and leaves the '.' unchanged. For example, "2０.5" becomes
				// "二〇.五".
				if ( bIsFull == 3 )
				{
					if ( '0' <= c && c <= '9' )
						newsz += checker[ c - '0' ];
					else if ( 65296 <= c && c <= 65305 )
						newsz += checker[ c - 65296 ];
					else
						newsz += c.ToString();
				}
				else if ( bIsFull == 2 && '0' <= c && c <= '9' )
				{
					// Shifts an ASCII digit to its full-width form, so '7' (55) becomes U+FF17. In
					// mode 2, "1.5" becomes "１．５".
					newsz += System.Convert.ToChar( 65296 + c - 48 ).ToString();
				}
				else if ( bIsFull == 1 && 65296 <= c && c <= 65305 )
				{
					// The reverse shift turns U+FF10 to U+FF19 back into '0' to '9'.
					newsz += System.Convert.ToChar( 48 + c - 65296 ).ToString();
				}
				else if ( bIsFull == 2 && c == '.' )
				{
					newsz += "．";
				}
				else if ( bIsFull == 1 && c == 65294 )
				{
					newsz += ".";
				}
				else
				{
					// Any other character, and every character under a mode other than 1, 2 or 3,
					// is copied unchanged.
					newsz += c.ToString();
				}
			}
			return newsz;
		}


		public string OriginalText()
		{
			//2018/07/17 table mode add
			switch ( TextMode )
			{
				case ItiRectTextMode.Formula:
					// A formula mode with no formula falls back to the stored formatted text.
					if ( _formula == "" ) return TextFormat;
					
					if ( UsePreSuffix && !IsTableCellNumber && TableFieldIndex != -1 )
					{
						return UnifiedTextFormat( PrefixText + this.m_strNumerical + SuffixText );
					}
					else
					{
						return MakingFormatText( this.m_strNumerical , GetFirstFontSize( ) , GetFirstFontStyle( ) , GetFirstFontName( ) , GetFirstFontColor( ) );
					}
				// Field and FixedCell, and any mode not listed here, fall through to the
				// spreadsheet lookup below.
				case ItiRectTextMode.Field:
					break;
				case ItiRectTextMode.FixedCell:
					break;
				case ItiRectTextMode.Date:
					return TextFormat;
				case ItiRectTextMode.Text:
					// Text mode prefers the numeric string when it is set, formatted with the
					// first character's font attributes.
					if ( this.m_strNumerical != null && this.m_strNumerical != "" )
						return MakingFormatText( this.m_strNumerical , GetFirstFontSize( ) , GetFirstFontStyle( ) , GetFirstFontName( ) , GetFirstFontColor( ) );
					else
						return TextFormat;

			}

			// A command-line run uses the application's own spread control, not the main window's.
			FpSpread fpSpread = !ItiApp.IsProcessCommandLine ?
				ItiApp.MainFrame.GetSpread() : ItiApp.fpSpread;

			// With no sheets, or with a missing sheet or a field column past the last column, the
			// raw _text is returned.
			if ( fpSpread.Sheets.Count < 1 ) return _text;

			SheetView activeSheet = GetTableSheet();
			// new format
			if ( activeSheet == null || _tablefieldindex > activeSheet.ColumnCount - 1 )
				return _text;
			else if ( _tablerowindex >= activeSheet.RowCount &&
				 IsInLabelTable && ItiApp.MainFrame.ForcedEdit_LabelTable != null ) // 2017.06.24 LabelTable is showing edit-table
			{
				// This moves _tablerowindex to the active row for later calls too, not only for
				// this one.
				_tablerowindex = activeSheet.ActiveRow.Index;
				return Convert.ToString( activeSheet.GetValue( activeSheet.ActiveRow.Index , _tablefieldindex ) );
			}

			string txt = "";
			// Fixed-cell coordinates take the place of the row and field indexes. A null cell
			// value comes back from Convert.ToString as "".
			if ( UseFixCell )
			{
				txt = Convert.ToString( activeSheet.GetValue( TableFixRowIndex , TableFixColIndex ) );
			}
			else
			{
				txt = Convert.ToString( activeSheet.GetValue( _tablerowindex , _tablefieldindex ) );
			}
			return txt;

		}

		#endregion


		#region overrides



		protected override void Dispose( bool disposing )
		{
			// The disposed flag makes any later call do nothing.
			if ( !disposed )
			{
				if ( m_listFontBound != null ) m_listFontBound.Clear( );
				m_listFontBound = null;
				if ( m_listFontColor != null ) m_listFontColor.Clear( );
				m_listFontColor = null;
				if ( m_listFontName != null ) m_listFontName.Clear( );
				m_listFontName = null;
				if ( m_listFontSize != null ) m_listFontSize.Clear( );
				m_listFontSize = null;
				if ( m_rtlistClips != null ) m_rtlistClips.Clear( );
				m_rtlistClips = null;
				if ( m_rtlistFixClips != null ) m_rtlistFixClips.Clear( );
				m_rtlistFixClips = null;
				if ( m_listFontStyle != null ) m_listFontStyle.Clear( );
				m_listFontStyle = null;

				if ( m_listTempFont != null )
				{
					foreach ( ItiFont itiFont in m_listTempFont )
					{
						// Several list entries can point to the same ItiFont object, because
						// Resize reuses one object for consecutive characters. Zeroing hFont after
						// deleting it keeps a shared handle from being deleted twice.
						if ( itiFont.hFont != IntPtr.Zero )
						{
							GDI.DeleteObject( itiFont.hFont );
							itiFont.hFont = IntPtr.Zero;
						}
					}
					m_listTempFont.Clear();
				}
				m_listTempFont = null;

				disposed = true;
			}
		}


		public override void Resize( ItiEnumResize m_itiResizeState ,
			PointF ptMouseDown , PointF ptMousePoint , int nIsMovingMode )
		{
			// The base class updates the geometry first, and the font work below depends on it.
			base.Resize( m_itiResizeState , ptMouseDown, ptMousePoint, nIsMovingMode );

			if ( _bautofontsize )
			{
				// Font sizes are recomputed to fit the new box before any fonts are built.
				AutoSizingFont();

				m_listTempFont = null;
				if ( m_listFontSize.Count > 0 )
				{
					// Builds one entry per character of _text, so the font lists must have at
					// least _text.Length entries. Consecutive characters with equal size, name and
					// style share one ItiFont, so "AAb" with a bold "b" creates two fonts for
					// three entries. Colour is not compared. A "@" prefix asks GDI for the
					// vertical form of the face. Convert.ToInt32 rounds the size, so 11.5 becomes
					// 12.
					m_listTempFont = new List<ItiFont>();
					for ( int i = 0 ; i < _text.Length ; ++i )
					{
						if ( i >= 1
							&& m_listFontSize[ i ] == m_listFontSize[ i - 1 ]
							&& m_listFontName[ i ] == m_listFontName[ i - 1 ]
							&& m_listFontStyle[ i ] == m_listFontStyle[ i - 1 ] )
							m_listTempFont.Add( m_listTempFont[ i - 1 ] );
						else
							m_listTempFont.Add( ItiFont.CreateItiFont(
								( _bvertical ? "@" : "" ) + m_listFontName[ i ] ,
								Convert.ToInt32( m_listFontSize[ i ] ) ,
								m_listFontStyle[ i ] ) );
					}
				}

				// Layout runs while the temporary fonts still exist.
				ArrangeText();

				// The handles are freed right after layout, so the temporary fonts live only for
				// this call.
				if ( m_listTempFont != null )
				{
					foreach ( ItiFont itiFont in m_listTempFont )
					{
						if ( itiFont.hFont != IntPtr.Zero )
						{
							GDI.DeleteObject( itiFont.hFont );
							itiFont.hFont = IntPtr.Zero;
						}
					}
					m_listTempFont.Clear();
				}
				m_listTempFont = null;
			}
			else
			{
				m_listTempFont = null;
				if ( m_listFontSize.Count > 0 )
				{
					m_listTempFont = new List<ItiFont>();
					for ( int i = 0 ; i < _text.Length ; ++i )
					{
						if ( i >= 1
							&& m_listFontSize[ i ] == m_listFontSize[ i - 1 ]
							&& m_listFontName[ i ] == m_listFontName[ i - 1 ]
							&& m_listFontStyle[ i ] == m_listFontStyle[ i - 1 ] )
							m_listTempFont.Add( m_listTempFont[ i - 1 ] );
						else
							m_listTempFont.Add( ItiFont.CreateItiFont(
								( _bvertical ? "@" : "" ) + m_listFontName[ i ] ,
								Convert.ToInt32( m_listFontSize[ i ] ) ,
								m_listFontStyle[ i ] ) );
					}
				}

				if ( !_bautofontsize )
				{
					// Without auto sizing, the steps run in order: font sizes are measured, then
					// the region is confirmed, then the text is arranged, all using the fonts
					// built above.
					MeasureFontSize();

					ConfirmRegion();

					ArrangeText();
				}

				if ( m_listTempFont != null )
				{
					foreach ( ItiFont itiFont in m_listTempFont )
					{
						if ( itiFont.hFont != IntPtr.Zero )
						{
							GDI.DeleteObject( itiFont.hFont );
							itiFont.hFont = IntPtr.Zero;
						}
					}
					m_listTempFont.Clear();
				}
				m_listTempFont = null;
			}
		}


		public override SizeF Size
		{
			get
			{
				return _szfsize;
			}
			set
			{
				// An unchanged size returns early, which skips the costly font rebuild and layout.
				if ( _szfsize == value )
					return;
				base.Size = value;

				// zoom in 땜시 font 정보를 유지해야 한다. 그러나 이는 from old-versions 땜시 계속 유지해 주어야 한다.

				if ( _bautofontsize )
				{
					// This follows the same rebuild, layout and free steps as Resize, for both the
					// auto-size and fixed-size cases.
					AutoSizingFont();

					m_listTempFont = null;
					if ( m_listFontSize.Count > 0 )
					{
						m_listTempFont = new List<ItiFont>();
						for ( int i = 0 ; i < _text.Length ; ++i )
						{
							if ( i >= 1
								&& m_listFontSize[ i ] == m_listFontSize[ i - 1 ]
								&& m_listFontName[ i ] == m_listFontName[ i - 1 ]
								&& m_listFontStyle[ i ] == m_listFontStyle[ i - 1 ] )
								m_listTempFont.Add( m_listTempFont[ i - 1 ] );
							else
								m_listTempFont.Add( ItiFont.CreateItiFont(
									( _bvertical ? "@" : "" ) + m_listFontName[ i ] ,
									Convert.ToInt32( m_listFontSize[ i ] ) ,
									m_listFontStyle[ i ] ) );
						}
					}

					ArrangeText();

					if ( m_listTempFont != null )
					{
						foreach ( ItiFont itiFont in m_listTempFont )
						{
							if ( itiFont.hFont != IntPtr.Zero )
							{
								GDI.DeleteObject( itiFont.hFont );
								itiFont.hFont = IntPtr.Zero;
							}
						}
						m_listTempFont.Clear();
					}
					m_listTempFont = null;
				}
				else
				{
					m_listTempFont = null;
					if ( m_listFontSize.Count > 0 )
					{
						m_listTempFont = new List<ItiFont>();
						for ( int i = 0 ; i < _text.Length ; ++i )
						{
							if ( i >= 1
								&& m_listFontSize[ i ] == m_listFontSize[ i - 1 ]
								&& m_listFontName[ i ] == m_listFontName[ i - 1 ]
								&& m_listFontStyle[ i ] == m_listFontStyle[ i - 1 ] )
								m_listTempFont.Add( m_listTempFont[ i - 1 ] );
							else
								m_listTempFont.Add( ItiFont.CreateItiFont(
									( _bvertical ? "@" : "" ) + m_listFontName[ i ] ,
									Convert.ToInt32( m_listFontSize[ i ] ) ,
									m_listFontStyle[ i ] ) );
						}
					}

					if ( !_bautofontsize )
					{
						MeasureFontSize();

						ConfirmRegion();

						ArrangeText();
					}

					if ( m_listTempFont != null )
					{
						foreach ( ItiFont itiFont in m_listTempFont )
						{
							if ( itiFont.hFont != IntPtr.Zero )
							{
								GDI.DeleteObject( itiFont.hFont );
								itiFont.hFont = IntPtr.Zero;
							}
						}
						m_listTempFont.Clear();
					}
					m_listTempFont = null;
				}
			}
		}



		#endregion
	}
}
