/*
 * Supplies one fixed visual theme: every property returns either a hard-coded System.Drawing.Color
 * or an image or icon read from a resource class, so UI code holding an IResourceTable can paint
 * headers, menus, file lists, editors and buttons without knowing which theme is active. No state
 * is kept and no call order matters, because each getter is independent and runs again on every
 * access. Most images come from ResourcePro, the share-site icons from ResourceComm and a few from
 * Properties.Resources. Seven members are virtual, so a derived table can swap the logos, the
 * watermark and the three icons while inheriting everything else.
 */
using System.Drawing;
using Zenvitor.ScreenRecorder.Resource;
using Zenvitor.ScreenRecorder.Properties;

namespace Zenvitor.ScreenRecorder
{
    /// <summary>
    /// The class has no access modifier, so it is internal to its assembly. It has no fields and no
    /// constructor logic, so any two instances return the same values and creating one costs
    /// nothing. Only the virtual members can be overridden.
    /// </summary>
    class ProNormalResourceTable : IResourceTable
    {
        #region IResourceTable 成员

        /// <summary>
        /// Color.White is a named known color. Color equality compares the name and known-color
        /// state as well as ARGB, so Color.White == Color.FromArgb(255, 255, 255) is false. Code
        /// that compares theme colors with == or Equals can therefore treat the white members here
        /// as different from a numeric white.
        /// </summary>
        public Color MainWinTitleColor
        {
            get { return Color.White; }
        }

        public Color MainWinHeaderTopColor
        {
            // The three-argument FromArgb sets alpha to 255, so every numeric color in this table
            // is fully opaque. For example, (65, 73, 84) becomes ARGB 0xFF414954. This top color
            // differs from the popup header's top color further down, so the two headers do not
            // share a top strip.
            get { return Color.FromArgb(65, 73, 84); }
        }

        public Color MainWinHeaderBackColor
        {
            // The RGB triple (0, 156, 255) is returned by six members: this one,
            // PopupWinHeaderBackColor, MainMenuHoverForeColor, EditCfgBackColor,
            // FileListNormalSelectedForeColor and RegionSelectionBorderBaseColor. Changing this
            // accent across the theme means editing each of them, because nothing here ties them
            // together.
            get { return Color.FromArgb(0, 156, 255); }
        }

        public Color MainWinHeaderBackGradientColorStart
        {
            // The start and end of this gradient are the same (34, 44, 56), so any blend between
            // them is a flat fill. Changing just one endpoint would make it a visible gradient.
            // PopupWinHeaderTopColor also returns this triple.
            get { return Color.FromArgb(34, 44, 56); }
        }

        public Color MainWinHeaderBackGradientColorEnd
        {
            get { return Color.FromArgb(34, 44, 56); }
        }

        public Color MainWinHeaderForeColor
        {
            // Equal red, green and blue channels give a neutral gray with no tint. The same
            // applies to the popup menu border (221) and separator (239) further down.
            get { return Color.FromArgb(153, 153, 153); }
        }

        public Color PopupWinHeaderTopColor
        {
            // The popup header's top color reuses the main header's gradient value (34, 44, 56),
            // not MainWinHeaderTopColor (65, 73, 84).
            get { return Color.FromArgb(34, 44, 56); }
        }

        public Color PopupWinHeaderBackColor
        {
            get { return Color.FromArgb(0, 156, 255); }
        }

        public Color PopupWinHeaderForeColor
        {
            // The popup header text is white, drawn over PopupWinHeaderBackColor, which is the
            // shared accent (0, 156, 255).
            get { return Color.White; }
        }

        /// <summary>
        /// The popup body and the bottom strip are both Color.White, so color alone does not
        /// distinguish the two areas.
        /// </summary>
        public Color PopupWinBackColor
        {
            get { return Color.White; }
        }

        public Color PopupWinBottomBackColor
        {
            get { return Color.White; }
        }

        public Color MainMenuBackGradientColorStart
        {
            // The main menu gradient is also flat, with (84, 170, 212) at both ends. The same
            // triple is returned by StatusbarHighlightForeColor and ProgressForeColor.
            get { return Color.FromArgb(84, 170, 212); }
        }

        public Color MainMenuBackGradientColorEnd
        {
            get { return Color.FromArgb(84, 170, 212); }
        }

        public Color MainMenuNormalBackColor
        {
            // The menu's three states use a white normal background, a hover background of (71,
            // 144, 180) and a pressed background of (77, 157, 196). The pressed shade is slightly
            // lighter than the hover shade in every channel, for example red 77 against 71.
            get { return Color.White; }
        }

        public Color MainMenuHoverBackColor
        {
            get { return Color.FromArgb(71, 144, 180); }
        }

        public Color MainMenuDownBackColor
        {
            get { return Color.FromArgb(77, 157, 196); }
        }

        public Color MainMenuNormalForeColor
        {
            // The normal foreground (51, 51, 51) is also the text color for both file-list row
            // kinds and for progress text. Hover text uses the accent (0, 156, 255) and pressed
            // text uses (6, 136, 218).
            get { return Color.FromArgb(51, 51, 51); }
        }

        public Color MainMenuHoverForeColor
        {
            get { return Color.FromArgb(0, 156, 255); }
        }

        public Color MainMenuDownForeColor
        {
            get { return Color.FromArgb(6, 136, 218); }
        }

        public Color MainMenuArrowColor
        {
            // The arrow color (219, 235, 243) is a pale tint of the menu blue. Nothing else in the
            // table returns it.
            get { return Color.FromArgb(219, 235, 243); }
        }

        public Color MainTopSeperatorColor
        {
            get { return Color.FromArgb(182, 214, 230); }
        }

        public Color MainBottomSeperatorColor
        {
            // The triple (221, 232, 237) is returned by three members: MainBottomSeperatorColor,
            // VideoRecordSeperatorColor and FileListHeaderBottomBorderColor. The top separator
            // (182, 214, 230) is darker.
            get { return Color.FromArgb(221, 232, 237); }
        }

        public Color VideoRecordBackColor
        {
            get { return Color.FromArgb(248, 248, 248); }
        }

        public Color VideoRecordSeperatorColor
        {
            get { return Color.FromArgb(221, 232, 237); }
        }

        public Color EditCfgSeperatorColor
        {
            // In the config strip, the background is the accent (0, 156, 255), the checked state
            // is darker at (48, 131, 179), and the separators use (51, 139, 190), which lies
            // between those two.
            get { return Color.FromArgb(51, 139, 190); }
        }

        public Color EditCfgBackColor
        {
            get { return Color.FromArgb(0, 156, 255); }
        }

        public Color EditCfgCheckedBackColor
        {
            get { return Color.FromArgb(48, 131, 179); }
        }

        public Color EditOperSeperatorColor
        {
            get { return Color.FromArgb(193, 194, 195); }
        }

        public Color EditOperBackColor
        {
            // The operation strip has a near-white background (245, 246, 250). Its checked color,
            // (57, 155, 212), is the same triple that RegisterBenifitTitleColor returns.
            get { return Color.FromArgb(245, 246, 250); }
        }

        public Color EditOperCheckedBackColor
        {
            get { return Color.FromArgb(57, 155, 212); }
        }

        public Color EditBackColor
        {
            get { return Color.FromArgb(228, 230, 231); }
        }

        public Color EditBorderColor
        {
            // The edit border (56, 155, 213) differs from EditOperCheckedBackColor (57, 155, 212)
            // by one step in two channels. They look almost identical, but as Color values they
            // are not equal.
            get { return Color.FromArgb(56, 155, 213); }
        }

        public Color FileListHeaderForeColor
        {
            get { return Color.FromArgb(102, 102, 102); }
        }

