/*
 * Defines option sets for an OCR engine: the decoding method, the document layout, the character
 * filters and the input presets. Every value is numbered explicitly from 0, and each set ends with
 * a _Count member whose value equals the number of members before it.
 */
namespace JalvarenOcrEngine
{
public enum DecodingMode
{
    Decode_BestPath = 0,
    Decode_BeamSearch = 1,
    Decode_BeamSearchWithLM = 2,
    Decode_LexiconDriven = 3,
    /// <summary>
    /// Decode_Count is 4, one past Decode_LexiconDriven at 3, so it can size an array indexed by
    /// mode or bound a loop over the modes.
    /// </summary>
    Decode_Count = 4
}
public enum DocType
{
    Type_MultiLines = 0,
    Type_SingleLine = 1,
    Type_SingleCharacter = 2,
    Type_Count = 3
}
public enum FilterMode
{
    Filter_Punctuation = 0,
    Filter_Parenthesis = 1,
    Filter_SymbolCommon = 2,
    Filter_SymbolJapanese = 3,
    Filter_SymbolBullet = 4,
    Filter_Scientific = 5,
    Filter_UnitCurrency = 6,
    Filter_UnitJapanese = 7,
    Filter_UnitMeasure = 8,
    Filter_Digit = 9,
    Filter_NumericEnclose = 10,
    Filter_NumericRoman = 11,
    Filter_AlphabetCapital = 12,
    Filter_AlphabetSmall = 13,
    Filter_Alphabet = 14,
    Filter_AlphaNumeric = 15,
    Filter_FloatNumber = 16,
    Filter_Date = 17,
    Filter_PostCode = 18,
    Filter_PhoneNumber = 19,
    Filter_Hiragana = 20,
    Filter_Katakana = 21,
    Filter_GreekCapital = 22,
    Filter_GreekSmall = 23,
    Filter_Greek = 24,
    Filter_KanjiJIS1 = 25,
    Filter_KanjiJIS2 = 26,
    Filter_Kanji = 27,
    Filter_Customize = 28,
    Filter_All = 29,
    /// <summary>
    /// The values are consecutive, not bit flags, so OR-ing filters does not combine them:
    /// Filter_Parenthesis (1) | Filter_SymbolCommon (2) gives 3, which is Filter_SymbolJapanese.
    /// </summary>
    Filter_Count = 30
}
public enum PresetType
{
    Preset_Default = 0,
    Preset_Number = 1,
    Preset_FloatNumber = 2,
    Preset_English = 3,
    Preset_Date = 4,
    Preset_PostCode = 5,
    Preset_PhoneNumber = 6,
    Preset_FullNameInKanji = 7,
    Preset_FullNameInKatakana = 8,
    Preset_FullNameInHiragana = 9,
    Preset_LastNameInKanji = 10,
    Preset_LastNameInKatakana = 11,
    Preset_LastNameInHiragana = 12,
    Preset_FirstNameInKanji = 13,
    Preset_FirstNameInKatakana = 14,
    Preset_FirstNameInHiragana = 15,
    Preset_PrefectureInKanji = 16,
    Preset_PrefectureInKatakana = 17,
    Preset_PrefectureInHiragana = 18,
    Preset_AddressInKanji = 19,
    Preset_AddressInKatakana = 20,
    Preset_AddressInHiragana = 21,
    Preset_Customize = 22,
    Preset_Count = 23
}
}
