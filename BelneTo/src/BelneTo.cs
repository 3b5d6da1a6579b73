/*
 * Declares the shared enumerations of the BelneTo namespace: resize handle positions, window
 * message numbers, drawing tool options, units, versions, activation modes, operation-log entries
 * and result codes. No type here holds state or logic; each is a named set of integers. Most
 * members take implicit values counted from zero in declaration order, so inserting or reordering
 * a member changes the integer of every member after it, while explicitly numbered members keep
 * theirs. ItiEnumResize gives each value more than one name, and two enums reserve -1 for an entry
 * outside their normal range.
 */
using System;
using System.Collections.Generic;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
namespace BelneTo
{
/// <summary>
/// Values 1 to 8 run clockwise around a box starting at the top-left corner (LeftTop 1, Top 2,
/// RightTop 3, Right 4 and so on to Left 8), 9 and 10 are the rotate and round handles, and 0 means
/// no handle.
/// </summary>
public enum ItiEnumResize
{
    none = 0,
    LeftTop = 1,
    Top = 2,
    RightTop = 3,
    Right = 4,
    RightBottom = 5,
    Bottom = 6,
    LeftBottom = 7,
    Left = 8,
    Rotate = 9,
    Round = 10,
    // Other spellings the callers use for the same values.
    None = none,
    /// <summary>
    /// Aliases share their values, so None, none and notAnHandle compare equal, and ToString on the
    /// value 0 may return any of the three names; only the value, not the printed name, identifies
    /// the member.
    /// </summary>
    notAnHandle = none,
    resizeLeftTop = LeftTop,
    resizeTop = Top,
    resizeRightTop = RightTop,
    resizeRight = Right,
    resizeRightBottom = RightBottom,
    resizeBottom = Bottom,
    resizeLeftBottom = LeftBottom,
    resizeLeft = Left,
    resizeRotate = Rotate,
    resizeRound = Round
}
/// <summary>
/// The first two values are the standard Win32 left-button messages; the rest start at 0x0401, one
/// above WM_USER (0x0400), where Windows leaves message numbers to applications, and 0x0402 is not
/// used.
/// </summary>
public enum ItiWindowMessage
{
    /// <summary>
    /// 0x0201
    /// </summary>
    LBUTTONDOWN = 0x0201,
    /// <summary>
    /// 0x0202
    /// </summary>
    LBUTTONUP = 0x0202,
    /// <summary>
    /// 0x0401
    /// </summary>
    SCANNER_SCANNED = 1025,
    /// <summary>
    /// 0x0403
    /// </summary>
    PRINT_FILE = 1027,
    /// <summary>
    /// 0x0404
    /// </summary>
    SCANNER_SELECT = 1028,
    /// <summary>
    /// 0x0405
    /// </summary>
    GET_TAB_TITLE = 1029,
    /// <summary>
    /// 0x0406
    /// </summary>
    SET_TAB_TITLE = 1030,
    /// <summary>
    /// 0x0407
    /// </summary>
    SET_ADD_TAB = 1031,
    /// <summary>
    /// 0x0408
    /// </summary>
    REMOVE_SOURCE_TAB = 1032
}
public enum ItiAlignLocatin
{
    First,
    Last,
    Most
}
/// <summary>
/// Values 0 to 17 are fixed explicitly, so each tool keeps its integer even if members are
/// reordered; select, at 0, is the value of a new or zeroed variable of this type.
/// </summary>
public enum ItiEnumCreateOption
{
    select = 0,
    createText = 1,
    createImage = 2,
    createShap = 3,
    createRectSet = 4,
    createTableLinker = 5,
    createRecogRegion = 6,
    createOCRRegion = 7,
    changeOriginal = 8,
    Hold = 9,
    createHGuide = 10,
    createVGuide = 11,
    zoomIn = 12,
    zoomOut = 13,
    createLabelTable = 14,
    createChecker = 15,
    createQrcode=16,
    createBarcode=17,
    /// <summary>
    /// No tool: never set as the current option, so a test against it always holds.
    /// </summary>
    createNull = -1
}
public enum ItiEqualSize
{
    First,
    Last
}

/// <summary>
/// Declared without an access modifier, so it is internal to the assembly; FileOpen is 0 and
/// OcrImgFromFile 6.
/// </summary>
enum ItiStartUpReqire
{
    FileOpen,
    ImageFromFile,
    ImageFromScanner,
    ClosedByUser,
    OcrTemplateData,
    OcrBackImgFromFile,
    OcrImgFromFile
}

/// <summary>
/// none is 0, so an unset field of this type holds none.
/// </summary>
enum ItiTableEnterAction
{
    none,
    up,
    right,
    down,
    left
}
/// <summary>
/// Explicit numbers pin each unit to its integer regardless of declaration order; Pixel is 4.
/// </summary>
public enum ItiUnit
{
    Milimeter = 0,
    Inch = 1,
    Point = 2,
    Centimeter = 3,
    Pixel=4
}
/// <summary>
/// Implicit values rise in declaration order: NONE is 0, TD2 1, TP2 2, and so on up to TPX at 10; a
/// new member added anywhere but the end shifts the numbers of the members after it.
/// </summary>
public enum ItiVersion
{
    NONE,
    TD2,
    TP2,
    TP3,
    TP4,
    TP5,
    TP6,
    TP7,
    TP8,
    TP9,
    TPX

}
#region Undo Redo
#endregion Undo Redo
 /// <summary>
 /// Numbering starts at 1, so the default value 0 of an unset field matches no member and
 /// Enum.IsDefined returns false for it.
 /// </summary>
 public enum ItiActivationMode
{
    Register = 1,
    RegisterCmdLine = 2,
    Deregister = 3,
    Uninstall = 4,
    OpenClick =5
}
 /// <summary>
 /// Each entry's integer is its position in the list counted from 0, so
 /// M_digitize_handwritten_documents is 0 and M_open_control_panel 1; adding an entry anywhere but
 /// the end renumbers every entry after it.
 /// </summary>
 public enum ItiEnumOpLog
{
    M_digitize_handwritten_documents,
    M_open_control_panel,
    M_starting_the_stamp_creation_tool,
    M_ai_handwriting_frame_recognition,
    M_batch_character_object_creation,
    M_graphic_object_creation,
    M_image_object_creation,
    M_create_table_object,
    M_checkmark_object_creation,
    M_create_label_object,
    M_create_qr_code_object,
    M_barcode_object_creation,
    M_transparent_display_of_objects,
    M_anchoring_objects,
    M_rotate_an_object,
    M_object_alignment,
    M_viewing_field_information,
    M_bulk_pinning_objects,
    M_bulk_transparency_of_objects,
    M_automatic_table_recognition,
    M_scoped_and_automatic_table_recognition,
    M_delete_objects_outside_the_background_image,
    M_tilt_correction,
    M_read_from_scanner,
    M_repeat_loading_from_the_scanner,
    M_read_from_file,
    M_saving_a_background_image,
    M_modify_the_background_image,
    M_rotate_the_background_image,
    M_reading_table_data,
    M_saving_table_data,
    M_initializing_table_data,
    M_linking_tabular_data,
    M_updating_table_data,
    M_automatic_cell_size_adjustment,
    M_manual_adjustment_of_cell_size,
    M_enlarged_table_data,
    M_table_data_thumbnail,
    M_direction_of_movement_of_cells_after_input,
    M_show_thousands_separator,
    M_view_electronic_manual,
    M_open_the_tutorial,
    SW_open_the_scanner_capture_screen,
    SW_open_the_image_file_selection_screen,
    SW_open_the_template_storage_folder_T,
    SW_create_new_from_template,
    SW_open_the_template_storage_folder_CR,
    SW_template_creation,
    SW_template_modification,
    SW_start_character_recognition,
    TB_open_the_import_screen,
    TB_select_an_image,
    TB_opening_the_printer_settings_screen,
    TB_open_the_operation_screen,
    TB_open_the_recognition_screen,
    TB_automatic_recognition,
    TB_specify_the_recognition_range,
    TB_TEXT_specify_a_size_range,
    TB_TEXT_automatically_break_text,
    TB_TEXT_use_line_break_processing,
    TB_TEXT_vertical_or_horizontal,
    TB_TEXT_fixed_number_of_characters_and_lines,
    TB_TEXT_associate_with_table_data,
    TB_TEXT_specify_a_character_range,
    TB_TEXT_remove_spaces_at_the_beginning_and_end_of_sentences,
    TB_TEXT_hide_specified_characters,
    TB_TEXT_add_characters_to_the_beginning_and_end_of_sentences,
    TB_TEXT_convert_half_width_and_full_width_numbers,
    TB_TEXT_convert_date_format,
    TB_TEXT_choose_a_date_format,
    TB_TEXT_define_date_format,
    TB_TEXT_adding_and_subtracting_dates,
    TB_TEXT_input_history_input,
    TB_TEXT_boilerplate_input,
    TB_TEXT_calculation_formula,
    TB_TEXT_number_of_decimal_places,
    TB_TEXT_how_to_display_fractions,
    TB_TEXT_show_currency_symbols,
    TB_TEXT_show_thousands_separator,
    TB_TEXT_do_not_display_if_the_value_is_zero,
    TB_TEXT_do_not_print_backgrounds_where_text_objects_overlap,
    TB_TEXT_set_up_a_permalink,
    TB_checkmark_object_creation,
    TB_CHECK_associate_with_table_data,
    TB_CHECK_show_outline_when_printing,
    TB_CHECK_lock_the_aspect_ratio,
    TB_graphic_object_creation,
    TB_GRAPHIC_make_dashed,
    TB_GRAPHIC_start_point_shape,
    TB_GRAPHIC_end_point_shape,
    TB_image_object_creation,
    TB_IMAGE_set_the_transparent_color,
    TB_IMAGE_crop_shape,
    TB_IMAGE_lock_the_aspect_ratio,
    TB_IMAGE_merge_image_data,
    TB_IMAGE_change_the_image,
    TB_inserting_illustration_materials,
    TB_create_table_object,
    TB_TABLE_show_borders_when_printing,
    TB_TABLE_do_not_print_the_background_of_overlapping_table_objects,
    TB_TABLE_specify_size_range,
    TB_TABLE_standardize_size,
    TB_TABLE_number_of_decimal_places,
    TB_TABLE_how_to_display_fractions,
    TB_TABLE_show_currency_symbols,
    TB_TABLE_show_thousands_separator,
    TB_TABLE_do_not_display_if_the_value_is_zero,
    TB_TABLE_convert_half_width_or_full_width_numbers,
    TB_TABLE_remove_spaces_at_the_beginning_and_end_of_sentences,
    TB_create_label_object,
    TB_create_qr_code_object,
    TB_QR_associate_with_table_data,
    TB_barcode_object_creation,
    TB_BARCODE_associate_with_table_data,
    TB_background_image_is_also_printed,
    TB_save_as_pdf ,
    TB_save_as_image_data,
    PM_hand_tool,
    PM_one_click_creation_of_text_objects,
    PM_invoice,
    PM_binding_selected_objects,
    PM_lock_this_object,
    CM_CommandLine_i,
    CM_CommandLine_o,
    CM_CommandLine_pv,
    CM_CommandLine_d,
    CM_CommandLine_r,
    CM_CommandLine_b, 
    CM_CommandLine_s, 
    CM_CommandLine_bg,
    CM_CommandLine_n,
    CM_CommandLine_t,
    CM_CommandLine_a,
    CM_CommandLine_p,
    CM_CommandLine_dp,
    CM_CommandLine_pw,
    CM_CommandLine_nt,
    ITIPRO_Lunch,
    TB_PaperResize,
    TB_SaveInk,
    M_contextColumnPageGroup,
    S_enter_the_automatic_information_entry_mode,
    S_enter_the_mode_to_draw_barcode_and_verification_objects,
    S_enter_the_mode_to_draw_barcode_objects,
    S_enter_the_mode_to_draw_checkbox_objects,
    S_enter_the_mode_to_draw_figure_objects,
    S_enter_the_mode_to_draw_image_objects,
    S_enter_the_mode_to_draw_label_table_linker_objects,
    S_enter_the_mode_to_draw_qrcode_objects,
    S_enter_the_mode_to_draw_table_link_objects,
    S_enter_the_mode_to_draw_table_objects,
    S_semi_automatic_drawing_mode,
    // A pending operation already recorded: SetOpLogs writes nothing for it.
    Ignored = -1,
}

/// <summary>
/// The values rise from -1 to 1, so result &gt; 0 holds only for Good and result &lt; 0 only for
/// OverflowAndClose.
/// </summary>
public enum RowCountCheckResult
{
    OverflowAndClose = -1,
    Overflow = 0,
    Good = 1
}

/// <summary>
/// Implicit values: CT_DESKTOP 0, CT_WINDOW 1, CT_REGION 2, so CT_DESKTOP is the default.
/// </summary>
public enum eSnapType
{
    CT_DESKTOP,
    CT_WINDOW,
    CT_REGION,
}
}