        public Color FileListHeaderBackColor
        {
            get { return Color.FromArgb(241, 243, 244); }
        }

        public Color FileListHeaderTopBorderColor
        {
            // The file-list header's top border equals the header background (241, 243, 244), so
            // it blends in. The header separator (210, 211, 212) is the same triple as
            // ProgressBackColor.
            get { return Color.FromArgb(241, 243, 244); }
        }

        public Color FileListHeaderBottomBorderColor
        {
            get { return Color.FromArgb(221, 232, 237); }
        }

        public Color FileListHeaderSeperatorColor
        {
            get { return Color.FromArgb(210, 211, 212); }
        }

        public Color FileListEvenRowBackColor
        {
            // Even and odd rows differ only in background: (245, 247, 248) for even rows and white
            // for odd rows. Both use (51, 51, 51) text, so only the background alternates. Which
            // row index counts as even is up to the caller.
            get { return Color.FromArgb(245, 247, 248); }
        }

        public Color FileListEvenRowForeColor
        {
            get { return Color.FromArgb(51, 51, 51); }
        }

        public Color FileListOddRowBackColor
        {
            get { return Color.White; }
        }

        public Color FileListOddRowForeColor
        {
            get { return Color.FromArgb(51, 51, 51); }
        }

        public Color FileListNormalSelectedBackColor
        {
            // A selected row in normal mode gets a pale background (231, 242, 247) and
            // accent-colored text.
            get { return Color.FromArgb(231, 242, 247); }
        }

        public Color FileListNormalSelectedForeColor
        {
            get { return Color.FromArgb(0, 156, 255); }
        }

        public Color FileListEditingCellBackColor
        {
            // The editing-cell pair and the editing-selected pair both return (178, 217, 236) for
            // the background and (32, 122, 204) for the text. In editing mode, the cell being
            // edited and a selected row cannot be told apart by color.
            get { return Color.FromArgb(178, 217, 236); }
        }

        public Color FileListEditingCellForeColor
        {
            get { return Color.FromArgb(32, 122, 204); }
        }

        public Color FileListEditingSelectedBackColor
        {
            get { return Color.FromArgb(178, 217, 236); }
        }

        public Color FileListEditingSelectedForeColor
        {
            get { return Color.FromArgb(32, 122, 204); }
        }

        public Color MenuItemNormalForeColor
        {
            // The normal and hover menu-item foregrounds are both white, so hovering changes only
            // the background, which becomes (241, 246, 255). Disabled items use (163, 200, 221)
            // text.
            get { return Color.White; }
        }

        public Color MenuItemHoverForeColor
        {
            get { return Color.White; }
        }

        public Color MenuItemHoverBackColor
        {
            get { return Color.FromArgb(241, 246, 255); }
        }

        public Color MenuItemDisabledForeColor
        {
            get { return Color.FromArgb(163, 200, 221); }
        }

        public Color MenuItemImageBackColor
        {
            get { return Color.White; }
        }

        /// <summary>
        /// Menu item images sit on a white background framed by (138, 217, 255).
        /// </summary>
        public Color MenuItemImageBorderColor
        {
            get { return Color.FromArgb(138, 217, 255); }
        }

        public Color PopupMenuBorderColor
        {
            // The popup menu uses a neutral gray border (221, 221, 221), a white body and lighter
            // gray separators (239, 239, 239).
            get { return Color.FromArgb(221, 221, 221); }
        }

        public Color PopupMenuBackColor
        {
            get { return Color.White; }
        }

        public Color PopupMenuSeperatorColor
        {
            get { return Color.FromArgb(239, 239, 239); }
        }

        public Color StatusbarNormalForeColor
        {
            // The dark status bar separator returns the same (180, 181, 181) as the normal status
            // text. It is paired with a lighter separator line of (211, 213, 213).
            get { return Color.FromArgb(180, 181, 181); }
        }

        public Color StatusbarHighlightForeColor
        {
            get { return Color.FromArgb(84, 170, 212); }
        }

        public Color StatusbarSeperatorDarkColor
        {
            get { return Color.FromArgb(180, 181, 181); }
        }

        public Color StatusbarSeperatorLightColor
        {
            get { return Color.FromArgb(211, 213, 213); }
        }

        public Color ProgressBackColor
        {
            // The progress bar track (210, 211, 212) matches the file-list header separator. The
            // fill (84, 170, 212) matches the main menu gradient and the status bar highlight.
            get { return Color.FromArgb(210, 211, 212); }
        }

        public Color ProgressForeColor
        {
            get { return Color.FromArgb(84, 170, 212); }
        }

        public Color ProgressTextColor
        {
            get { return Color.FromArgb(51, 51, 51); }
        }

        public Color RegionSelectionBorderBaseColor
        {
            // The region selection border uses the shared accent (0, 156, 255). How a caller
            // derives any other shade from this base is not decided here.
            get { return Color.FromArgb(0, 156, 255); }
        }

        public Color RegisterBenifitTitleColor
        {
            get { return Color.FromArgb(57, 155, 212); }
        }

        /// <summary>
        /// This is the first image member and is virtual, so a derived table can return a different
        /// header logo. Callers going through IResourceTable then see the override.
        /// </summary>
        public virtual Image HeaderIcon
        {
            get { return ResourcePro.logo23; }
        }

        /// <summary>
        /// Non-virtual members like this one cannot be overridden. A derived class that hides one
        /// with new changes what callers see through the derived type only; calls through
        /// IResourceTable still reach this getter unless the derived class re-implements the
        /// interface.
        /// </summary>
        public Image HeaderMaxBtnNormal
        {
            // The maximize and restore buttons each supply three state images (normal, hover,
            // down), read from separately named resources.
            get { return ResourcePro.max_normal; }
        }

        public Image HeaderMaxBtnHover
        {
            get { return ResourcePro.max_hover; }
        }

        public Image HeaderMaxBtnDown
        {
            get { return ResourcePro.max_down; }
        }

        public Image HeaderRestoreBtnNormal
        {
            get { return ResourcePro.restore_normal; }
        }

        public Image HeaderRestoreBtnHover
        {
            get { return ResourcePro.restore_hover; }
        }

        public Image HeaderRestoreBtnDown
        {
            get { return ResourcePro.restore_down; }
        }

        public Image HeaderMessageAlert
        {
            get { return ResourcePro.alert_message; }
        }

        public Image HeaderAccountAlert
        {
            // The account alert reads top_alert, while the message alert reads alert_message.
            get { return ResourcePro.top_alert; }
        }

        public Image Checked
        {
            // ResourcePro._checked has a leading underscore, as do _in and _return used by In and
            // Return. The reason is that checked, in and return are C# keywords and cannot be
            // plain member names.
            get { return ResourcePro._checked; }
        }

        public Image MainMenuRecordNormal
        {
            // All three record-button states return the same recorde resource, so this table gives
            // the button no visual change on hover or press.
            get { return ResourcePro.recorde; }
        }

        public Image MainMenuRecordHover
        {
            get { return ResourcePro.recorde; }
        }

        public Image MainMenuRecordDown
        {
            get { return ResourcePro.recorde; }
        }

        public Image HVolumeTrackbarBackground
        {
            // The horizontal and vertical volume trackbars each have a background image and a
            // thumb image, four resources in all.
            get { return ResourcePro.hvolume_trackbar_bkg; }
        }

        public Image HVolumeTrackbarThumb
        {
            get { return ResourcePro.hvolume_trackbar_thumb; }
        }

        public Image VVolumeTrackbarBackground
        {
            get { return ResourcePro.vvolume_trackbar_bkg; }
        }

        public Image VVolumeTrackbarThumb
        {
            get { return ResourcePro.vvolume_trackbar_thumb; }
        }

