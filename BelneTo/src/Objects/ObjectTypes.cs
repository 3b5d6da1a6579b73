/*
 * Declares Win32 input-method candidate and composition window layouts for interop, plus the
 * editor's hidden, candidate-selection and editing states.
 */
using System.Runtime.InteropServices;

namespace BelneTo.Objects
{
    /// <summary>
    /// Sequential layout keeps the declared field order in memory, and Pack = 2 aligns fields on
    /// 2-byte boundaries.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 2, CharSet = CharSet.Auto)]
    internal struct CANDIDATEFORM
    {
        public uint dwIndex;
        public uint dwStyle;
        public Win32.POINT ptCurrentPos;
        public Win32.RECT rcArea;
    }


    [StructLayout(LayoutKind.Sequential, Pack = 2, CharSet = CharSet.Auto)]
    internal struct COMPOSITIONFORM
    {
        public uint dwStyle;
        public Win32.POINT ptCurrentPos;
        public Win32.RECT rcArea;
    }


    internal enum EDITOR_STATE
    {
        HIDE = 0,
        CANDIDATING = 1,
        EDITING = 2,
    }










}
