/* Stands in for the native OCR engine JalvarenOcrEngine.dll: it starts, takes every setting, and recognises nothing (no boxes, no candidates, empty strings). */
#include <stdint.h>

/* P/Invoke marshals bool as a 4-byte BOOL, enums as int, char[] as bytes and LPWStr as UTF-16. */
#define API __attribute__((visibility("default")))

API int JalvarenOcrInitialize(void) { return 1; }
API int JalvarenOcrInitializeDirectory(const char *dir) { return 1; }
API int JalvarenOcrThreadInitialize(int numThread) { return 1; }
API int JalvarenOcrThreadInitializeDirectory(const char *dir, int numThread) { return 1; }
API int JalvarenOcrThreadRequestEngine(int timeout) { return 0; }
API void JalvarenOcrThreadReleaseEngine(void) { }

API void JalvarenOcrSetDocType(int type) { }
API void JalvarenOcrSetDecodingMode(int mode) { }
API void JalvarenOcrSetPreset(int type) { }
API void JalvarenOcrSetLexiconDictionary(const char *lexiconFile) { }
API void JalvarenOcrSetContextDictionary(const char *contextFile) { }
API void JalvarenOcrSetBeamParameters(int beamSize, double recogWei, double ctxWei) { }
API void JalvarenOcrSetAllFilters(int flag) { }
API void JalvarenOcrSetFilterMode(int mode) { }
API void JalvarenOcrSetFilterMultiModes(const int *mode, int nMode) { }
API void JalvarenOcrSetFilterCharacter(const uint16_t *filterSyms, int nSyms) { }

API int JalvarenOcrSegment(const char *imgFile) { return 0; }
API void JalvarenOcrGetSegmentResults(int *boxes) { }
API int JalvarenOcrCharSegment(const char *imgFile) { return 0; }
API void JalvarenOcrGetCharSegmentResults(int *boxes) { }

API void JalvarenOcrRecognize(const char *imgFile, int *candNum, int *maxLen)
{
    *candNum = 0;
    *maxLen = 0;
}

API void JalvarenOcrGetRecognitionCandidate(int candId, uint16_t *candStr, double *candScore)
{
    candStr[0] = 0;
    *candScore = 0;
}

API void JalvarenOcrRecognizeCharacterLevel(const char *imgFile, int *charNum, int *candNum)
{
    *charNum = 0;
    *candNum = 0;
}

API void JalvarenOcrGetCharRecognitionCandidate(int charId, int candId, uint16_t *candStr, double *candScore)
{
    candStr[0] = 0;
    *candScore = 0;
}

API int JalvarenOcrLoadPairs(const char *imgFile, int type1, int type2) { return 0; }

API void JalvarenOcrPairRecognize(const char *image1, const char *image2,
    uint16_t *retRes1, uint16_t *retRes2, uint16_t *retRecog1, uint16_t *retRecog2)
{
    retRes1[0] = 0;
    retRes2[0] = 0;
    retRecog1[0] = 0;
    retRecog2[0] = 0;
}

API void JalvarenOcrClear(void) { }
API void JalvarenOcrClose(void) { }
API int JalvarenOcrGetLastError(void) { return 0; }