        /// <summary>
        /// The 16 and 24 suffixes repeat the resource names. This code does not check or enforce
        /// any image size; the dimensions come from whatever the resource holds.
        /// </summary>
        public Image Start24
        {
            get { return ResourcePro.start24; }
        }

        public Image Stop16
        {
            get { return ResourcePro.stop16; }
        }

        public Image Stop24
        {
            get { return ResourcePro.stop24; }
        }

        public Image Pause24
        {
            get { return ResourcePro.pause24; }
        }

        /// <summary>
        /// From here the edit tools come in Normal/Hover pairs, each read from its own pair of
        /// resources (arrow, curved arrow, brush, ellipse, highlighter, line, rect, text, erase,
        /// undo).
        /// </summary>
        public Image EditArrowNormal
        {
            get { return ResourcePro.edit_arrow_normal; }
        }

        public Image EditArrowHover
        {
            get { return ResourcePro.edit_arrow_hover; }
        }

        public Image EditCurvedArrowNormal
        {
            get { return ResourcePro.edit_curvedarrow_normal; }
        }

        public Image EditCurvedArrowHover
        {
            get { return ResourcePro.edit_curvedarrow_hover; }
        }

        public Image EditBrushNormal
        {
            get { return ResourcePro.edit_brush_normal; }
        }

        public Image EditBrushHover
        {
            get { return ResourcePro.edit_brush_hover; }
        }

        public Image EditEllipseNormal
        {
            get { return ResourcePro.edit_ellipse_normal; }
        }

        public Image EditEllipseHover
        {
            get { return ResourcePro.edit_ellipse_hover; }
        }

        public Image EditHighlighterNormal
        {
            get { return ResourcePro.edit_highlighter_normal; }
        }

        public Image EditHighlighterHover
        {
            get { return ResourcePro.edit_highlighter_hover; }
        }

        public Image EditLineNormal
        {
            get { return ResourcePro.edit_line_normal; }
        }

        public Image EditLineHover
        {
            get { return ResourcePro.edit_line_hover; }
        }

        public Image EditRectNormal
        {
            get { return ResourcePro.edit_rect_normal; }
        }

        public Image EditRectHover
        {
            get { return ResourcePro.edit_rect_hover; }
        }

        public Image EditTextNormal
        {
            get { return ResourcePro.edit_text_normal; }
        }

        public Image EditTextHover
        {
            get { return ResourcePro.edit_text_hover; }
        }

        /// <summary>
        /// The blur pair reads fuzzy for normal and fuzzy_white for hover. EditSmoothBlur further
        /// down returns fuzzy_white again.
        /// </summary>
        public Image EditBlurNormal
        {
            get { return ResourcePro.fuzzy; }
        }

        public Image EditBlurHover
        {
            get { return ResourcePro.fuzzy_white; }
        }

        public Image EditEraseNormal
        {
            get { return ResourcePro.edit_erase_normal; }
        }

        public Image EditEraseHover
        {
            get { return ResourcePro.edit_erase_hover; }
        }

        public Image EditUndoNormal
        {
            get { return ResourcePro.edit_undo_normal; }
        }

        public Image EditUndoHover
        {
            get { return ResourcePro.edit_undo_hover; }
        }

        /// <summary>
        /// The small, middle and large size buttons each return the same image for normal and
        /// hover, so hovering shows no change from this table.
        /// </summary>
        public Image EditSmallNormal
        {
            get { return ResourcePro.edit_small; }
        }

        public Image EditSmallHover
        {
            get { return ResourcePro.edit_small; }
        }

        public Image EditMiddleNormal
        {
            get { return ResourcePro.edit_middle; }
        }

        public Image EditMiddleHover
        {
            get { return ResourcePro.edit_middle; }
        }

        public Image EditLargeNormal
        {
            get { return ResourcePro.edit_large; }
        }

        public Image EditLargeHover
        {
            get { return ResourcePro.edit_large; }
        }

        public Image EditFontLabel
        {
            // The font label reuses edit_text_hover, the same image as EditTextHover. Replacing
            // that resource changes both.
            get { return ResourcePro.edit_text_hover; }
        }

        public Image EditSmoothBlur
        {
            get { return ResourcePro.fuzzy_white; }
        }

        public Image EditPixelate
        {
            // The pixelate image is the white variant. No non-white pixelate image appears in this
            // table.
            get { return ResourcePro.pixelate_white; }
        }

        public Image EditOperTriangle
        {
            // The two triangle markers read edit_oper_tri and edit_config_tri.
            // ScreenshotDrawTriangle returns edit_config_tri as well.
            get { return ResourcePro.edit_oper_tri; }
        }

        public Image EditConfigTrigangle
        {
            get { return ResourcePro.edit_config_tri; }
        }

        public Image EditSaveNormal
        {
            get { return ResourcePro.edit_save_normal; }
        }

        public Image EditSaveHover
        {
            get { return ResourcePro.edit_save_hover; }
        }

        public Image EditCancelNormal
        {
            get { return ResourcePro.edit_cancel_normal; }
        }

        public Image EditCancelHover
        {
            get { return ResourcePro.edit_cancel_hover; }
        }

        /// <summary>
        /// The OK pair reads the edit_done resources, so the property name and the resource name
        /// differ.
        /// </summary>
        public Image EditOKNormal
        {
            get { return ResourcePro.edit_done_normal; }
        }

        public Image EditOKHover
        {
            get { return ResourcePro.edit_done_hover; }
        }

        public Image EditScreenshot
        {
            get { return ResourcePro.edit_screenshot_normal; }
        }

        public Image EditChooseFullScreen
        {
            get { return ResourcePro.sel_full_screen; }
        }

        /// <summary>
        /// Choosing a region reads sel_original_screen, and full screen reads sel_full_screen.
        /// </summary>
        public Image EditChooseRegion
        {
            get { return ResourcePro.sel_original_screen; }
        }

        public Image EditSendEmail
        {
            get { return ResourcePro.email; }
        }

        public Image EditPrint
        {
            get { return ResourcePro.print; }
        }

        public Image EditCopy
        {
            get { return ResourcePro.copypast; }
        }

        /// <summary>
        /// Four countdown frames are numbered 3 down to 0. This class only supplies them and does
        /// not order or time their display.
        /// </summary>
        public Image RecourdCountdown3 
        {
            get { return ResourcePro.record_countdown_3; }
        }

        public Image RecourdCountdown2 
        {
            get { return ResourcePro.record_countdown_2; }
        }

        public Image RecourdCountdown1 
        {
            get { return ResourcePro.record_countdown_1; }
        }
        public Image RecourdCountdown0 
        {
            get { return ResourcePro.record_countdown_0; }
        }

        public Image ConnectWebcam 
        {
            get { return ResourcePro.connect_webcam; }
        }

        public Image DownArrow
        {
            get { return ResourcePro.down_arrow; }
        }

        /// <summary>
        /// The message box warn, question, info and error images all come from ResourcePro.
        /// </summary>
        public Image MessageBoxWarn
        {
            get { return ResourcePro.msgbox_warn; }
        }

        public Image MessageBoxQuestion
        {
            get { return ResourcePro.msgbox_question; }
        }

        public Image MessageBoxInfo
        {
            get { return ResourcePro.msgbox_info; }
        }

        public Image MessageBoxError
        {
            get { return ResourcePro.msgbox_error; }
        }

        /// <summary>
        /// The bare Resources references here (trial reminder, register icon, register award) and
        /// in TaskStop and TaskDelete, together with the fully qualified one in ErrorWarning, are
        /// the only images not read from ResourcePro or ResourceComm.
        /// </summary>
        public Image TrialReminderIcon
        {
            get { return Resources.alert; }
        }

        public Image RegisterIcon
        {
            get { return Resources._lock; }
        }

