using FarPoint.Win.Spread;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using System.Windows.Forms;
using BelneTo.Win32;
using static BelneTo.Win32.GDIPlus;
using System.Text.RegularExpressions;

namespace BelneTo.Objects
{
    /// <summary>
    /// 직사각형
    /// </summary>
    partial class ItiRect : ItiDrawObject
    {
        /// <summary>
        /// The registry defaults apply only to objects created in code. Loaded objects keep their
        /// saved values.
        /// </summary>
        public ItiCurrencySign m_enumCurrencyIdx = (ItiCurrencySign)ItiRegistry.Default.Currency;

        /// <summary>
        /// Older files that lack this field still load, and the field is left at its default.
        /// </summary>
        [OptionalField(VersionAdded = 5)] // 버전 호환성을 위해, 버전번호를 꼭 붙여주어야 한다.
        private bool _bIsLabelRect = false;
        /// <summary>
        /// This flag is not saved and is false after every load.
        /// </summary>
        [NonSerialized]
        public bool Is1ClickCreating = false;

        #region etc
        // 폰트 스타일
        List<FontStyle> m_listFontStyle = new List<FontStyle>();
        #endregion

        #region ### 각종 리스트 ###
        // 폰트 사이즈
        List<float> m_listFontSize = new List<float>();
        // 글자의 경계값
        List<RectangleF> m_listFontBound = new List<RectangleF>();
        // 폰트 이름
        List<string> m_listFontName = new List<string>();
        // 폰트 색상
        List<Color> m_listFontColor = new List<Color>();
        // 버전 2.4.3 - 글자 색상에서 기본 색상을 별도로 처리하기 때문에 기존 글자 색상에서 첫번째 값은 지우고 별도의 값으로 지정하였습니다.
        Color colorDefault = ItiRegistry.Default.FontColor;
        // 행렬값
        List<RectangleF> m_rtlistClips = new List<RectangleF>();
        // 버전 2.21.1 - 인식률 30% 향상
        List<RectangleF> m_rtlistFixClips = new List<RectangleF>();
        #endregion

        public ItiOCRRegion m_relatedItiOcrRegion = null;

        // 버젼 3.01 - 1자씩 분포하는 방식에서 글자의 개체수가 부족할 시 숨기기로 설정된 문구.
        bool[] m_hideTextArray = new bool[0];

        #region 2014.08.05 - 폰트 사이즈 자동 설정 옵션 추가
        /// <summary>
        /// BinaryFormatter does not run field initializers on load. A file saved before this field
        /// existed therefore gives false or 0 here, not the registry default.
        /// </summary>
        [OptionalField(VersionAdded = 6)]
        bool _defaultfontsizeautolimit = ItiRegistry.Default.DefaultFontSizeUseState;

        [OptionalField(VersionAdded = 6)]
        int _defaultfontsizeautomin = ItiRegistry.Default.DefaultFontSizeMin;
        [OptionalField(VersionAdded = 6)]
        int _defaultfontsizeautomax = ItiRegistry.Default.DefaultFontSizeMax;
        #endregion

        #region 2014.08.05 - 출력되는 텍스트의 문자수 우선
        [OptionalField(VersionAdded = 7)]
        bool _fixCharNum = ItiRegistry.Default.IsFixCharNum;
        #endregion

        #region * 2016.10.11 - 내용 분산해서 출력하기 기능 추가
        #endregion


        #region 2015.03.13 - * 2.18 특정 문자 숨기기
        [OptionalField(VersionAdded = 8)] // 버전 호환성을 위해, 버전번호를 꼭 붙여주어야 한다.
        bool _useHideChar = false;
        #endregion

        #region 2015.07.27 - 구조체 복사 개선
        /// <summary>
        /// The clone flag is part of the saved data.
        /// </summary>
        bool IsCloning = false;
        #endregion

        #region 2015.08.18 - 출력 문자열 앞, 뒤에 #문자열# 형식의 포맷 지원

        /// 셀 사이즈와 폰트에 맞게 출력물의 문자가 강제로 끊어서 출력하는 옵션. 영문 내용의 출력시 셀 사이즈에 맞지 않는 문자는 출력이 되지 않을 수도 있음. 
        /// 주의해서 사용할 것!
        /// 영문 출력시 출력문자수가 많아서 셀 사이즈에 맞지 않을 경우에도 무조건 출력을 해야 하는 경우에 사용할 것
        /// 대표적인 기능은 현금영수증 출력
        /// 2015.08.11 - 현금영수증 출력기능에서 자동인식율을 높이기 위해 사용되는 기능
        bool _useFixCell = false;
        #endregion

        #region 2015.08.21 - 접두사, 접미사 기능
        string _prefixText = "";
        string _suffixText = "";
        #endregion

