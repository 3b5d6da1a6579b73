/*
 * Declares the managed signatures for a native OCR engine library, all with the Cdecl calling
 * convention. The recognition wrapper in JalvarenOcrEngineCS.cs calls them in a fixed sequence:
 * JalvarenOcrInitializeDirectory, then JalvarenOcrInitialize, then for each image Clear, the
 * setters, Recognize and GetRecognitionCandidate, and finally Clear and Close. File and directory
 * names cross as bare char arrays with no length argument, so the callers append "\0" before
 * ToCharArray to let the native side find the end. Text results come back through StringBuilder
 * buffers marshaled as UTF-16, and counts come back through out parameters.
 */
using System.Runtime.InteropServices;
namespace JalvarenOcrEngine
{
    /// <summary>
    /// Holds only static members, so no instance is ever needed. The DLL is loaded on the first
    /// call to any of these methods, so a missing or unloadable library shows up then as an
    /// exception, which Init catches.
    /// </summary>
    public class JalvarenOcrEngineAPI
    {
        /// <summary>
        /// MAX_LEN is a public static field, not a const, so any code can change it at run time.
        /// None of the signatures below take it as a parameter.
        /// </summary>
        public static int MAX_LEN = 100;


        #region JalvarenOcrEngine core API

        [DllImport("JalvarenOcrEngine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool JalvarenOcrInitialize();

        /// <summary>
        /// The array has no length parameter, so the path must carry a trailing '\0', as Init adds
        /// before calling this.
        /// </summary>
        [DllImport("JalvarenOcrEngine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool JalvarenOcrInitializeDirectory(char[] dir);

        [DllImport("JalvarenOcrEngine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool JalvarenOcrThreadInitialize(int numThread);
        /// <summary>
        /// This is the same directory setup as JalvarenOcrInitializeDirectory, with the thread
        /// count passed alongside it. It carries the same '\0' rule for dir.
        /// </summary>
        [DllImport("JalvarenOcrEngine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool JalvarenOcrThreadInitializeDirectory(char[] dir, int numThread);
        [DllImport("JalvarenOcrEngine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int JalvarenOcrThreadRequestEngine(int timeout);
        [DllImport("JalvarenOcrEngine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void JalvarenOcrThreadReleaseEngine();

        /// <summary>
        /// These setters come before JalvarenOcrRecognize. FreeRecognize calls them after
        /// JalvarenOcrClear, in the order doc type, preset, filters, decoding mode.
        /// </summary>
        [DllImport("JalvarenOcrEngine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void JalvarenOcrSetDocType(DocType type);
        [DllImport("JalvarenOcrEngine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void JalvarenOcrSetDecodingMode(DecodingMode mode);
        [DllImport("JalvarenOcrEngine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void JalvarenOcrSetPreset(PresetType type);
        [DllImport("JalvarenOcrEngine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void JalvarenOcrSetLexiconDictionary(char[] lexiconFile);
        [DllImport("JalvarenOcrEngine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void JalvarenOcrSetContextDictionary(char[] contextFile);
        [DllImport("JalvarenOcrEngine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void JalvarenOcrSetBeamParameters(int beamSize, double recogWei, double ctxWei);
        [DllImport("JalvarenOcrEngine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void JalvarenOcrSetAllFilters(bool flag);
        [DllImport("JalvarenOcrEngine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void JalvarenOcrSetFilterMode(FilterMode mode);
        /// <summary>
        /// A FilterMode array crosses as a plain pointer without its length, so nMode carries the
        /// element count separately.
        /// </summary>
        [DllImport("JalvarenOcrEngine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void JalvarenOcrSetFilterMultiModes(FilterMode[] mode, int nMode);
        /// <summary>
        /// filterSyms is sent as a UTF-16 string, and nSyms is passed beside it as its own count.
        /// </summary>
        [DllImport("JalvarenOcrEngine.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern void JalvarenOcrSetFilterCharacter(
            [MarshalAs(UnmanagedType.LPWStr)]System.Text.StringBuilder filterSyms, int nSyms);
        [DllImport("JalvarenOcrEngine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int JalvarenOcrSegment(char[] imgFile);
        /// <summary>
        /// boxes is allocated by the caller and filled by the native side, and no size is passed.
        /// Because int[] is blittable, the marshaler pins it and the native writes land directly in
        /// the managed array. The same holds for JalvarenOcrGetCharSegmentResults.
        /// </summary>
        [DllImport("JalvarenOcrEngine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void JalvarenOcrGetSegmentResults(int[] boxes);
        [DllImport("JalvarenOcrEngine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int JalvarenOcrCharSegment(char[] imgFile);
        [DllImport("JalvarenOcrEngine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void JalvarenOcrGetCharSegmentResults(int[] boxes);
        /// <summary>
        /// candNum is the count FreeRecognize loops over, asking for candidates with candId 0
        /// through candNum - 1.
        /// </summary>
        [DllImport("JalvarenOcrEngine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void JalvarenOcrRecognize(char[] imgFile, out int candNum, out int maxLen);
        /// <summary>
        /// candStr is marshaled as a UTF-16 buffer of its current capacity. FreeRecognize sizes it
        /// from the maxLen returned by JalvarenOcrRecognize, so build the buffer only after that call.
        /// </summary>
        [DllImport("JalvarenOcrEngine.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern void JalvarenOcrGetRecognitionCandidate(int candId, 
            [MarshalAs(UnmanagedType.LPWStr)]System.Text.StringBuilder candStr, 
            out double candScore);
        [DllImport("JalvarenOcrEngine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void JalvarenOcrRecognizeCharacterLevel(char[] imgFile, out int charNum, out int candNum);
        /// <summary>
        /// This declaration sets no CharSet, but the LPWStr attribute still sends candStr as
        /// UTF-16. Each candidate is addressed by a charId and candId pair, within the charNum and
        /// candNum that JalvarenOcrRecognizeCharacterLevel reports.
        /// </summary>
        [DllImport("JalvarenOcrEngine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void JalvarenOcrGetCharRecognitionCandidate(int charId, int candId, 
            [MarshalAs(UnmanagedType.LPWStr)]System.Text.StringBuilder candStr, 
            out double candScore);
        [DllImport("JalvarenOcrEngine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int JalvarenOcrLoadPairs(char[] imgFile, PresetType type1, PresetType type2);
        /// <summary>
        /// All four StringBuilder outputs go without a size argument, so each builder's capacity
        /// sets the buffer the native side gets and must be set before the call.
        /// </summary>
        [DllImport("JalvarenOcrEngine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void JalvarenOcrPairRecognize(char[] image1, char[] image2,
            [MarshalAs(UnmanagedType.LPWStr)]System.Text.StringBuilder retRes1, 
            [MarshalAs(UnmanagedType.LPWStr)]System.Text.StringBuilder retRes2,
            [MarshalAs(UnmanagedType.LPWStr)]System.Text.StringBuilder retRecog1, 
            [MarshalAs(UnmanagedType.LPWStr)]System.Text.StringBuilder retRecog2);
        
        /// <summary>
        /// CloseEngine calls JalvarenOcrClear before JalvarenOcrClose.
        /// </summary>
        [DllImport("JalvarenOcrEngine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void JalvarenOcrClear();
        [DllImport("JalvarenOcrEngine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void JalvarenOcrClose();
        /// <summary>
        /// Returns the last error as a bare int, and no enum or mapping for its values is declared
        /// on the managed side.
        /// </summary>
        [DllImport("JalvarenOcrEngine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int JalvarenOcrGetLastError();

        #endregion
    }
}