        public Image RegisterAward
        {
            get { return Resources.award; }
        }

        /// <summary>
        /// Virtual, like HeaderIcon, LogoBig and WatermarkNew, so a derived table can replace the
        /// large logo.
        /// </summary>
        public virtual Image LargeLogo
        {
            get { return ResourcePro.logo128; }
        }

        public Image CommonTipImage
        {
            get { return ResourcePro.tip; }
        }

        public Image StatusOK
        {
            get { return ResourcePro.ok; }
        }

        /// <summary>
        /// StatusError reads ResourcePro.error, while ErrorWarning reads
        /// Properties.Resources.error. They share a member name but come from different resource
        /// classes, so the two images may differ.
        /// </summary>
        public Image StatusError
        {
            get { return ResourcePro.error; }
        }

        public Image StatusWaiting
        {
            get { return ResourcePro.waiting; }
        }

        public Image SizingGrip
        {
            get { return ResourcePro.sizing_grip; }
        }

        public Image Tick
        {
            get { return ResourcePro.tick; }
        }

        public Image Cross
        {
            get { return ResourcePro.cross; }
        }

        public Image CrossBackground
        {
            get { return ResourcePro.cross_background; }
        }

        /// <summary>
        /// The cursor members return Image, not Cursor. Turning them into an actual mouse cursor,
        /// and choosing its hotspot, is left to the caller.
        /// </summary>
        public Image CursorHighlighter
        {
            get { return ResourcePro.cursor_highlighterpen; }
        }

        public Image CursorLarge
        {
            get { return ResourcePro.cursor_large; }
        }

        public Image CursorMiddle
        {
            get { return ResourcePro.cursor_mid; }
        }

        public Image CursorPen
        {
            get { return ResourcePro.cursor_pen; }
        }

        public Image CursorSmall
        {
            get { return ResourcePro.cursor_small; }
        }

        public Image CursorSzj
        {
            get { return ResourcePro.cursor_szj; }
        }

        public Image CursorText
        {
            get { return ResourcePro.cursor_text; }
        }

        /// <summary>
        /// The zoomer crosshair has separate images for the down and up states.
        /// </summary>
        public Image ZoomerCrossDown
        {
            get { return ResourcePro.zoomer_cross_down; }
        }

        public Image ZoomerCrossUp
        {
            get { return ResourcePro.zoomer_cross_up; }
        }

        public Image StatusCellCancelNormal
        {
            get { return ResourcePro.cancel_normal; }
        }

        public Image StatusCellCancelHover
        {
            get { return ResourcePro.cancel_hover; }
        }

        public Image ErrorWarning
        {
            // The global:: prefix spells out Zenvitor.ScreenRecorder.Properties.Resources in full,
            // so this reference cannot bind to any other type named Resources.
            get { return global::Zenvitor.ScreenRecorder.Properties.Resources.error; }
        }

        public Image TaskStop
        {
            get { return Resources.stop; }
        }

        public Image TaskDelete
        {
            get { return Resources.delete; }
        }

        public Image ImageUpload
        {
            get { return ResourcePro.img_upload; }
        }

        public Image ImageShareNormal
        {
            get { return ResourcePro.img_share; }
        }

        public Image ImageShareHover
        {
            get { return ResourcePro.img_share_hover; }
        }

        /// <summary>
        /// Four white share-target glyphs. They are distinct from the ResourceComm share icons
        /// further down and from the ImageShare pair above.
        /// </summary>
        public Image FaceBook
        {
            get { return ResourcePro.facebook_white; }
        }

        public Image Twitter
        {
            get { return ResourcePro.twitter_white; }
        }

        public Image GooglePlus
        {
            get { return ResourcePro.google_plus_white; }
        }

        public Image Pinterest
        {
            get { return ResourcePro.pinterest_white; }
        }

        /// <summary>
        /// ScreenshotDrawTriangle returns the same edit_config_tri as EditConfigTrigangle.
        /// ScreenshotOperTriangle reads edit_share_tri rather than edit_oper_tri, so the two
        /// operation triangles can look different.
        /// </summary>
        public Image ScreenshotDrawTriangle 
        {
            get { return ResourcePro.edit_config_tri; }
        }

        public Image ScreenshotOperTriangle 
        {
            get { return ResourcePro.edit_share_tri; }
        }

        public Image CameraOptionsNormal
        {
            // The camera options button reads options_deep_blue when normal and options_light_blue
            // when hovered.
            get { return ResourcePro.options_deep_blue; }
        }

        public Image CameraOptionsHover
        {
            get { return ResourcePro.options_light_blue; }
        }

        public Image Invalid
        {
            get { return ResourcePro.invalid; }
        }

        /// <summary>
        /// The BtnBrowserFolder members read the btn_openfolder resources, and the BtnOpenFolder
        /// members read the btn_selectfolder resources. Callers get the image that matches the
        /// property name, not the resource name.
        /// </summary>
        public Image BtnBrowserFolderNormal
        {
            get { return ResourcePro.btn_openfolder_normal; }
        }

        public Image BtnBrowserFolderHover
        {
            get { return ResourcePro.btn_openfolder_hover; }
        }

        public Image BtnBrowserFolderDown
        {
            get { return ResourcePro.btn_openfolder_down; }
        }

        public Image BtnOpenFolderNormal
        {
            get { return ResourcePro.btn_selectfolder_normal; }
        }

        public Image BtnOpenFolderHover
        {
            get { return ResourcePro.btn_selectfolder_hover; }
        }

        public Image BtnOpenFolderDown
        {
            get { return ResourcePro.btn_selectfolder_down; }
        }


        /// <summary>
        /// The nine members from here to ShareTwitter are the only ones reading ResourceComm.
        /// ShareDouban maps to the shortened resource name sharemi_dou.
        /// </summary>
        public Image ShareBebo
        {
            get { return ResourceComm.sharemi_bebo; }
        }

        public Image ShareDigg
        {
            get { return ResourceComm.sharemi_digg; }
        }

        public Image ShareDouban
        {
            get { return ResourceComm.sharemi_dou; }
        }

        public Image ShareFacebook
        {
            get { return ResourceComm.sharemi_facebook; }
        }

        public Image ShareGoogle
        {
            get { return ResourceComm.sharemi_google; }
        }

        public Image ShareLinkedin
        {
            get { return ResourceComm.sharemi_linkedin; }
        }

        public Image ShareMyspace
        {
            get { return ResourceComm.sharemi_myspace; }
        }

        public Image SharePinterest
        {
            get { return ResourceComm.sharemi_pinterest; }
        }

        public Image ShareTwitter
        {
            get { return ResourceComm.sharemi_twitter; }
        }

        public Image Microphone
        {
            get { return ResourcePro.microphone; }
        }

        public Image Preview
        {
            get { return ResourcePro.preview; }
        }

        public Image Share
        {
            get { return ResourcePro.share; }
        }

        /// <summary>
        /// From here many controls come as trios: a Down image, a Hover image and a plain one, each
        /// from its own resource. Abouthover keeps a lower-case h in its property name.
        /// </summary>
        public Image AboutDown
        {
            get { return ResourcePro.aboutdown; }
        }

        public Image Abouthover
        {
            get { return ResourcePro.abouthover; }
        }

        public Image About
        {
            get { return ResourcePro.about; }
        }

        public Image AiqiyiDown
        {
            get { return ResourcePro.aiqiyidown; }
        }

        public Image AiqiyiHover
        {
            get { return ResourcePro.aiqiyihover; }
        }

        public Image Aiqiyi
        {
            get { return ResourcePro.aiqiyi; }
        }

        public Image AroundTheMouseDown
        {
            get { return ResourcePro.Around_the_mousedown; }
        }