        #region 2015.08.27 - 접두, 접미사 공백 사용 설정 추가
        bool _useInsertion = false;
        #endregion

        #region 2015.09.19 - 공백 기능의 인쇄 결과값 수정
        int _spininsertionpre = 1;
        int _spininsertionsuf = 2;
        #endregion

        #region 2016.07.13 - 로컬 날짜 형식을 원격에 반영하는 옵션 추가
        [OptionalField(VersionAdded = 6)]
        bool _defaultshiftdatetimestate = ItiRegistry.Default.DefaultShiftDateTimeState;
        [OptionalField(VersionAdded = 6)]
        int _defaultshiftdatetime = ItiRegistry.Default.DefaultShiftDateTime;
        [OptionalField(VersionAdded = 6)]
        string _defaultdateformat = "";
        [OptionalField(VersionAdded = 6)]
        string _datetimeformatstyle = "";
        #endregion

        [OptionalField(VersionAdded = 7)]
        bool _typographyUseState = ItiRegistry.Default.PropTypographyUseState;

        #region 2017.04.27 - 문자를 고정폭으로 출력하기 위한 문자열 추가
        [OptionalField(VersionAdded = 9)]
        string _strSPDateFormatBefore = "";
        [OptionalField(VersionAdded = 9)]
        string _strSPDateFormatAfter = "";
        #endregion




        // TripleP4 에서 수총하여도 텍스트를 출력하지 않는 경우가 있어 작업자가 수정을 하였어도 수정되지 않은 상태로 출력하도록 함수를 삽입함.
        [NonSerialized]
        public bool m_bInputTextStatus = false;

        // 2016.04.05 - 트림사용여부
        [OptionalField(VersionAdded = 5)] // 버전 호환성을 위해, 버전번호를 꼭 붙여주어야 한다.
        protected bool _is_trimmed = true;

        /// <summary>
        /// NonSerialized wins over OptionalField, so this field is never written and is false after
        /// load.
        /// </summary>
        [NonSerialized]
        [OptionalField(VersionAdded = 5)] // 버전 호환성을 위해, 버전번호를 꼭 붙여주어야 한다.
        bool _bIsGeneralize = false;

        // 개체를 생성시 기본값으로 생성하도록 설정값 가져오는 코드
        bool _bnowrap = ItiRegistry.Default.NoWrap;

        // 버전 2.15.1 - 배경색 설정 추가
        public bool m_bNoBackColor = ItiRegistry.Default.NoBackColor;

        // 버전 2.1.4 - frame mask 색상 지원
        public Color EdgeColor = Color.FromArgb(255, 147, 147, 147);

        // 버전 2.1.4
        [OptionalField(VersionAdded = 5)] // 버전 호환성을 위해, 버전번호를 꼭 붙여주어야 한다.
        protected int _convert_half_full = 0;

        // 버전 2.4.3
        [NonSerialized]
        public bool CopyFormat = false;

        [NonSerialized]
        string _usertext = "";
        [NonSerialized]
        string _text = "";
        // 버전 3.16 - TableMonitor 를 통한 텍스트 출력 기능
        [NonSerialized]
        public string m_TableCellLabel = "";

        [NonSerialized]
        bool _nolinkdata = false;

        // 2012.06.08 - Numerical text data 에 대한 좌표 관리를 않않고 그리는 경우가 있어서 제어를 하지 않는 문자열을 따로 관리하도록 조치
        public string m_strNumerical = "";

        #region 직렬화 목록
        #region 2015.03.31 - 폼률 지원
        [OptionalField(VersionAdded = 5)] // 버전 호환성을 위해, 버전번호를 꼭 붙여주어야 한다.
        string _formulaText = "";
        #endregion

        /// <summary>
        /// Margin7 is not a rectangle. It holds the four paddings: X is left, Y is top, Width is
        /// right and Height is bottom.
        /// </summary>
        [OptionalField(VersionAdded = 7)] // 버전 호환성을 위해, 버전번호를 꼭 붙여주어야 한다.
        RectangleF Margin7 = new RectangleF(ItiRegistry.Default.PaddingLeft, ItiRegistry.Default.PaddingTop, ItiRegistry.Default.PaddingRight, ItiRegistry.Default.PaddingBottom);
        #endregion

        #region Private Variables
        [NonSerialized]
        RectangleF m_rtTxtBound = new RectangleF();
        // 버전 2.3.7 - 줄간격 조절 변수
        float _linespace = ItiRegistry.Default.LineSpace;
        // 버전 2.3.7 - 자간 조절 변수
        float _chardis = ItiRegistry.Default.CharDistance;
        #endregion

        #region 표에 그릴 때에만 사용하여야 할 변수들
        /// <summary>
        /// -1 means the object is not placed in a table row, column or field.
        /// </summary>
        int _tablefixrowindex = -1;
        int _tablefixcolindex = -1;