        public Image AroundTheMouseHover
        {
            get { return ResourcePro.Around_the_mousehover; }
        }

        public Image AroundTheMouse
        {
            get { return ResourcePro.Around_the_mouse; }
        }

        /// <summary>
        /// The AudioInput down and hover states read Audio_input resources, while the plain state
        /// reads audio_input. Resource member names are case-sensitive, so these are three distinct
        /// members.
        /// </summary>
        public Image AudioInputDown
        {
            get { return ResourcePro.Audio_inputdown; }
        }

        public Image AudioInputHover
        {
            get { return ResourcePro.Audio_inputhover; }
        }

        public Image AudioInput
        {
            get { return ResourcePro.audio_input; }
        }

        public Image AudioDown
        {
            get { return ResourcePro.audiodown; }
        }

        public Image AudioHover
        {
            get { return ResourcePro.audiohover; }
        }

        public Image Audio
        {
            get { return ResourcePro.audio; }
        }

        public Image CameraDown
        {
            get { return ResourcePro.cameradown; }
        }

        public Image CameraHover
        {
            get { return ResourcePro.camerahover; }
        }

        public Image Camera
        {
            get { return ResourcePro.camera; }
        }

        /// <summary>
        /// CheckTheOrnament is a single image with no hover or down variant.
        /// </summary>
        public Image CheckTheOrnament
        {
            get { return ResourcePro.Check_the_ornament; }
        }

        public Image CheckTheUpdateDown
        {
            get { return ResourcePro.Check_the_updatedown; }
        }

        public Image CheckTheUpdateHover
        {
            get { return ResourcePro.Check_the_updatehover; }
        }



        public Image CheckTheUpdate
        {
            get { return ResourcePro.Check_the_update; }
        }

        public Image Close
        {
            get { return ResourcePro.close; }
        }

        public Image CommunityDown
        {
            get { return ResourcePro.communitydown; }
        }

        public Image CommunityHover
        {
            get { return ResourcePro.communityhover; }
        }

        public Image Community
        {
            get { return ResourcePro.community; }
        }

        public Image CustomAreaDown
        {
            get { return ResourcePro.Custom_areadown; }
        }

        public Image CustomAreaHover
        {
            get { return ResourcePro.Custom_areahover; }
        }

        public Image CustomArea
        {
            get { return ResourcePro.Custom_area; }
        }

        public Image DotDot
        {
            get { return ResourcePro.Dot_dot; }
        }

        public Image DoubanDown
        {
            get { return ResourcePro.doubandown; }
        }

        public Image DoubanHover
        {
            get { return ResourcePro.doubanhover; }
        }

        public Image Douban
        {
            get { return ResourcePro.douban; }
        }

        public Image DropDownDown
        {
            get { return ResourcePro.drop_downdown; }
        }

        public Image DropDownHover
        {
            get { return ResourcePro.drop_downhover; }
        }

        public Image DropDown
        {
            get { return ResourcePro.drop_down; }
        }

        /// <summary>
        /// In this trio the plain state is read as dropboxBlack instead of an unsuffixed name.
        /// </summary>
        public Image DropboxBlack
        {
            get { return ResourcePro.dropboxBlack; }
        }

        public Image DropboxDown
        {
            get { return ResourcePro.dropboxDown; }
        }

        public Image DropboxHover
        {
            get { return ResourcePro.dropboxHover; }
        }

        public Image EditorDown
        {
            get { return ResourcePro.editordown; }
        }

        /// <summary>
        /// The Disabled variants of Editor, Folder, Preview, Share and Trash read resources spelled
        /// with disalbe. Each getter must match that spelling exactly to compile.
        /// </summary>
        public Image EditorDisabled
        {
            get { return ResourcePro.editordisalbe; }
        }

        public Image EditorHover
        {
            get { return ResourcePro.editorhover; }
        }

        public Image Editor
        {
            get { return ResourcePro.editor; }
        }

        public Image ExitDown
        {
            get { return ResourcePro.exitdown; }
        }

        public Image ExitHover
        {
            get { return ResourcePro.exithover; }
        }

        public Image Exit
        {
            get { return ResourcePro.exit; }
        }

        public Image FeedbackDown
        {
            get { return ResourcePro.feedbackdown; }
        }

        public Image FeedbackHover
        {
            get { return ResourcePro.feedbackhover; }
        }

        public Image Feedback
        {
            get { return ResourcePro.feedback; }
        }

        public Image FolderDown
        {
            get { return ResourcePro.folderdown; }
        }

        public Image FolderDisabled
        {
            get { return ResourcePro.folderdisalbe; }
        }

        public Image FolderHover
        {
            get { return ResourcePro.folderhover; }
        }

        public Image Folder
        {
            get { return ResourcePro.folder; }
        }

        public Image Frame
        {
            get { return ResourcePro.Frame; }
        }

        public Image FtpDown
        {
            get { return ResourcePro.ftpdown; }
        }

        /// <summary>
        /// FtpHoverNew is the only member of its trio with a New suffix, yet it reads the same
        /// ftphover resource that its name suggests.
        /// </summary>
        public Image FtpHoverNew
        {
            get { return ResourcePro.ftphover; }
        }

        public Image Ftp
        {
            get { return ResourcePro.ftp; }
        }

        public Image FullScreenDown
        {
            get { return ResourcePro.Full_screendown; }
        }



        public Image FullScreenHover
        {
            get { return ResourcePro.Full_screenhover; }
        }

        public Image FullScreen
        {
            get { return ResourcePro.Full_screen; }
        }

        public Image FutureGenerationsDown
        {
            get { return ResourcePro.Future_generationsdown; }
        }

        public Image FutureGenerationsHover
        {
            get { return ResourcePro.Future_generationshover; }
        }

        public Image FutureGenerations
        {
            get { return ResourcePro.Future_generations; }
        }

        public Image GoogleDriveDown
        {
            get { return ResourcePro.googleDrivedown; }
        }

        public Image GoogleDriveHover
        {
            get { return ResourcePro.googleDrivehover; }
        }

        public Image GoogleDrive
        {
            get { return ResourcePro.googleDrive; }
        }

        public Image HelpDown
        {
            get { return ResourcePro.helpdown; }
        }

        public Image HelpHover
        {
            get { return ResourcePro.helphover; }
        }

        public Image Help
        {
            get { return ResourcePro.help; }
        }

        public Image InDown
        {
            get { return ResourcePro.indown; }
        }

        public Image InHover
        {
            get { return ResourcePro.inhover; }
        }

        public Image In
        {
            get { return ResourcePro._in; }
        }

        /// <summary>
        /// Virtual, so a derived table can supply its own large logo. LogoSmall below is not
        /// virtual.
        /// </summary>
        public virtual Image LogoBig
        {
            get { return ResourcePro.logobig; }
        }



        public Image LogoSmall
        {
            get { return ResourcePro.logosmall; }
        }

        public Image Message
        {
            get { return ResourcePro.message; }
        }

        public Image MicrophoneDown
        {
            get { return ResourcePro.microphonedown; }
        }

        public Image MicrophoneHover
        {
            get { return ResourcePro.microphonehover; }
        }

        public Image Minimize
        {
            get { return ResourcePro.minimize; }
        }

        /// <summary>
        /// The MoreBlack down and hover states read moredown and morehover, and the plain state
        /// reads moreblack. MoreWhite has no state variants.
        /// </summary>
        public Image MoreBlackDown
        {
            get { return ResourcePro.moredown; }
        }

        public Image MoreBlackHover
        {
            get { return ResourcePro.morehover; }
        }

        public Image MoreBlack
        {
            get { return ResourcePro.moreblack; }
        }

        public Image MoreWhite
        {
            get { return ResourcePro.morewhite; }
        }

        public Image OpentTheRecordingKingDown
        {
            get { return ResourcePro.Open_the_recording_kingdown; }
        }

        public Image OpentTheRecordingKingHover
        {
            get { return ResourcePro.Open_the_recording_kinghover; }
        }

        public Image OpentTheRecordingKing
        {
            get { return ResourcePro.Open_the_recording_king; }
        }

        /// <summary>
        /// This group has only Down and plain members; no OptionsHover is defined in this class.
        /// </summary>
        public Image OptionsDown
        {
            get { return ResourcePro.optionsdown; }
        }



        public Image Options
        {
            get { return ResourcePro.options; }
        }

        public Image Personal
        {
            get { return ResourcePro.personal; }
        }

        public Image PreviewDown
        {
            get { return ResourcePro.previewdown; }
        }

        public Image PreviewDisabled
        {
            get { return ResourcePro.previewdisalbe; }
        }

        public Image PreviewHover
        {
            get { return ResourcePro.previewhover; }
        }

        public Image Prompt
        {
            get { return ResourcePro.prompt; }
        }

        /// <summary>
        /// These two similarly named trios read separate resource sets, QQ_space* and Qzone*, so
        /// their images can differ.
        /// </summary>
        public Image QQSpaceDown
        {
            get { return ResourcePro.QQ_spacedown; }
        }

        public Image QQSpaceHover
        {
            get { return ResourcePro.QQ_spacehover; }
        }

        public Image QQSpace
        {
            get { return ResourcePro.QQ_space; }
        }

        public Image QQDown
        {
            get { return ResourcePro.QQdown; }
        }

        public Image QQHover
        {
            get { return ResourcePro.QQhover; }
        }

        public Image QQ
        {
            get { return ResourcePro.QQ; }
        }

        public Image QzoneDown
        {
            get { return ResourcePro.Qzonedown; }
        }

        public Image QzoneHover
        {
            get { return ResourcePro.Qzonehover; }
        }

        public Image Qzone
        {
            get { return ResourcePro.Qzone; }
        }

        /// <summary>
        /// The same three Recorded_broadcast resources are returned again by the New-suffixed
        /// members further down. Editing a resource affects both groups.
        /// </summary>
        public Image RecordedBroadcastDown
        {
            get { return ResourcePro.Recorded_broadcastdown; }
        }

        public Image RecordedBroadcastHover
        {
            get { return ResourcePro.Recorded_broadcasthover; }
        }

        public Image RecordedBroadcast
        {
            get { return ResourcePro.Recorded_broadcast; }
        }

        public Image RecordingCameraDown
        {
            get { return ResourcePro.Recording_cameradown; }
        }

        public Image RecordingCameraHover
        {
            get { return ResourcePro.Recording_camerahover; }
        }

        public Image RecordingCamera
        {
            get { return ResourcePro.Recording_camera; }
        }

        /// <summary>
        /// The microphone has a closed trio and an open trio, six resources in all.
        /// </summary>
        public Image RecordingMicrophoneCloseDown
        {
            get { return ResourcePro.Recording_microphone_closedown; }
        }

        public Image RecordingMicrophoneCloseHover
        {
            get { return ResourcePro.Recording_microphone_closehover; }
        }

        public Image RecordingMicrophoneClose
        {
            get { return ResourcePro.Recording_microphone_close; }
        }

        public Image RecordingMicrophoneDown
        {
            get { return ResourcePro.Recording_microphonedown; }
        }



        public Image RecordingMicrophoneHover
        {
            get { return ResourcePro.Recording_microphonehover; }
        }

        public Image RecordingMicrophone
        {
            get { return ResourcePro.Recording_microphone; }
        }

        public Image RecordingTheGraffitiDown
        {
            get { return ResourcePro.Recording_the_graffitidown; }
        }

        public Image RecordingTheGraffitiHover
        {
            get { return ResourcePro.Recording_the_graffitihover; }
        }

        public Image RecordingTheGraffiti
        {
            get { return ResourcePro.Recording_the_graffiti; }
        }

        public Image RecordingToNarrowDown
        {
            get { return ResourcePro.Recording_to_narrowdown; }
        }

        public Image RecordingToNarrowHover
        {
            get { return ResourcePro.Recording_to_narrowhover; }
        }

        public Image RecordingToNarrow
        {
            get { return ResourcePro.Recording_to_narrow; }
        }

        /// <summary>
        /// The RecordingToSuspendNew members further down return these same three resources.
        /// </summary>
        public Image RecordingToSuspendDown
        {
            get { return ResourcePro.Recording_to_suspenddown; }
        }

        public Image RecordingToSuspendHover
        {
            get { return ResourcePro.Recording_to_suspendhover; }
        }

        public Image RecordingToSuspend
        {
            get { return ResourcePro.Recording_to_suspend; }
        }

        public Image RecordingVoiceDown
        {
            get { return ResourcePro.Recording_voicedown; }
        }

        public Image RecordingVoiceHover
        {
            get { return ResourcePro.Recording_voicehover; }
        }

        public Image RecordingVoice
        {
            get { return ResourcePro.Recording_voice; }
        }

        public Image RecordingDown
        {
            get { return ResourcePro.recordingDown; }
        }

        public Image RecordingHover
        {
            get { return ResourcePro.recordingHover; }
        }

        public Image Recording
        {
            get { return ResourcePro.recording; }
        }

        public Image RenameDown
        {
            get { return ResourcePro.renamedown; }
        }

        public Image RenameHover
        {
            get { return ResourcePro.renamehover; }
        }

        public Image Rename
        {
            get { return ResourcePro.rename; }
        }

        public Image ScheduleaTaskDown
        {
            get { return ResourcePro.Schedule_a_taskdown; }
        }

        public Image ScheduleaTaskHover
        {
            get { return ResourcePro.Schedule_a_taskhover; }
        }

        public Image ScheduleaTask
        {
            get { return ResourcePro.Schedule_a_task; }
        }

        public Image ScreenCaptureDown
        {
            get { return ResourcePro.Screen_capturedown; }
        }

        public Image ScreenCaptureHover
        {
            get { return ResourcePro.Screen_capturehover; }
        }

        public Image ScreenCapture
        {
            get { return ResourcePro.Screen_capture; }
        }

        public Image SetUpTheDown
        {
            get { return ResourcePro.Set_up_thedown; }
        }

        public Image SetUpTheHover
        {
            get { return ResourcePro.Set_up_thehover; }
        }

        public Image SetUpThe
        {
            get { return ResourcePro.Set_up_the; }
        }

        /// <summary>
        /// ShareDown reads the resource named sharedwon.
        /// </summary>
        public Image ShareDown
        {
            get { return ResourcePro.sharedwon; }
        }

        public Image ShareDisabled
        {
            get { return ResourcePro.sharedisalbe; }
        }

        public Image ShareHover
        {
            get { return ResourcePro.sharehover; }
        }

        public Image ShoppingBlackDown
        {
            get { return ResourcePro.shoppingblackdown; }
        }

        public Image ShoppingBlackHover
        {
            get { return ResourcePro.shoppingblackhover; }
        }

        public Image ShoppingBlack
        {
            get { return ResourcePro.shoppingblack; }
        }

        /// <summary>
        /// ShoppingWhite has no state variants, unlike the ShoppingBlack trio.
        /// </summary>
        public Image ShoppingWhite
        {
            get { return ResourcePro.shoppingwhite; }
        }

        public Image ShowMoreDown
        {
            get { return ResourcePro.ShowMoredown; }
        }

        public Image ShowMoreHover
        {
            get { return ResourcePro.ShowMorehover; }
        }

        public Image ShowMore
        {
            get { return ResourcePro.ShowMore; }
        }