        // 테이블에서 사용 - 텍스트에 대하여 
        int _tablerowindex = -1;

        // 테이블에서 사용 - 어느 필드(폼)을 표시할 것인가.
        int _tablefieldindex = -1;
        #endregion




// 2017.03.14 - 새로운 필드 추가

        // 필드 앞/뒤로 접두, 접미사 입력 기능 추가
        public ItiRect(BelneTo.ItiDocument itiDoc) : base(itiDoc)
        {
            _usePreSuffix = false; // 사용안함
            _prefixText = ""; // 앞에 붙일 문자열 빈 문자열
            _suffixText = ""; // 뒤에 붙일 문자열 빈 문자열

            // 버전 3.2.3 - 투명도 수치값 적용
            m_nTransparent = ItiRegistry.Default.DecimalTransparent;

            // When the character count is fixed, centre and justify are turned into left on both
            // axes.
            if (IsFixCharNum)
            {
                if (_enumVertical == ItiTextAlignment.centre || _enumVertical == ItiTextAlignment.justify) _enumVertical = ItiTextAlignment.left;
                if (_enumHorzontal == ItiTextAlignment.centre || _enumHorzontal == ItiTextAlignment.justify) _enumHorzontal = ItiTextAlignment.left;
            }

            #region 2014.08.05 - 폰트설정 - 버전 2.4.2
            // These repeat the field values 1 and 2 through the properties, so any logic in the
            // setters also runs.
            SpinInsertionPre = 1;
            SpinInsertionSuf = 2;
            #endregion

        }

        //Destructor
        ~ItiRect() // Make Destructor
        {
            if (m_listFontBound != null) m_listFontBound.Clear();
            m_listFontBound = null;

            if (m_listFontColor != null) m_listFontColor.Clear();
            m_listFontColor = null;

            if (m_listFontName != null) m_listFontName.Clear();
            m_listFontName = null;

            if (m_listFontSize != null) m_listFontSize.Clear();
            m_listFontSize = null;

            if (m_rtlistClips != null) m_rtlistClips.Clear();
            m_rtlistClips = null;

            if (m_listFontStyle != null) m_listFontStyle.Clear();
            m_listFontStyle = null;

            if (m_rtlistFixClips != null) m_rtlistFixClips.Clear();
            m_rtlistFixClips = null;

            // 2016.10.24 - Destructor 에서 object 에 대한 메모리 해제
            if (_defaultfont != null)
            {
                if (_defaultfont.hFont != IntPtr.Zero)
                {
                    GDI.DeleteObject(_defaultfont.hFont);
                    _defaultfont.hFont = IntPtr.Zero;
                }
                _defaultfont = null;
            }

            if (m_listTempFont != null)
            {
                foreach (var v in m_listTempFont)
                {
                    // Handles already zeroed are skipped, so a font deleted elsewhere is not
                    // deleted twice.
                    if (v.hFont != IntPtr.Zero)
                    {
                        GDI.DeleteObject(v.hFont);
                        v.hFont = IntPtr.Zero;
                    }
                }

                m_listTempFont.Clear();
            }
            m_listTempFont = null;

            if (m_grpOneself != null) m_grpOneself.Dispose();
            m_grpOneself = null;
        }
        //End Destructor



        // 직렬화 이전 버전 번호 확인 -> 버전에 맞게 데이터를 옮기기 전에 형식을 셋팅함
        [OnDeserializing()]
        void OnDeserializing(StreamingContext context)
        {
        }

            #region 2014.11.15 - 빈 Name string 에 대하여 대응 방식 수정 (Null 만 대응하던 방식을 Empty 를 포함하도록 조정)
            #endregion
            #region 2014.02.26 - 이진파일 호환성 지원용 코드
            #endregion
            #region 2014.02.27 - Hide text
            #endregion
            #region 2015.08.18 , 2015.08.21 - 출력 문자열 앞, 뒤에 #문자열# 형식의 포맷 지원
            #endregion
            #region 2014.08.05 - I/O 를 통하여 데이터를 송신할 때 정보를 점검하는 코드가 많아 강제 보정하게함
            #endregion
            #region 버전 2.4.3 - 폰트에 대한 문제 해결
                #region 버전 2.21.1 - 인식률 30% 수치 향상 시키는 부분
                #endregion
            #endregion
            #region 2015.09.30 - SuffixText 에 대한 입력이 안되는 버그 수정
            #endregion
            #region 2015.05.14 - TP3 에서 연계 불가능하도록 조치
            #endregion
        // 직렬화 이후
        [OnSerialized()]
        void OnSerialized(StreamingContext context)
        {
        }
    }
}//namespace