        /// <summary>
        /// RecCloud has only hover and plain images; no down image is defined.
        /// </summary>
        public Image RecCloudHover
        {
            get { return ResourcePro.upload_to_reccloud_hover; }
        }

        public Image RecCloud
        {
            get { return ResourcePro.upload_to_reccloud; }
        }

        public Image SoundSystemDown
        {
            get { return ResourcePro.Sound_systemdown; }
        }

        public Image SoundSystemHover
        {
            get { return ResourcePro.Sound_systemhover; }
        }

        public Image SoundSystem
        {
            get { return ResourcePro.Sound_system; }
        }

        /// <summary>
        /// Both the property and the resource carry the don suffix in place of Down.
        /// </summary>
        public Image TechnicalSupportdon
        {
            get { return ResourcePro.Technical_supportdon; }
        }

        public Image TechnicalSupportHover
        {
            get { return ResourcePro.Technical_supporthover; }
        }

        public Image TechnicalSupport
        {
            get { return ResourcePro.Technical_support; }
        }

        /// <summary>
        /// The ToStopRecordingNew members further down return these same three resources.
        /// </summary>
        public Image ToStopRecordingDown
        {
            get { return ResourcePro.To_stop_recordingdown; }
        }

        public Image ToStopRecordingHover
        {
            get { return ResourcePro.To_stop_recordinghover; }
        }

        public Image ToStopRecording
        {
            get { return ResourcePro.To_stop_recording; }
        }

        public Image TrashDown
        {
            get { return ResourcePro.trashdown; }
        }



        public Image TrashDisabled
        {
            get { return ResourcePro.trashdisalbe; }
        }

        public Image TrashHover
        {
            get { return ResourcePro.trashhover; }
        }

        public Image Trash
        {
            get { return ResourcePro.trash; }
        }

        public Image TutorialDown
        {
            get { return ResourcePro.tutorialdown; }
        }

        public Image TutorialHover
        {
            get { return ResourcePro.tutorialhover; }
        }

        public Image Tutorial
        {
            get { return ResourcePro.tutorial; }
        }

        public Image VimeoDown
        {
            get { return ResourcePro.vimeodown; }
        }

        public Image VimeoHover
        {
            get { return ResourcePro.vimeohover; }
        }

        public Image Vimeo
        {
            get { return ResourcePro.vimeo; }
        }

        public Image WeiboDown
        {
            get { return ResourcePro.weibodown; }
        }

        public Image WeiboHover
        {
            get { return ResourcePro.weibohover; }
        }

        public Image Weibo
        {
            get { return ResourcePro.weibo; }
        }

        public Image YoukuDown
        {
            get { return ResourcePro.youkudown; }
        }

        public Image YoukuHover
        {
            get { return ResourcePro.youkuhover; }
        }

        public Image Youku
        {
            get { return ResourcePro.youku; }
        }

        public Image YoutubeDown
        {
            get { return ResourcePro.youtubedown; }
        }

        public Image YoutubeHover
        {
            get { return ResourcePro.youtubehover; }
        }

        public Image Youtube
        {
            get { return ResourcePro.youtube; }
        }

        /// <summary>
        /// These are standalone images with no state variants, each read from the ResourcePro
        /// member of the same or a similar name.
        /// </summary>
        public Image ApowerMirror
        {
            get { return ResourcePro.ApowerMirror; }
        }

        public Image VideoEditorWang
        {
            get { return ResourcePro.Video_editor_wang; }
        }

        public Image VideoSwitchKing
        {
            get { return ResourcePro.Video_switch_king; }
        }

        public Image Asset
        {
            get { return ResourcePro.asset; }
        }

        /// <summary>
        /// These supply down and hover states for Close, whose plain image is defined earlier;
        /// Message, Minimize and Personal below work the same way.
        /// </summary>
        public Image CloseDown
        {
            get { return ResourcePro.closedown; }
        }

        public Image CloseHover
        {
            get { return ResourcePro.closehover; }
        }

        public Image FindFilesDown
        {
            get { return ResourcePro.Find_filesdown; }
        }

        public Image FindFilesHover
        {
            get { return ResourcePro.Find_fileshover; }
        }

        public Image FindFiles
        {
            get { return ResourcePro.Find_files; }
        }

        public Image MessageDown
        {
            get { return ResourcePro.messagedown; }
        }

        public Image MessageHover
        {
            get { return ResourcePro.messagehover; }
        }

        public Image MinimizeDown
        {
            get { return ResourcePro.minimizedown; }
        }

        public Image MinimizeHover
        {
            get { return ResourcePro.minimizehover; }
        }

        public Image PersonalDown
        {
            get { return ResourcePro.personaldown; }
        }

        public Image PersonalHover
        {
            get { return ResourcePro.personalhover; }
        }

        /// <summary>
        /// The New-suffixed dropdown arrow reads drop_downArrow resources, which are separate from
        /// the drop_down resources behind the DropDown trio.
        /// </summary>
        public Image DropdownArrowDownNew
        {
            get { return ResourcePro.drop_downArrowdown; }
        }

        public Image DropdownArrowHoverNew
        {
            get { return ResourcePro.drop_downArrowhover; }
        }

        public Image DropdownArrowNew
        {
            get { return ResourcePro.drop_downArrow; }
        }

        public Image NavigationHornNew
        {
            get { return ResourcePro.Navigation_horn; }
        }

        public Image NavigationToDeleteNew
        {
            get { return ResourcePro.Navigation_to_delete; }
        }

        /// <summary>
        /// The RecordedBroadcast New trio duplicates the earlier trio resource for resource.
        /// </summary>
        public Image RecordedBroadcastDownNew
        {
            get { return ResourcePro.Recorded_broadcastdown; }
        }

        public Image RecordedBroadcastHoverNew
        {
            get { return ResourcePro.Recorded_broadcasthover; }
        }

        public Image RecordedBroadcastNew
        {
            get { return ResourcePro.Recorded_broadcast; }
        }

        /// <summary>
        /// The closed-camera trio reads Recording_cameraclose resources, which are separate from
        /// the open Recording_camera trio.
        /// </summary>
        public Image RecordingCameraCloseDownNew
        {
            get { return ResourcePro.Recording_cameraclosedown; }
        }

        public Image RecordingCameraCloseHoverNew
        {
            get { return ResourcePro.Recording_cameraclosehover; }
        }

        public Image RecordingCameraCloseNew
        {
            get { return ResourcePro.Recording_cameraclose; }
        }

        /// <summary>
        /// This New trio returns the same resources as the RecordingToSuspend trio.
        /// </summary>
        public Image RecordingToSuspendDownNew
        {
            get { return ResourcePro.Recording_to_suspenddown; }
        }

        public Image RecordingToSuspendHoverNew
        {
            get { return ResourcePro.Recording_to_suspendhover; }
        }

        public Image RecordingToSuspendNew
        {
            get { return ResourcePro.Recording_to_suspend; }
        }

        /// <summary>
        /// The closed-voice trio reads recording_VoiceClose resources, which are separate from the
        /// Recording_voice trio.
        /// </summary>
        public Image RecordingVoiceCloseDown
        {
            get { return ResourcePro.recording_VoiceCloseDown; }
        }

        public Image RecordingVoiceCloseHover
        {
            get { return ResourcePro.recording_VoiceCloseHover; }
        }

        public Image RecordingVoiceClose
        {
            get { return ResourcePro.recording_VoiceClose; }
        }

        /// <summary>
        /// This New trio returns the same resources as the ToStopRecording trio.
        /// </summary>
        public Image ToStopRecordingDownNew
        {
            get { return ResourcePro.To_stop_recordingdown; }
        }

        public Image ToStopRecordingHoverNew
        {
            get { return ResourcePro.To_stop_recordinghover; }
        }

        public Image ToStopRecordingNew
        {
            get { return ResourcePro.To_stop_recording; }
        }

        /// <summary>
        /// Virtual, so a derived table can supply a different watermark image.
        /// </summary>
        public virtual Image WatermarkNew
        {
            get { return ResourcePro.watermark; }
        }

        /// <summary>
        /// Buy has only hover and down images; no plain state is defined here.
        /// </summary>
        public Image BuyHover
        {
            get { return ResourcePro.buyhover; }
        }

        public Image BuyDown
        {
            get { return ResourcePro.buydown; }
        }

        public Image Networkdown
        {
            get { return ResourcePro.networkdown; }
        }

        public Image Networkhover
        {
            get { return ResourcePro.networkhover; }
        }

        public Image Network
        {
            get { return ResourcePro.network; }
        }

        public Image NotHaveDown
        {
            get { return ResourcePro.not_HaveDown; }
        }

        public Image NotHaveHover
        {
            get { return ResourcePro.not_HaveHover; }
        }

        public Image NotHave
        {
            get { return ResourcePro.not_Have; }
        }



        /// <summary>
        /// These read recording_Suspend and stop_Recording resources, which are separate from the
        /// Recording_to_suspend and To_stop_recording sets used by the older trios.
        /// </summary>
        public Image RecordingSuspendDown
        {
            get { return ResourcePro.recording_SuspendDown; }
        }

        public Image RecordingSuspendHover
        {
            get { return ResourcePro.recording_SuspendHover; }
        }

        public Image RecordingSuspend
        {
            get { return ResourcePro.recording_Suspend; }
        }

        public Image StopRecordingDown
        {
            get { return ResourcePro.stop_RecordingDown; }
        }

        public Image StopRecordingHover
        {
            get { return ResourcePro.stop_RecordingHover; }
        }

        public Image StopRecording
        {
            get { return ResourcePro.stop_Recording; }
        }

        /// <summary>
        /// The down state is named ArrowADown and reads arrowA_Down, while the hover and plain
        /// members use a lower-case a in both property and resource names.
        /// </summary>
        public Image ArrowADown
        {
            get { return ResourcePro.arrowA_Down; }
        }

        public Image ArrowaHover
        {
            get { return ResourcePro.arrowa_Hover; }
        }

        public Image Arrowa
        {
            get { return ResourcePro.arrowa; }
        }

        /// <summary>
        /// From here the drawing-tool trios read their own resources. They are separate from the
        /// Edit* tool pairs earlier, so changing one set leaves the other unchanged.
        /// </summary>
        public Image BigDown
        {
            get { return ResourcePro.big_Down; }
        }

        public Image BigHover
        {
            get { return ResourcePro.big_Hover; }
        }

        public Image Big
        {
            get { return ResourcePro.big; }
        }

        public Image BrushDown
        {
            get { return ResourcePro.brush_Down; }
        }

        public Image BrushHover
        {
            get { return ResourcePro.brush_Hover; }
        }

        public Image Brush
        {
            get { return ResourcePro.brush; }
        }

        /// <summary>
        /// Cartoon is a single image with no hover or down variant.
        /// </summary>
        public Image Cartoon
        {
            get { return ResourcePro.cartoon; }
        }

        public Image CentreDown
        {
            get { return ResourcePro.centre_Down; }
        }

        public Image CentreHover
        {
            get { return ResourcePro.centre_Hover; }
        }

        public Image Centre
        {
            get { return ResourcePro.centre; }
        }



        public Image EllipseDown
        {
            get { return ResourcePro.ellipse_Down; }
        }

        public Image EllipseHover
        {
            get { return ResourcePro.ellipse_Hover; }
        }

        public Image Ellipse
        {
            get { return ResourcePro.ellipse; }
        }

        public Image EraserDown
        {
            get { return ResourcePro.eraser_Down; }
        }

        public Image EraserHover
        {
            get { return ResourcePro.eraser_Hover; }
        }

        public Image Eraser
        {
            get { return ResourcePro.eraser; }
        }

        public Image LetterDown
        {
            get { return ResourcePro.letter_Down; }
        }

        public Image LetterHover
        {
            get { return ResourcePro.letter_Hover; }
        }

        public Image Letter
        {
            get { return ResourcePro.letter; }
        }

        public Image RectangularDown
        {
            get { return ResourcePro.rectangular_Down; }
        }

        public Image RectangularHover
        {
            get { return ResourcePro.rectangular_Hover; }
        }

        public Image Rectangular
        {
            get { return ResourcePro.rectangular; }
        }

        public Image ReturnDown
        {
            get { return ResourcePro.return_Down; }
        }

        public Image ReturnHover
        {
            get { return ResourcePro.return_Hover; }
        }

        /// <summary>
        /// Return reads _return because return is a C# keyword and cannot be a plain member name.
        /// </summary>
        public Image Return
        {
            get { return ResourcePro._return; }
        }

        public Image SmallDown
        {
            get { return ResourcePro.small_Down; }
        }

        public Image SmallHover
        {
            get { return ResourcePro.small_Hover; }
        }

        public Image Small
        {
            get { return ResourcePro.small; }
        }

        public Image StraightLineDown
        {
            get { return ResourcePro.straight_Line_Down; }
        }

        public Image StraightLineHover
        {
            get { return ResourcePro.straight_Line_Hover; }
        }

        public Image StraightLine
        {
            get { return ResourcePro.straight_Line; }
        }

        public Image WatercolorsDown
        {
            get { return ResourcePro.watercolors_Down; }
        }

        public Image WatercolorsHover
        {
            get { return ResourcePro.watercolors_Hover; }
        }

        public Image Watercolors
        {
            get { return ResourcePro.watercolors; }
        }

        /// <summary>
        /// The cloud storage, upload-OK and view-code images come next. ViewCode has its own down
        /// and hover variants.
        /// </summary>
        public Image CloudStorage
        {
            get { return ResourcePro.cloudStorage; }
        }

        public Image UploadOK
        {
            get { return ResourcePro.uploadOK; }
        }

        public Image ViewCode
        {
            get { return ResourcePro.viewCode; }
        }

        public Image ViewCodeDown
        {
            get { return ResourcePro.viewCode_down; }
        }

        public Image ViewCodeHover
        {
            get { return ResourcePro.viewCode_hover; }
        }

        public Image UploadNormal
        {
            get { return ResourcePro.uploadNormal; }
        }

        public Image UploadHover
        {
            get { return ResourcePro.uploadHover; }
        }

        /// <summary>
        /// The Manage pair reads cloudNormal and cloudHover, so the property name and the resource
        /// name differ.
        /// </summary>
        public Image ManageNormal
        {
            get { return ResourcePro.cloudNormal; }
        }

        public Image ManageHover
        {
            get { return ResourcePro.cloudHover; }
        }


        /// <summary>
        /// The last three virtual members return Icon rather than Image, and a derived table can
        /// replace each one.
        /// </summary>
        public virtual Icon AppIcon
        {
            get { return ResourcePro.screen_recorder_pro; }
        }

        public virtual Icon RecordingIcon
        {
            get { return ResourcePro.pro_recording; }
        }

        public virtual Icon PausedIcon
        {
            get { return ResourcePro.pro_paused; }
        }

        /// <summary>
        /// The closing members are standalone images with no state variants.
        /// </summary>
        public Image IPhoneScreenRecorder
        {
            get { return ResourcePro.iPhoneScreenRecorder; }
        }

        public Image PDFConverterIcon
        {
            get { return ResourcePro.PDFConverterIcon; }
        }

        public Image VideoKeeper
        {
            get { return ResourcePro.VideoKeeper; }
        }

        public Image VideoMaster
        {
            get { return ResourcePro.VideoMaster; }
        }
        #endregion

    }
}
