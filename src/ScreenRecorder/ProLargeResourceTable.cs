/*
 * Supplies one fixed visual theme for the screen recorder UI. Every member is a read-only property
 * that either builds an opaque System.Drawing color inline or returns an image or icon from the
 * resource classes Resource.ResourcePro, Resource.ResourceComm or Properties.Resources. The class
 * has no fields and no shared state. Getters can be called in any order and any number of times,
 * and each call evaluates its expression again. Consumers reach the theme through IResourceTable,
 * which the class implements with public properties. A few members are virtual, so a derived table
 * can replace those branding images and icons and inherit everything else.
 */
namespace Zenvitor.ScreenRecorder
{
    using System.Drawing;

    /// <summary>
    /// Implements IResourceTable with constant answers. Every color is either Color.White or
    /// Color.FromArgb(r, g, b), and the three-argument overload sets alpha to 255, so no color here
    /// is translucent. Color is a struct, so callers get a copy and cannot change the table's
    /// values. Image is disposable. Whether a caller may dispose what a getter returns depends on
    /// the resource class that produced it, because this class neither caches nor owns those
    /// objects.
    /// </summary>
    public class ProLargeResourceTable : IResourceTable
    {
        #region Theme Colors

        /// <summary>
        /// Plain white, the same as several popup, menu and file-list colors below. Each is written
        /// as its own literal, so changing this one leaves the others white.
        /// </summary>
        public Color MainWinTitleColor
        {
            get { return Color.White; }
        }

        /// <summary>
        /// Each channel of (65, 73, 84) is above the header gradient color (34, 44, 56), by 31, 29
        /// and 28. This top color is therefore a slightly lighter shade of the same dark tone.
        /// </summary>
        public Color MainWinHeaderTopColor
        {
            get { return Color.FromArgb(65, 73, 84); }
        }

        /// <summary>
        /// This (0, 156, 255) blue, #009CFF in hex, recurs in PopupWinHeaderBackColor,
        /// MainMenuHoverForeColor, EditCfgBackColor, FileListNormalSelectedForeColor and
        /// RegionSelectionBorderBaseColor. They are separate literals, so retheming this blue means
        /// editing each one.
        /// </summary>
        public Color MainWinHeaderBackColor
        {
            get { return Color.FromArgb(0, 156, 255); }
        }

        /// <summary>
        /// Start and end are both (34, 44, 56). A linear gradient between them has the same color
        /// at every point and paints as a flat fill. A visible gradient needs a different value in
        /// one of the two properties.
        /// </summary>
        public Color MainWinHeaderBackGradientColorStart
        {
            get { return Color.FromArgb(34, 44, 56); }
        }

        /// <summary>
        /// Kept equal to the start color; the start property explains the flat fill that results.
        /// </summary>
        public Color MainWinHeaderBackGradientColorEnd
        {
            get { return Color.FromArgb(34, 44, 56); }
        }

        /// <summary>
        /// A neutral grey, since all three channels are 153. No other color in this table uses this
        /// value.
        /// </summary>
        public Color MainWinHeaderForeColor
        {
            get { return Color.FromArgb(153, 153, 153); }
        }

        /// <summary>
        /// Reuses the main header gradient color (34, 44, 56). The main window's own top color is
        /// the lighter (65, 73, 84), so main and popup headers differ at the top edge.
        /// </summary>
        public Color PopupWinHeaderTopColor
        {
            get { return Color.FromArgb(34, 44, 56); }
        }

        /// <summary>
        /// Same literal as MainWinHeaderBackColor. Main and popup header bodies match only while
        /// both are edited together.
        /// </summary>
        public Color PopupWinHeaderBackColor
        {
            get { return Color.FromArgb(0, 156, 255); }
        }

        /// <summary>
        /// White, matching MainWinTitleColor, so header text is white in both main and popup
        /// windows.
        /// </summary>
        public Color PopupWinHeaderForeColor
        {
            get { return Color.White; }
        }

        /// <summary>
        /// The popup body and PopupWinBottomBackColor are both white. The two areas cannot be told
        /// apart by color alone.
        /// </summary>
        public Color PopupWinBackColor
        {
            get { return Color.White; }
        }

        /// <summary>
        /// White as well; a visible bottom area needs a value other than PopupWinBackColor's.
        /// </summary>
        public Color PopupWinBottomBackColor
        {
            get { return Color.White; }
        }

        /// <summary>
        /// Start and end are both (84, 170, 212), so the menu gradient also paints flat. The same
        /// value is used by StatusbarHighlightForeColor and ProgressForeColor.
        /// </summary>
        public Color MainMenuBackGradientColorStart
        {
            get { return Color.FromArgb(84, 170, 212); }
        }

        /// <summary>
        /// Equal to the start color; changing only one of the pair is what would make the gradient
        /// visible.
        /// </summary>
        public Color MainMenuBackGradientColorEnd
        {
            get { return Color.FromArgb(84, 170, 212); }
        }

        /// <summary>
        /// White is the menu item background in the normal state; hover and down use the blue
        /// shades below.
        /// </summary>
        public Color MainMenuNormalBackColor
        {
            get { return Color.White; }
        }

        /// <summary>
        /// Each channel is below the menu gradient color (84, 170, 212), by 13, 26 and 32. A
        /// hovered item is therefore darker than the gradient.
        /// </summary>
        public Color MainMenuHoverBackColor
        {
            get { return Color.FromArgb(71, 144, 180); }
        }

        /// <summary>
        /// Sits between the hover color and the gradient on every channel: 71 &lt; 77 &lt; 84, 144
        /// &lt; 157 &lt; 170 and 180 &lt; 196 &lt; 212. A pressed item is lighter than a hovered
        /// one but still darker than the gradient.
        /// </summary>
        public Color MainMenuDownBackColor
        {
            get { return Color.FromArgb(77, 157, 196); }
        }

        /// <summary>
        /// Dark grey (51, 51, 51), shared with both file-list row fore colors and ProgressTextColor
        /// as separate literals.
        /// </summary>
        public Color MainMenuNormalForeColor
        {
            get { return Color.FromArgb(51, 51, 51); }
        }

        /// <summary>
        /// The shared (0, 156, 255) blue, so hovered menu text matches the main header background.
        /// </summary>
        public Color MainMenuHoverForeColor
        {
            get { return Color.FromArgb(0, 156, 255); }
        }

        /// <summary>
        /// Compared with the hover fore blue (0, 156, 255), green drops by 20 and blue by 37 while
        /// red rises by 6. Pressed text comes out as a darker variant of that blue.
        /// </summary>
        public Color MainMenuDownForeColor
        {
            get { return Color.FromArgb(6, 136, 218); }
        }

        /// <summary>
        /// A very light blue; each channel is at least 219.
        /// </summary>
        public Color MainMenuArrowColor
        {
            get { return Color.FromArgb(219, 235, 243); }
        }

        /// <summary>
        /// A lighter tint than the menu gradient (84, 170, 212) on every channel, so this separator
        /// reads as a pale line against it.
        /// </summary>
        public Color MainTopSeperatorColor
        {
            get { return Color.FromArgb(182, 214, 230); }
        }

        /// <summary>
        /// (221, 232, 237) is also used by VideoRecordSeperatorColor and
        /// FileListHeaderBottomBorderColor, so those separators share one tint.
        /// </summary>
        public Color MainBottomSeperatorColor
        {
            get { return Color.FromArgb(221, 232, 237); }
        }

        /// <summary>
        /// Neutral off-white: each channel is 248, seven below Color.White.
        /// </summary>
        public Color VideoRecordBackColor
        {
            get { return Color.FromArgb(248, 248, 248); }
        }

        /// <summary>
        /// Same literal as MainBottomSeperatorColor.
        /// </summary>
        public Color VideoRecordSeperatorColor
        {
            get { return Color.FromArgb(221, 232, 237); }
        }

        /// <summary>
        /// A mid blue, darker than EditCfgBackColor on green and blue.
        /// </summary>
        public Color EditCfgSeperatorColor
        {
            get { return Color.FromArgb(51, 139, 190); }
        }

        /// <summary>
        /// The shared (0, 156, 255) blue used across headers and highlights.
        /// </summary>
        public Color EditCfgBackColor
        {
            get { return Color.FromArgb(0, 156, 255); }
        }

        /// <summary>
        /// Darker than EditCfgBackColor on every channel. It differs from the separator (51, 139,
        /// 190) by only 3, 8 and 11, so checked items and separators come out nearly the same
        /// shade.
        /// </summary>
        public Color EditCfgCheckedBackColor
        {
            get { return Color.FromArgb(48, 131, 179); }
        }

        /// <summary>
        /// Near-neutral grey; the channels 193, 194 and 195 differ by at most 2.
        /// </summary>
        public Color EditOperSeperatorColor
        {
            get { return Color.FromArgb(193, 194, 195); }
        }

        /// <summary>
        /// Near-white with a slight blue lean (250 against 245 red).
        /// </summary>
        public Color EditOperBackColor
        {
            get { return Color.FromArgb(245, 246, 250); }
        }

        /// <summary>
        /// Same (57, 155, 212) as RegisterBenifitTitleColor, written separately.
        /// </summary>
        public Color EditOperCheckedBackColor
        {
            get { return Color.FromArgb(57, 155, 212); }
        }

        /// <summary>
        /// Light grey, a few steps darker than EditOperBackColor on each channel.
        /// </summary>
        public Color EditBackColor
        {
            get { return Color.FromArgb(228, 230, 231); }
        }

        /// <summary>
        /// Differs from EditOperCheckedBackColor (57, 155, 212) by one step in red and one in blue.
        /// The two look alike but are not tied together.
        /// </summary>
        public Color EditBorderColor
        {
            get { return Color.FromArgb(56, 155, 213); }
        }

        /// <summary>
        /// Mid grey, all channels 102, lighter than the (51, 51, 51) row text.
        /// </summary>
        public Color FileListHeaderForeColor
        {
            get { return Color.FromArgb(102, 102, 102); }
        }

        /// <summary>
        /// Header background and FileListHeaderTopBorderColor are both (241, 243, 244). The top
        /// border therefore blends into the header.
        /// </summary>
        public Color FileListHeaderBackColor
        {
            get { return Color.FromArgb(241, 243, 244); }
        }

        /// <summary>
        /// Equal to FileListHeaderBackColor; only the bottom border differs.
        /// </summary>
        public Color FileListHeaderTopBorderColor
        {
            get { return Color.FromArgb(241, 243, 244); }
        }

        /// <summary>
        /// The shared separator tint (221, 232, 237).
        /// </summary>
        public Color FileListHeaderBottomBorderColor
        {
            get { return Color.FromArgb(221, 232, 237); }
        }

        /// <summary>
        /// Same (210, 211, 212) as ProgressBackColor, as separate literals.
        /// </summary>
        public Color FileListHeaderSeperatorColor
        {
            get { return Color.FromArgb(210, 211, 212); }
        }

        /// <summary>
        /// Even rows get this off-white and odd rows get white, so rows alternate by a few steps
        /// per channel (245, 247, 248 against 255).
        /// </summary>
        public Color FileListEvenRowBackColor
        {
            get { return Color.FromArgb(245, 247, 248); }
        }

        /// <summary>
        /// Even and odd rows use the same (51, 51, 51) text, so only the background alternates.
        /// </summary>
        public Color FileListEvenRowForeColor
        {
            get { return Color.FromArgb(51, 51, 51); }
        }

        /// <summary>
        /// White, the lighter of the two alternating row backgrounds.
        /// </summary>
        public Color FileListOddRowBackColor
        {
            get { return Color.White; }
        }

        /// <summary>
        /// Equal to FileListEvenRowForeColor.
        /// </summary>
        public Color FileListOddRowForeColor
        {
            get { return Color.FromArgb(51, 51, 51); }
        }

        /// <summary>
        /// A pale blue tint for the selected row, paired with the shared blue text below.
        /// </summary>
        public Color FileListNormalSelectedBackColor
        {
            get { return Color.FromArgb(231, 242, 247); }
        }

        /// <summary>
        /// The shared (0, 156, 255) blue.
        /// </summary>
        public Color FileListNormalSelectedForeColor
        {
            get { return Color.FromArgb(0, 156, 255); }
        }

        /// <summary>
        /// Editing-cell and editing-selected colors are identical pairs: (178, 217, 236) back and
        /// (32, 122, 204) fore. An editing cell looks the same whether or not it is selected.
        /// </summary>
        public Color FileListEditingCellBackColor
        {
            get { return Color.FromArgb(178, 217, 236); }
        }

        /// <summary>
        /// Equal to FileListEditingSelectedForeColor.
        /// </summary>
        public Color FileListEditingCellForeColor
        {
            get { return Color.FromArgb(32, 122, 204); }
        }

        /// <summary>
        /// Same value as FileListEditingCellBackColor.
        /// </summary>
        public Color FileListEditingSelectedBackColor
        {
            get { return Color.FromArgb(178, 217, 236); }
        }

        /// <summary>
        /// Same value as FileListEditingCellForeColor.
        /// </summary>
        public Color FileListEditingSelectedForeColor
        {
            get { return Color.FromArgb(32, 122, 204); }
        }

        /// <summary>
        /// Normal and hover fore colors are both white, so hovering a menu item changes only its
        /// background.
        /// </summary>
        public Color MenuItemNormalForeColor
        {
            get { return Color.White; }
        }

        /// <summary>
        /// White, unchanged from MenuItemNormalForeColor.
        /// </summary>
        public Color MenuItemHoverForeColor
        {
            get { return Color.White; }
        }

        /// <summary>
        /// Nearly white: blue is 255 and the other channels are 241 and 246.
        /// </summary>
        public Color MenuItemHoverBackColor
        {
            get { return Color.FromArgb(241, 246, 255); }
        }

        /// <summary>
        /// A muted light blue, distinct from both white fore colors above.
        /// </summary>
        public Color MenuItemDisabledForeColor
        {
            get { return Color.FromArgb(163, 200, 221); }
        }

        /// <summary>
        /// White background for the item image.
        /// </summary>
        public Color MenuItemImageBackColor
        {
            get { return Color.White; }
        }

        /// <summary>
        /// A light blue border; blue is at its maximum of 255.
        /// </summary>
        public Color MenuItemImageBorderColor
        {
            get { return Color.FromArgb(138, 217, 255); }
        }

        /// <summary>
        /// Neutral grey border, all channels 221.
        /// </summary>
        public Color PopupMenuBorderColor
        {
            get { return Color.FromArgb(221, 221, 221); }
        }

        /// <summary>
        /// White, like the other popup backgrounds.
        /// </summary>
        public Color PopupMenuBackColor
        {
            get { return Color.White; }
        }

        /// <summary>
        /// Very light grey (239 on each channel), close to the white background.
        /// </summary>
        public Color PopupMenuSeperatorColor
        {
            get { return Color.FromArgb(239, 239, 239); }
        }

        /// <summary>
        /// Same (180, 181, 181) as StatusbarSeperatorDarkColor, so normal status text and the dark
        /// separator line share one grey.
        /// </summary>
        public Color StatusbarNormalForeColor
        {
            get { return Color.FromArgb(180, 181, 181); }
        }

        /// <summary>
        /// The menu gradient blue (84, 170, 212), also used for the progress fill.
        /// </summary>
        public Color StatusbarHighlightForeColor
        {
            get { return Color.FromArgb(84, 170, 212); }
        }

        /// <summary>
        /// Equal to StatusbarNormalForeColor.
        /// </summary>
        public Color StatusbarSeperatorDarkColor
        {
            get { return Color.FromArgb(180, 181, 181); }
        }

        /// <summary>
        /// Lighter than the dark separator by 31, 32 and 32, giving a two-tone separator.
        /// </summary>
        public Color StatusbarSeperatorLightColor
        {
            get { return Color.FromArgb(211, 213, 213); }
        }

        /// <summary>
        /// Same (210, 211, 212) as FileListHeaderSeperatorColor.
        /// </summary>
        public Color ProgressBackColor 
        {
            get { return Color.FromArgb(210, 211, 212); }
        }

        /// <summary>
        /// Matches StatusbarHighlightForeColor and the menu gradient color.
        /// </summary>
        public Color ProgressForeColor
        {
            get { return Color.FromArgb(84, 170, 212); }
        }

        /// <summary>
        /// The dark (51, 51, 51) text grey.
        /// </summary>
        public Color ProgressTextColor
        {
            get { return Color.FromArgb(51, 51, 51); }
        }

        /// <summary>
        /// The shared (0, 156, 255) blue.
        /// </summary>
        public Color RegionSelectionBorderBaseColor
        {
            get { return Color.FromArgb(0, 156, 255); }
        }

        /// <summary>
        /// Same value as EditOperCheckedBackColor.
        /// </summary>
        public Color RegisterBenifitTitleColor 
        {
            get { return Color.FromArgb(57, 155, 212); }
        }

        #endregion
        #region Theme Images
        /// <summary>
        /// Virtual, so a derived table can swap the header image while inheriting every non-virtual
        /// member.
        /// </summary>
        public virtual Image HeaderIcon
        {
            get { return Resource.ResourcePro.logo23_x2; }
        }

        /// <summary>
        /// Normal, hover and down each read a separate resource, so the maximize button has three
        /// distinct states.
        /// </summary>
        public Image HeaderMaxBtnNormal
        {
            get { return Resource.ResourcePro.max_normal_x2; }
        }

        public Image HeaderMaxBtnHover
        {
            get { return Resource.ResourcePro.max_hover_x2; }
        }

        public Image HeaderMaxBtnDown
        {
            get { return Resource.ResourcePro.max_down_x2; }
        }

        /// <summary>
        /// Restore uses its own three-state resources, separate from the maximize set.
        /// </summary>
        public Image HeaderRestoreBtnNormal 
        {
            get { return Resource.ResourcePro.restore_normal_x2; }
        }

        public Image HeaderRestoreBtnHover
        {
            get { return Resource.ResourcePro.restore_hover_x2; }
        }

        public Image HeaderRestoreBtnDown 
        {
            get { return Resource.ResourcePro.restore_down_x2; }
        }

        /// <summary>
        /// Reads a resource whose name ends in _2x while neighbouring members end in _x2. Both
        /// spellings exist in the resource class, so a new member must copy the exact name.
        /// </summary>
        public Image HeaderMessageAlert 
        {
            get { return Resource.ResourcePro.alert_message_2x; }
        }

        /// <summary>
        /// Reads top_alert_2x, a resource name unrelated to the property name; the getter is the
        /// only link between them.
        /// </summary>
        public Image HeaderAccountAlert 
        {
            get { return Resource.ResourcePro.top_alert_2x; }
        }

        /// <summary>
        /// The underscore prefix on _checked_x2 avoids a clash with the C# keyword checked.
        /// </summary>
        public Image Checked 
        {
            get { return Resource.ResourcePro._checked_x2; }
        }

        /// <summary>
        /// Normal, hover and down all return recorde_x2, so this button looks the same in every
        /// state. Distinct states require changing these getters.
        /// </summary>
        public Image MainMenuRecordNormal
        {
            get { return Resource.ResourcePro.recorde_x2; }
        }

        public Image MainMenuRecordHover
        {
            get { return Resource.ResourcePro.recorde_x2; }
        }

        public Image MainMenuRecordDown 
        {
            get { return Resource.ResourcePro.recorde_x2; }
        }

        /// <summary>
        /// Horizontal and vertical trackbars each have a background and a thumb, four separate
        /// resources in all.
        /// </summary>
        public Image HVolumeTrackbarBackground 
        {
            get { return Resource.ResourcePro.hvolume_trackbar_bkg_x2; }
        }
        public Image HVolumeTrackbarThumb
        {
            get { return Resource.ResourcePro.hvolume_trackbar_thumb_x2; }
        }
        public Image VVolumeTrackbarBackground 
        {
            get { return Resource.ResourcePro.vvolume_trackbar_bkg_x2; }
        }
        public Image VVolumeTrackbarThumb 
        {
            get { return Resource.ResourcePro.vvolume_trackbar_thumb_x2; }
        }
        /// <summary>
        /// Each button image here reads its own resource; none of these getters share one.
        /// </summary>
        public Image Start24
        {
            get { return Resource.ResourcePro.start24_x2; }
        }

        public Image Stop16
        {
            get { return Resource.ResourcePro.stop16_x2; }
        }

        public Image Stop24
        {
            get { return Resource.ResourcePro.stop24_x2; }
        }

        public Image Pause24
        {
            get { return Resource.ResourcePro.pause24_x2; }
        }
        /// <summary>
        /// Each edit tool below has a normal and a hover image read from separate resources, except
        /// where a comment notes a shared one.
        /// </summary>
        public Image EditArrowNormal 
        {
            get { return Resource.ResourcePro.edit_arrow_normal_x2; }
        }
        public Image EditArrowHover
        {
            get { return Resource.ResourcePro.edit_arrow_hover_x2; }
        }
        public Image EditCurvedArrowNormal 
        {
            get { return Resource.ResourcePro.edit_curvedarrow_normal_x2; }
        }
        public Image EditCurvedArrowHover 
        {
            get { return Resource.ResourcePro.edit_curvedarrow_hover_x2; }
        }
        public Image EditBrushNormal 
        {
            get { return Resource.ResourcePro.edit_brush_normal_x2; }
        }
        public Image EditBrushHover 
        {
            get { return Resource.ResourcePro.edit_brush_hover_x2; }
        }
        public Image EditEllipseNormal 
        {
            get { return Resource.ResourcePro.edit_ellipse_normal_x2; }
        }
        public Image EditEllipseHover 
        {
            get { return Resource.ResourcePro.edit_ellipse_hover_x2; }
        }
        public Image EditHighlighterNormal 
        {
            get { return Resource.ResourcePro.edit_highlighter_normal_x2; }
        }
        public Image EditHighlighterHover 
        {
            get { return Resource.ResourcePro.edit_highlighter_hover_x2; }
        }
        public Image EditLineNormal 
        {
            get { return Resource.ResourcePro.edit_line_normal_x2; }
        }
        public Image EditLineHover
        {
            get { return Resource.ResourcePro.edit_line_hover_x2; }
        }
        public Image EditRectNormal 
        {
            get { return Resource.ResourcePro.edit_rect_normal_x2; }
        }
        public Image EditRectHover 
        {
            get { return Resource.ResourcePro.edit_rect_hover_x2; }
        }
        public Image EditTextNormal 
        {
            get { return Resource.ResourcePro.edit_text_normal_x2; }
        }
        public Image EditTextHover 
        {
            get { return Resource.ResourcePro.edit_text_hover_x2; }
        }
        /// <summary>
        /// Blur's normal image is fuzzy_x2 and its hover image is fuzzy_white_x2. EditSmoothBlur
        /// reuses fuzzy_white_x2.
        /// </summary>
        public Image EditBlurNormal
        {
            get { return Resource.ResourcePro.fuzzy_x2; }
        }

        public Image EditBlurHover
        {
            get { return Resource.ResourcePro.fuzzy_white_x2; }
        }

        public Image EditEraseNormal
        {
            get { return Resource.ResourcePro.edit_erase_normal_x2; }
        }

        public Image EditEraseHover
        {
            get { return Resource.ResourcePro.edit_erase_hover_x2; }
        }

        public Image EditUndoNormal
        {
            get { return Resource.ResourcePro.edit_undo_normal_x2; }
        }

        public Image EditUndoHover
        {
            get { return Resource.ResourcePro.edit_undo_hover_x2; }
        }

        /// <summary>
        /// Small, middle and large each return one resource for both normal and hover, so those
        /// size buttons do not change on hover.
        /// </summary>
        public Image EditSmallNormal
        {
            get { return Resource.ResourcePro.edit_small_x2; }
        }

        public Image EditSmallHover
        {
            get { return Resource.ResourcePro.edit_small_x2; }
        }

        public Image EditMiddleNormal
        {
            get { return Resource.ResourcePro.edit_middle_x2; }
        }

        public Image EditMiddleHover
        {
            get { return Resource.ResourcePro.edit_middle_x2; }
        }

        public Image EditLargeNormal
        {
            get { return Resource.ResourcePro.edit_large_x2; }
        }

        public Image EditLargeHover
        {
            get { return Resource.ResourcePro.edit_large_x2; }
        }

        /// <summary>
        /// Reuses edit_text_hover_x2, the same resource as EditTextHover.
        /// </summary>
        public Image EditFontLabel
        {
            get { return Resource.ResourcePro.edit_text_hover_x2; }
        }

        /// <summary>
        /// Same resource as EditBlurHover.
        /// </summary>
        public Image EditSmoothBlur 
        {
            get { return Resource.ResourcePro.fuzzy_white_x2; }
        }
        /// <summary>
        /// Reads the white pixelate image; no non-white pixelate variant is used in this table.
        /// </summary>
        public Image EditPixelate
        {
            get { return Resource.ResourcePro.pixelate_white_x2; }
        }
        public Image EditOperTriangle
        {
            get { return Resource.ResourcePro.edit_oper_tri_x2; }
        }
        /// <summary>
        /// ScreenshotDrawTriangle returns this same edit_config_tri_x2 resource.
        /// </summary>
        public Image EditConfigTrigangle
        {
            get { return Resource.ResourcePro.edit_config_tri_x2; }
        }
        public Image EditSaveNormal
        {
            get { return Resource.ResourcePro.edit_save_normal_x2; }
        }
        public Image EditSaveHover
        {
            get { return Resource.ResourcePro.edit_save_hover_x2; }
        }
        public Image EditCancelNormal
        {
            get { return Resource.ResourcePro.edit_cancel_normal_x2; }
        }
        public Image EditCancelHover
        {
            get { return Resource.ResourcePro.edit_cancel_hover_x2; }
        }
        /// <summary>
        /// The OK button reads the edit_done resources, so its images come from the done pair
        /// rather than any ok resource.
        /// </summary>
        public Image EditOKNormal
        {
            get { return Resource.ResourcePro.edit_done_normal_x2; }
        }
        public Image EditOKHover
        {
            get { return Resource.ResourcePro.edit_done_hover_x2; }
        }
        public Image EditScreenshot
        {
            get { return Resource.ResourcePro.edit_screenshot_normal_x2; }
        }
        public Image EditChooseFullScreen
        {
            get { return Resource.ResourcePro.sel_full_screen_x2; }
        }
        /// <summary>
        /// Region selection reads sel_original_screen_x2; the property name and the resource name
        /// do not match.
        /// </summary>
        public Image EditChooseRegion
        {
            get { return Resource.ResourcePro.sel_original_screen_x2; }
        }
        public Image EditSendEmail
        {
            get { return Resource.ResourcePro.email_x2; }
        }
        public Image EditPrint
        {
            get { return Resource.ResourcePro.print_x2; }
        }
        public Image EditCopy
        {
            get { return Resource.ResourcePro.copypast_x2; }
        }

        /// <summary>
        /// Four separate frames, one for each value from 3 down to 0. There is no indexer, so a
        /// caller choosing a frame by number must map the number to one of these properties.
        /// </summary>
        public Image RecourdCountdown3
        {
            get { return Resource.ResourcePro.record_countdown_3_x2; }
        }

        public Image RecourdCountdown2
        {
            get { return Resource.ResourcePro.record_countdown_2_x2; }
        }

        public Image RecourdCountdown1
        {
            get { return Resource.ResourcePro.record_countdown_1_x2; }
        }

        public Image RecourdCountdown0
        {
            get { return Resource.ResourcePro.record_countdown_0_x2; }
        }

        public Image ConnectWebcam
        {
            get { return Resource.ResourcePro.connect_webcam_x2; }
        }

        public Image DownArrow
        {
            get { return Resource.ResourcePro.down_arrow_x2; }
        }

        /// <summary>
        /// Each message box kind has its own resource: warn, question, info and error.
        /// </summary>
        public Image MessageBoxWarn
        {
            get { return Resource.ResourcePro.msgbox_warn_x2; }
        }

        public Image MessageBoxQuestion 
        {
            get { return Resource.ResourcePro.msgbox_question_x2; }
        }

        public Image MessageBoxInfo 
        {
            get { return Resource.ResourcePro.msgbox_info_x2; }
        }

        public Image MessageBoxError 
        {
            get { return Resource.ResourcePro.msgbox_error_x2; }
        }

        /// <summary>
        /// These three read from Properties.Resources, not from the ResourcePro class used by most
        /// members.
        /// </summary>
        public Image TrialReminderIcon
        {
            get { return Properties.Resources.alert_x2; }
        }

        public Image RegisterIcon
        {
            // The underscore in _lock_x2 avoids a clash with the C# keyword lock.
            get { return Properties.Resources._lock_x2; }
        }

        public Image RegisterAward
        {
            get { return Properties.Resources.award_x2; }
        }

        /// <summary>
        /// Virtual, like the other branding members. It reads logo256, which has neither suffix.
        /// </summary>
        public virtual Image LargeLogo
        {
            get { return Resource.ResourcePro.logo256; }
        }

        public Image CommonTipImage 
        {
            get { return Resource.ResourcePro.tip_x2; }
        }

        /// <summary>
        /// StatusOK, StatusError and StatusWaiting read three separate ResourcePro images.
        /// </summary>
        public Image StatusOK 
        {
            get { return Resource.ResourcePro.ok_x2; }
        }

        public Image StatusError 
        {
            get { return Resource.ResourcePro.error_x2; }
        }

        public Image StatusWaiting 
        {
            get { return Resource.ResourcePro.waiting_x2; }
        }

        public Image SizingGrip 
        {
            get { return Resource.ResourcePro.sizing_grip_x2; }
        }

        public Image Tick 
        {
            get { return Resource.ResourcePro.tick_x2; }
        }

        /// <summary>
        /// Cross reads a resource without a size suffix while its background reads the _x2 variant.
        /// </summary>
        public Image Cross 
        {
            get { return Resource.ResourcePro.cross; }
        }

        public Image CrossBackground 
        {
            get { return Resource.ResourcePro.cross_background_x2; }
        }

        /// <summary>
        /// Every cursor image reads an unsuffixed resource.
        /// </summary>
        public Image CursorHighlighter 
        {
            get { return Resource.ResourcePro.cursor_highlighterpen; }
        }

        public Image CursorLarge 
        {
            get { return Resource.ResourcePro.cursor_large; }
        }

        public Image CursorMiddle
        {
            get { return Resource.ResourcePro.cursor_mid; }
        }

        public Image CursorPen 
        {
            get { return Resource.ResourcePro.cursor_pen; }
        }

        public Image CursorSmall
        {
            get { return Resource.ResourcePro.cursor_small; }
        }

        public Image CursorSzj 
        {
            get { return Resource.ResourcePro.cursor_szj; }
        }

        public Image CursorText 
        {
            get { return Resource.ResourcePro.cursor_text; }
        }

        public Image ZoomerCrossDown 
        {
            get { return Resource.ResourcePro.zoomer_cross_down_x2; }
        }

        public Image ZoomerCrossUp 
        {
            get { return Resource.ResourcePro.zoomer_cross_up_x2; }
        }

        /// <summary>
        /// The status-cell cancel button has only normal and hover images; there is no pressed
        /// state.
        /// </summary>
        public Image StatusCellCancelNormal
        {
            get { return Resource.ResourcePro.cancel_normal_x2; }
        }

        public Image StatusCellCancelHover
        {
            get { return Resource.ResourcePro.cancel_hover_x2; }
        }   
     
        /// <summary>
        /// Reads Properties.Resources.error_x2, a different source from StatusError's
        /// Resource.ResourcePro.error_x2, even though the member names are the same.
        /// </summary>
        public Image ErrorWarning
        {
            get { return Properties.Resources.error_x2; }
        }

        public Image TaskStop
        {
            get { return Properties.Resources.stop_x2; }
        }

        public Image TaskDelete 
        {
            get { return Properties.Resources.delete_x2; }        
        }

        /// <summary>
        /// Upload has one image; share has normal and hover.
        /// </summary>
        public Image ImageUpload 
        {
            get { return Resource.ResourcePro.img_upload_x2; }        
        }

        public Image ImageShareNormal 
        {
            get { return Resource.ResourcePro.img_share_x2; }        
        }

        public Image ImageShareHover 
        {
            get { return Resource.ResourcePro.img_share_hover_x2; }        
        }

        /// <summary>
        /// The four social images read white variants of their resources.
        /// </summary>
        public Image FaceBook
        {
            get { return Resource.ResourcePro.facebook_white_x2; }
        }

        public Image Twitter
        {
            get { return Resource.ResourcePro.twitter_white_x2; }
        }

        public Image GooglePlus
        {
            get { return Resource.ResourcePro.google_plus_white_x2; }
        }

        public Image Pinterest
        {
            get { return Resource.ResourcePro.pinterest_white_x2; }
        }

        public Image ScreenshotDrawTriangle
        {
            get { return Resource.ResourcePro.edit_config_tri_x2; }
        }

        /// <summary>
        /// Reads edit_share_tri_x2 rather than edit_oper_tri_x2, unlike EditOperTriangle.
        /// </summary>
        public Image ScreenshotOperTriangle
        {
            get { return Resource.ResourcePro.edit_share_tri_x2; }
        }

        /// <summary>
        /// Normal and hover read differently named blue resources, so the option button changes
        /// shade on hover.
        /// </summary>
        public Image CameraOptionsNormal
        {
            get { return Resource.ResourcePro.options_deep_blue_x2; }
        }

        public Image CameraOptionsHover
        {
            get { return Resource.ResourcePro.options_light_blue_x2; }
        }

        public Image Invalid
        {
            get { return Resource.ResourcePro.invalid_x2; }
        }

        /// <summary>
        /// BtnBrowserFolder members read the openfolder resources, while the BtnOpenFolder members
        /// below read the selectfolder resources.
        /// </summary>
        public Image BtnBrowserFolderNormal
        {
            get { return Resource.ResourcePro.btn_openfolder_normal_x2; }        
        }

        public Image BtnBrowserFolderHover
        {
            get { return Resource.ResourcePro.btn_openfolder_hover_x2; }        
        }

        public Image BtnBrowserFolderDown 
        {
            get { return Resource.ResourcePro.btn_openfolder_down_x2; }        
        }

        /// <summary>
        /// Reads selectfolder resources despite the OpenFolder name; see the BtnBrowserFolder group
        /// for the other set.
        /// </summary>
        public Image BtnOpenFolderNormal
        {
            get { return Resource.ResourcePro.btn_selectfolder_normal_x2; }        
        }

        public Image BtnOpenFolderHover
        {
            get { return Resource.ResourcePro.btn_selectfolder_hover_x2; }        
        }

        public Image BtnOpenFolderDown
        {
            get { return Resource.ResourcePro.btn_selectfolder_down_x2; }        
        }

        /// <summary>
        /// The share icons in this group come from Resource.ResourceComm, not ResourcePro.
        /// </summary>
        public Image ShareBebo
        {
            get { return Resource.ResourceComm.sharemi_bebo; }
        }

        public Image ShareDigg
        {
            get { return Resource.ResourceComm.sharemi_digg; }
        }

        /// <summary>
        /// Reads sharemi_dou, a shorter resource name than the property suggests.
        /// </summary>
        public Image ShareDouban
        {
            get { return Resource.ResourceComm.sharemi_dou; }
        }

        public Image ShareFacebook
        {
            get { return Resource.ResourceComm.sharemi_facebook; }
        }

        public Image ShareGoogle
        {
            get { return Resource.ResourceComm.sharemi_google; }
        }

        public Image ShareLinkedin
        {
            get { return Resource.ResourceComm.sharemi_linkedin; }
        }

        public Image ShareMyspace
        {
            get { return Resource.ResourceComm.sharemi_myspace; }
        }

        public Image SharePinterest
        {
            get { return Resource.ResourceComm.sharemi_pinterest; }
        }

        public Image ShareTwitter
        {
            get { return Resource.ResourceComm.sharemi_twitter; }
        }

        /// <summary>
        /// Microphone's down and hover images sit further down, as MicrophoneDown and
        /// MicrophoneHover.
        /// </summary>
        public Image Microphone
        {
            get { return Resource.ResourcePro.microphone_2x; }
        }

        /// <summary>
        /// PreviewDown, PreviewDisabled and PreviewHover further down complete this set.
        /// </summary>
        public Image Preview
        {
            get { return Resource.ResourcePro.preview_2x; }
        }

        /// <summary>
        /// ShareDown, ShareDisabled and ShareHover further down complete this set.
        /// </summary>
        public Image Share
        {
            get { return Resource.ResourcePro.share_2x; }
        }


        /// <summary>
        /// From here most controls come as a triple ordered down, hover, then base. The hover
        /// property is spelled Abouthover with a lowercase h, and callers must use it exactly so.
        /// </summary>
        public Image AboutDown
        {
            get { return Resource.ResourcePro.aboutdown_2x; }
        }

        public Image Abouthover
        {
            get { return Resource.ResourcePro.abouthover_2x; }
        }

        public Image About
        {
            get { return Resource.ResourcePro.about_2x; }
        }

        /// <summary>
        /// A standard down/hover/base triple, each member reading its own resource.
        /// </summary>
        public Image AiqiyiDown
        {
            get { return Resource.ResourcePro.aiqiyidown_2x; }
        }

        public Image AiqiyiHover
        {
            get { return Resource.ResourcePro.aiqiyihover_2x; }
        }

        public Image Aiqiyi
        {
            get { return Resource.ResourcePro.aiqiyi_2x; }
        }

        /// <summary>
        /// The AroundTheMouse triple reads resources named Around_the_mouse with down and hover
        /// suffixes.
        /// </summary>
        public Image AroundTheMouseDown
        {
            get { return Resource.ResourcePro.Around_the_mousedown_2x; }
        }

        public Image AroundTheMouseHover
        {
            get { return Resource.ResourcePro.Around_the_mousehover_2x; }
        }

        public Image AroundTheMouse
        {
            get { return Resource.ResourcePro.Around_the_mouse_2x; }
        }

        /// <summary>
        /// AudioInput and the following Audio triple read distinct resources and do not share
        /// images.
        /// </summary>
        public Image AudioInputDown
        {
            get { return Resource.ResourcePro.Audio_inputdown_2x; }
        }

        public Image AudioInputHover
        {
            get { return Resource.ResourcePro.Audio_inputhover_2x; }
        }

        public Image AudioInput
        {
            get { return Resource.ResourcePro.Audio_input_2x; }
        }

        public Image AudioDown
        {
            get { return Resource.ResourcePro.audiodown_2x; }
        }

        public Image AudioHover
        {
            get { return Resource.ResourcePro.audiohover_2x; }
        }

        public Image Audio
        {
            get { return Resource.ResourcePro.audio_2x; }
        }

        /// <summary>
        /// The camera triple; RecordingCamera further down is a separate set.
        /// </summary>
        public Image CameraDown
        {
            get { return Resource.ResourcePro.cameradown_2x; }
        }

        public Image CameraHover
        {
            get { return Resource.ResourcePro.camerahover_2x; }
        }

        public Image Camera
        {
            get { return Resource.ResourcePro.camera_2x; }
        }

        /// <summary>
        /// A single image with no hover or down variants.
        /// </summary>
        public Image CheckTheOrnament
        {
            get { return Resource.ResourcePro.Check_the_ornament_2x; }
        }

        public Image CheckTheUpdateDown
        {
            get { return Resource.ResourcePro.Check_the_updatedown_2x; }
        }

        public Image CheckTheUpdateHover
        {
            get { return Resource.ResourcePro.Check_the_updatehover_2x; }
        }

        public Image CheckTheUpdate
        {
            get { return Resource.ResourcePro.Check_the_update_2x; }
        }

        /// <summary>
        /// CloseDown and CloseHover appear much later in the class, not beside this base image.
        /// </summary>
        public Image Close
        {
            get { return Resource.ResourcePro.close_2x; }
        }

        public Image CommunityDown
        {
            get { return Resource.ResourcePro.communitydown_2x; }
        }

        public Image CommunityHover
        {
            get { return Resource.ResourcePro.communityhover_2x; }
        }

        public Image Community
        {
            get { return Resource.ResourcePro.community_2x; }
        }

        public Image CustomAreaDown
        {
            get { return Resource.ResourcePro.Custom_areadown_2x; }
        }

        public Image CustomAreaHover
        {
            get { return Resource.ResourcePro.Custom_areahover_2x; }
        }

        public Image CustomArea
        {
            get { return Resource.ResourcePro.Custom_area_2x; }
        }

        /// <summary>
        /// A single image with no state variants.
        /// </summary>
        public Image DotDot
        {
            get { return Resource.ResourcePro.Dot_dot_2x; }
        }

        public Image DoubanDown
        {
            get { return Resource.ResourcePro.doubandown_2x; }
        }

        public Image DoubanHover
        {
            get { return Resource.ResourcePro.doubanhover_2x; }
        }

        public Image Douban
        {
            get { return Resource.ResourcePro.douban_2x; }
        }

        public Image DropDownDown
        {
            get { return Resource.ResourcePro.drop_downdown_2x; }
        }

        public Image DropDownHover
        {
            get { return Resource.ResourcePro.drop_downhover_2x; }
        }

        public Image DropDown
        {
            get { return Resource.ResourcePro.drop_down_2x; }
        }

        /// <summary>
        /// There is no plain base image here; the black variant, down and hover make up the set.
        /// </summary>
        public Image DropboxBlack
        {
            get { return Resource.ResourcePro.dropboxBlack_2x; }
        }

        public Image DropboxDown
        {
            get { return Resource.ResourcePro.dropboxDown_2x; }
        }

        public Image DropboxHover
        {
            get { return Resource.ResourcePro.dropboxHover_2x; }
        }

        /// <summary>
        /// Editor has a disabled image in addition to down and hover, as do Folder, Preview, Share
        /// and Trash.
        /// </summary>
        public Image EditorDown
        {
            get { return Resource.ResourcePro.editordown_2x; }
        }

        public Image EditorDisabled
        {
            get { return Resource.ResourcePro.editordisable_2x; }
        }

        public Image EditorHover
        {
            get { return Resource.ResourcePro.editorhover_2x; }
        }

        public Image Editor
        {
            get { return Resource.ResourcePro.editor_2x; }
        }

        public Image ExitDown
        {
            get { return Resource.ResourcePro.exitdown_2x; }
        }

        public Image ExitHover
        {
            get { return Resource.ResourcePro.exithover_2x; }
        }

        public Image Exit
        {
            get { return Resource.ResourcePro.exit_2x; }
        }

        public Image FeedbackDown
        {
            get { return Resource.ResourcePro.feedbackdown_2x; }
        }

        public Image FeedbackHover
        {
            get { return Resource.ResourcePro.feedbackhover_2x; }
        }

        public Image Feedback
        {
            get { return Resource.ResourcePro.feedback_2x; }
        }

        public Image FolderDown
        {
            get { return Resource.ResourcePro.folderdown_2x; }
        }

        public Image FolderDisabled
        {
            get { return Resource.ResourcePro.folderdisable_2x; }
        }

        public Image FolderHover
        {
            get { return Resource.ResourcePro.folderhover_2x; }
        }

        public Image Folder
        {
            get { return Resource.ResourcePro.folder_2x; }
        }

        public Image Frame
        {
            get { return Resource.ResourcePro.Frame_2x; }
        }

        public Image FtpDown
        {
            get { return Resource.ResourcePro.ftpdown_2x; }
        }

        /// <summary>
        /// Named with a New suffix but reads ftphover_2x, the plain hover resource.
        /// </summary>
        public Image FtpHoverNew
        {
            get { return Resource.ResourcePro.ftphover_2x; }
        }

        public Image Ftp
        {
            get { return Resource.ResourcePro.ftp_2x; }
        }

        public Image FullScreenDown
        {
            get { return Resource.ResourcePro.Full_screendown_2x; }
        }

        public Image FullScreenHover
        {
            get { return Resource.ResourcePro.Full_screenhover_2x; }
        }

        public Image FullScreen
        {
            get { return Resource.ResourcePro.Full_screen_2x; }
        }

        public Image FutureGenerationsDown
        {
            get { return Resource.ResourcePro.Future_generationsdown_2x; }
        }

        public Image FutureGenerationsHover
        {
            get { return Resource.ResourcePro.Future_generationshover_2x; }
        }

        public Image FutureGenerations
        {
            get { return Resource.ResourcePro.Future_generations_2x; }
        }

        public Image GoogleDriveDown
        {
            get { return Resource.ResourcePro.googleDrivedown_2x; }
        }

        public Image GoogleDriveHover
        {
            get { return Resource.ResourcePro.googleDrivehover_2x; }
        }

        public Image GoogleDrive
        {
            get { return Resource.ResourcePro.googleDrive_2x; }
        }

        public Image HelpDown
        {
            get { return Resource.ResourcePro.helpdown_2x; }
        }

        public Image HelpHover
        {
            get { return Resource.ResourcePro.helphover_2x; }
        }

        public Image Help
        {
            get { return Resource.ResourcePro.help_2x; }
        }

        public Image InDown
        {
            get { return Resource.ResourcePro.indown_2x; }
        }

        public Image InHover
        {
            get { return Resource.ResourcePro.inhover_2x; }
        }

        public Image In
        {
            get { return Resource.ResourcePro._in_2x; }
        }

        /// <summary>
        /// Virtual, so a derived table may replace the big logo; LogoSmall is not virtual.
        /// </summary>
        public virtual Image LogoBig
        {
            get { return Resource.ResourcePro.logobig_2x; }
        }

        public Image LogoSmall
        {
            get { return Resource.ResourcePro.logosmall_2x; }
        }

        /// <summary>
        /// MessageDown and MessageHover appear later in the class.
        /// </summary>
        public Image Message
        {
            get { return Resource.ResourcePro.message_2x; }
        }

        /// <summary>
        /// Pairs with Microphone above, which reads microphone_2x.
        /// </summary>
        public Image MicrophoneDown
        {
            get { return Resource.ResourcePro.microphonedown_2x; }
        }

        public Image MicrophoneHover
        {
            get { return Resource.ResourcePro.microphonehover_2x; }
        }

        /// <summary>
        /// MinimizeDown and MinimizeHover appear later in the class.
        /// </summary>
        public Image Minimize
        {
            get { return Resource.ResourcePro.minimize_2x; }
        }

        /// <summary>
        /// The MoreBlack down and hover images read moredown and morehover. MoreWhite has no state
        /// variants.
        /// </summary>
        public Image MoreBlackDown
        {
            get { return Resource.ResourcePro.moredown_2x; }
        }

        public Image MoreBlackHover
        {
            get { return Resource.ResourcePro.morehover_2x; }
        }

        public Image MoreBlack
        {
            get { return Resource.ResourcePro.moreblack_2x; }
        }

        public Image MoreWhite
        {
            get { return Resource.ResourcePro.morewhite_2x; }
        }

        public Image OpentTheRecordingKingDown
        {
            get { return Resource.ResourcePro.Open_the_recording_kingdown_2x; }
        }

        public Image OpentTheRecordingKingHover
        {
            get { return Resource.ResourcePro.Open_the_recording_kinghover_2x; }
        }

        public Image OpentTheRecordingKing
        {
            get { return Resource.ResourcePro.Open_the_recording_king_2x; }
        }

        /// <summary>
        /// Options has down and base images but no hover image in this table.
        /// </summary>
        public Image OptionsDown
        {
            get { return Resource.ResourcePro.optionsdown_2x; }
        }

        public Image Options
        {
            get { return Resource.ResourcePro.options_2x; }
        }

        /// <summary>
        /// PersonalDown and PersonalHover appear later in the class.
        /// </summary>
        public Image Personal
        {
            get { return Resource.ResourcePro.personal_2x; }
        }

        /// <summary>
        /// Completes the Preview set begun by the Preview property.
        /// </summary>
        public Image PreviewDown
        {
            get { return Resource.ResourcePro.previewdown_2x; }
        }

        public Image PreviewDisabled
        {
            get { return Resource.ResourcePro.previewdisable_2x; }
        }

        public Image PreviewHover
        {
            get { return Resource.ResourcePro.previewhover_2x; }
        }

        public Image Prompt
        {
            get { return Resource.ResourcePro.prompt_2x; }
        }

        /// <summary>
        /// QQSpace, QQ and Qzone are three separate triples with distinct resources.
        /// </summary>
        public Image QQSpaceDown
        {
            get { return Resource.ResourcePro.QQ_spacedown_2x; }
        }

        public Image QQSpaceHover
        {
            get { return Resource.ResourcePro.QQ_spacehover_2x; }
        }

        public Image QQSpace
        {
            get { return Resource.ResourcePro.QQ_space_2x; }
        }

        public Image QQDown
        {
            get { return Resource.ResourcePro.QQdown_2x; }
        }

        public Image QQHover
        {
            get { return Resource.ResourcePro.QQhover_2x; }
        }

        public Image QQ
        {
            get { return Resource.ResourcePro.QQ_2x; }
        }

        public Image QzoneDown
        {
            get { return Resource.ResourcePro.Qzonedown_2x; }
        }

        public Image QzoneHover
        {
            get { return Resource.ResourcePro.Qzonehover_2x; }
        }

        public Image Qzone
        {
            get { return Resource.ResourcePro.Qzone_2x; }
        }

        /// <summary>
        /// RecordedBroadcastDownNew, RecordedBroadcastHoverNew and RecordedBroadcastNew further
        /// down return these same three resources.
        /// </summary>
        public Image RecordedBroadcastDown
        {
            get { return Resource.ResourcePro.Recorded_broadcastdown_2x; }
        }

        public Image RecordedBroadcastHover
        {
            get { return Resource.ResourcePro.Recorded_broadcasthover_2x; }
        }

        public Image RecordedBroadcast
        {
            get { return Resource.ResourcePro.Recorded_broadcast_2x; }
        }

        /// <summary>
        /// Camera-on images; the close variants are the RecordingCameraClose New members further
        /// down.
        /// </summary>
        public Image RecordingCameraDown
        {
            get { return Resource.ResourcePro.Recording_cameradown_2x; }
        }

        public Image RecordingCameraHover
        {
            get { return Resource.ResourcePro.Recording_camerahover_2x; }
        }

        public Image RecordingCamera
        {
            get { return Resource.ResourcePro.Recording_camera_2x; }
        }

        /// <summary>
        /// The microphone-closed triple, separate from the RecordingMicrophone triple that follows.
        /// </summary>
        public Image RecordingMicrophoneCloseDown
        {
            get { return Resource.ResourcePro.Recording_microphone_closedown_2x; }
        }

        public Image RecordingMicrophoneCloseHover
        {
            get { return Resource.ResourcePro.Recording_microphone_closehover_2x; }
        }

        public Image RecordingMicrophoneClose
        {
            get { return Resource.ResourcePro.Recording_microphone_close_2x; }
        }

        public Image RecordingMicrophoneDown
        {
            get { return Resource.ResourcePro.Recording_microphonedown_2x; }
        }

        public Image RecordingMicrophoneHover
        {
            get { return Resource.ResourcePro.Recording_microphonehover_2x; }
        }

        public Image RecordingMicrophone
        {
            get { return Resource.ResourcePro.Recording_microphone_2x; }
        }

        /// <summary>
        /// Each recording-toolbar triple below reads its own resources.
        /// </summary>
        public Image RecordingTheGraffitiDown
        {
            get { return Resource.ResourcePro.Recording_the_graffitidown_2x; }
        }

        public Image RecordingTheGraffitiHover
        {
            get { return Resource.ResourcePro.Recording_the_graffitihover_2x; }
        }

        public Image RecordingTheGraffiti
        {
            get { return Resource.ResourcePro.Recording_the_graffiti_2x; }
        }

        public Image RecordingToNarrowDown
        {
            get { return Resource.ResourcePro.Recording_to_narrowdown_2x; }
        }

        public Image RecordingToNarrowHover
        {
            get { return Resource.ResourcePro.Recording_to_narrowhover_2x; }
        }

        public Image RecordingToNarrow
        {
            get { return Resource.ResourcePro.Recording_to_narrow_2x; }
        }

        /// <summary>
        /// The New suffixed members further down return these same three resources.
        /// </summary>
        public Image RecordingToSuspendDown
        {
            get { return Resource.ResourcePro.Recording_to_suspenddown_2x; }
        }

        public Image RecordingToSuspendHover
        {
            get { return Resource.ResourcePro.Recording_to_suspendhover_2x; }
        }

        public Image RecordingToSuspend
        {
            get { return Resource.ResourcePro.Recording_to_suspend_2x; }
        }

        /// <summary>
        /// RecordingVoiceClose further down is a separate triple of distinct resources.
        /// </summary>
        public Image RecordingVoiceDown
        {
            get { return Resource.ResourcePro.Recording_voicedown_2x; }
        }

        public Image RecordingVoiceHover
        {
            get { return Resource.ResourcePro.Recording_voicehover_2x; }
        }

        public Image RecordingVoice
        {
            get { return Resource.ResourcePro.Recording_voice_2x; }
        }

        /// <summary>
        /// recordingDown and recordingHover use camel case in their resource names, unlike the
        /// underscore style nearby.
        /// </summary>
        public Image RecordingDown
        {
            get { return Resource.ResourcePro.recordingDown_2x; }
        }

        public Image RecordingHover
        {
            get { return Resource.ResourcePro.recordingHover_2x; }
        }

        public Image Recording
        {
            get { return Resource.ResourcePro.recording_2x; }
        }

        /// <summary>
        /// A standard triple for rename.
        /// </summary>
        public Image RenameDown
        {
            get { return Resource.ResourcePro.renamedown_2x; }
        }

        public Image RenameHover
        {
            get { return Resource.ResourcePro.renamehover_2x; }
        }

        public Image Rename
        {
            get { return Resource.ResourcePro.rename_2x; }
        }

        /// <summary>
        /// Resource names follow the Schedule_a_task spelling; property names drop the underscores.
        /// </summary>
        public Image ScheduleaTaskDown
        {
            get { return Resource.ResourcePro.Schedule_a_taskdown_2x; }
        }

        public Image ScheduleaTaskHover
        {
            get { return Resource.ResourcePro.Schedule_a_taskhover_2x; }
        }

        public Image ScheduleaTask
        {
            get { return Resource.ResourcePro.Schedule_a_task_2x; }
        }

        public Image ScreenCaptureDown
        {
            get { return Resource.ResourcePro.Screen_capturedown_2x; }
        }

        public Image ScreenCaptureHover
        {
            get { return Resource.ResourcePro.Screen_capturehover_2x; }
        }

        public Image ScreenCapture
        {
            get { return Resource.ResourcePro.Screen_capture_2x; }
        }

        /// <summary>
        /// A standard triple; property names mirror the Set_up_the resources.
        /// </summary>
        public Image SetUpTheDown
        {
            get { return Resource.ResourcePro.Set_up_thedown_2x; }
        }

        public Image SetUpTheHover
        {
            get { return Resource.ResourcePro.Set_up_thehover_2x; }
        }

        public Image SetUpThe
        {
            get { return Resource.ResourcePro.Set_up_the_2x; }
        }

        /// <summary>
        /// Reads sharedwon_2x as spelled, and pairs with Share above.
        /// </summary>
        public Image ShareDown
        {
            get { return Resource.ResourcePro.sharedwon_2x; }
        }

        public Image ShareDisabled
        {
            get { return Resource.ResourcePro.sharedisable_2x; }
        }

        public Image ShareHover
        {
            get { return Resource.ResourcePro.sharehover_2x; }
        }

        /// <summary>
        /// ShoppingBlack has down and hover. ShoppingWhite is a lone image.
        /// </summary>
        public Image ShoppingBlackDown
        {
            get { return Resource.ResourcePro.shoppingblackdown_2x; }
        }

        public Image ShoppingBlackHover
        {
            get { return Resource.ResourcePro.shoppingblackhover_2x; }
        }

        public Image ShoppingBlack
        {
            get { return Resource.ResourcePro.shoppingblack_2x; }
        }

        public Image ShoppingWhite
        {
            get { return Resource.ResourcePro.shoppingwhite_2x; }
        }

        /// <summary>
        /// A standard triple for show more.
        /// </summary>
        public Image ShowMoreDown
        {
            get { return Resource.ResourcePro.ShowMoredown_2x; }
        }

        public Image ShowMoreHover
        {
            get { return Resource.ResourcePro.ShowMorehover_2x; }
        }

        public Image ShowMore
        {
            get { return Resource.ResourcePro.ShowMore_2x; }
        }

        /// <summary>
        /// RecCloud has a hover image but no pressed image.
        /// </summary>
        public Image RecCloudHover
        {
            get { return Resource.ResourcePro.upload_to_reccloud_hover_2x; }
        }

        public Image RecCloud
        {
            get { return Resource.ResourcePro.upload_to_reccloud_2x; }
        }

        /// <summary>
        /// A standard triple for the sound system control.
        /// </summary>
        public Image SoundSystemDown
        {
            get { return Resource.ResourcePro.Sound_systemdown_2x; }
        }

        public Image SoundSystemHover
        {
            get { return Resource.ResourcePro.Sound_systemhover_2x; }
        }

        public Image SoundSystem
        {
            get { return Resource.ResourcePro.Sound_system_2x; }
        }

        /// <summary>
        /// The property and resource are spelled TechnicalSupportdon and Technical_supportdon_2x;
        /// the interface expects the name exactly as written.
        /// </summary>
        public Image TechnicalSupportdon
        {
            get { return Resource.ResourcePro.Technical_supportdon_2x; }
        }

        public Image TechnicalSupportHover
        {
            get { return Resource.ResourcePro.Technical_supporthover_2x; }
        }

        public Image TechnicalSupport
        {
            get { return Resource.ResourcePro.Technical_support_2x; }
        }

        /// <summary>
        /// The New suffixed stop members further down return these same three resources.
        /// </summary>
        public Image ToStopRecordingDown
        {
            get { return Resource.ResourcePro.To_stop_recordingdown_2x; }
        }

        public Image ToStopRecordingHover
        {
            get { return Resource.ResourcePro.To_stop_recordinghover_2x; }
        }

        public Image ToStopRecording
        {
            get { return Resource.ResourcePro.To_stop_recording_2x; }
        }

        /// <summary>
        /// The trash set has four states, including disabled.
        /// </summary>
        public Image TrashDown
        {
            get { return Resource.ResourcePro.trashdown_2x; }
        }

        public Image TrashDisabled
        {
            get { return Resource.ResourcePro.trashdisable_2x; }
        }

        public Image TrashHover
        {
            get { return Resource.ResourcePro.trashhover_2x; }
        }

        public Image Trash
        {
            get { return Resource.ResourcePro.trash_2x; }
        }

        /// <summary>
        /// Each triple from here through the video services reads its own down, hover and base
        /// resources.
        /// </summary>
        public Image TutorialDown
        {
            get { return Resource.ResourcePro.tutorialdown_2x; }
        }

        public Image TutorialHover
        {
            get { return Resource.ResourcePro.tutorialhover_2x; }
        }

        public Image Tutorial
        {
            get { return Resource.ResourcePro.tutorial_2x; }
        }

        public Image VimeoDown
        {
            get { return Resource.ResourcePro.vimeodown_2x; }
        }

        public Image VimeoHover
        {
            get { return Resource.ResourcePro.vimeohover_2x; }
        }

        public Image Vimeo
        {
            get { return Resource.ResourcePro.vimeo_2x; }
        }

        public Image WeiboDown
        {
            get { return Resource.ResourcePro.weibodown_2x; }
        }

        public Image WeiboHover
        {
            get { return Resource.ResourcePro.weibohover_2x; }
        }

        public Image Weibo
        {
            get { return Resource.ResourcePro.weibo_2x; }
        }

        public Image YoukuDown
        {
            get { return Resource.ResourcePro.youkudown_2x; }
        }

        public Image YoukuHover
        {
            get { return Resource.ResourcePro.youkuhover_2x; }
        }

        public Image Youku
        {
            get { return Resource.ResourcePro.youku_2x; }
        }

        public Image YoutubeDown
        {
            get { return Resource.ResourcePro.youtubedown_2x; }
        }

        public Image YoutubeHover
        {
            get { return Resource.ResourcePro.youtubehover_2x; }
        }

        public Image Youtube
        {
            get { return Resource.ResourcePro.youtube_2x; }
        }

        /// <summary>
        /// Single images with no state variants.
        /// </summary>
        public Image ApowerMirror
        {
            get { return Resource.ResourcePro.ApowerMirror_2x; }
        }

        public Image VideoEditorWang
        {
            get { return Resource.ResourcePro.Video_editor_wang_2x; }
        }

        public Image VideoSwitchKing
        {
            get { return Resource.ResourcePro.Video_switch_king_2x; }
        }

        public Image Asset
        {
            get { return Resource.ResourcePro.asset_2x; }
        }

        /// <summary>
        /// Completes the Close set whose base image appears earlier.
        /// </summary>
        public Image CloseDown
        {
            get { return Resource.ResourcePro.closedown_2x; }
        }

        public Image CloseHover
        {
            get { return Resource.ResourcePro.closehover_2x; }
        }

        /// <summary>
        /// A standard triple for finding files.
        /// </summary>
        public Image FindFilesDown
        {
            get { return Resource.ResourcePro.Find_filesdown_2x; }
        }

        public Image FindFilesHover
        {
            get { return Resource.ResourcePro.Find_fileshover_2x; }
        }

        public Image FindFiles
        {
            get { return Resource.ResourcePro.Find_files_2x; }
        }

        /// <summary>
        /// Completes the Message set.
        /// </summary>
        public Image MessageDown
        {
            get { return Resource.ResourcePro.messagedown_2x; }
        }

        public Image MessageHover
        {
            get { return Resource.ResourcePro.messagehover_2x; }
        }

        /// <summary>
        /// Completes the Minimize set.
        /// </summary>
        public Image MinimizeDown
        {
            get { return Resource.ResourcePro.minimizedown_2x; }
        }

        public Image MinimizeHover
        {
            get { return Resource.ResourcePro.minimizehover_2x; }
        }

        /// <summary>
        /// Completes the Personal set.
        /// </summary>
        public Image PersonalDown
        {
            get { return Resource.ResourcePro.personaldown_2x; }
        }

        public Image PersonalHover
        {
            get { return Resource.ResourcePro.personalhover_2x; }
        }

        /// <summary>
        /// The dropdown-arrow triple reads drop_downArrow resources, distinct from the DropDown
        /// triple earlier.
        /// </summary>
        public Image DropdownArrowDownNew
        {
            get { return Resource.ResourcePro.drop_downArrowdown_2x; }
        }

        public Image DropdownArrowHoverNew
        {
            get { return Resource.ResourcePro.drop_downArrowhover_2x; }
        }

        public Image DropdownArrowNew
        {
            get { return Resource.ResourcePro.drop_downArrow_2x; }
        }

        /// <summary>
        /// Single images with no state variants.
        /// </summary>
        public Image NavigationHornNew
        {
            get { return Resource.ResourcePro.Navigation_horn_2x; }
        }

        public Image NavigationToDeleteNew
        {
            get { return Resource.ResourcePro.Navigation_to_delete_2x; }
        }

        /// <summary>
        /// Returns exactly the same resources as the RecordedBroadcast triple. Editing one getter
        /// does not change its twin.
        /// </summary>
        public Image RecordedBroadcastDownNew
        {
            get { return Resource.ResourcePro.Recorded_broadcastdown_2x; }
        }

        public Image RecordedBroadcastHoverNew
        {
            get { return Resource.ResourcePro.Recorded_broadcasthover_2x; }
        }

        public Image RecordedBroadcastNew
        {
            get { return Resource.ResourcePro.Recorded_broadcast_2x; }
        }

        /// <summary>
        /// Unlike the other New members, these three read distinct cameraclose resources.
        /// </summary>
        public Image RecordingCameraCloseDownNew
        {
            get { return Resource.ResourcePro.Recording_cameraclosedown_2x; }
        }

        public Image RecordingCameraCloseHoverNew
        {
            get { return Resource.ResourcePro.Recording_cameraclosehover_2x; }
        }

        public Image RecordingCameraCloseNew
        {
            get { return Resource.ResourcePro.Recording_cameraclose_2x; }
        }

        /// <summary>
        /// Twins of the RecordingToSuspend triple, reading the same resources.
        /// </summary>
        public Image RecordingToSuspendDownNew
        {
            get { return Resource.ResourcePro.Recording_to_suspenddown_2x; }
        }

        public Image RecordingToSuspendHoverNew
        {
            get { return Resource.ResourcePro.Recording_to_suspendhover_2x; }
        }

        public Image RecordingToSuspendNew
        {
            get { return Resource.ResourcePro.Recording_to_suspend_2x; }
        }

        /// <summary>
        /// The voice-closed triple reads recording_VoiceClose resources, separate from
        /// RecordingVoice.
        /// </summary>
        public Image RecordingVoiceCloseDown
        {
            get { return Resource.ResourcePro.recording_VoiceCloseDown_2x; }
        }

        public Image RecordingVoiceCloseHover
        {
            get { return Resource.ResourcePro.recording_VoiceCloseHover_2x; }
        }

        public Image RecordingVoiceClose
        {
            get { return Resource.ResourcePro.recording_VoiceClose_2x; }
        }

        /// <summary>
        /// Twins of the ToStopRecording triple, reading the same resources.
        /// </summary>
        public Image ToStopRecordingDownNew
        {
            get { return Resource.ResourcePro.To_stop_recordingdown_2x; }
        }

        public Image ToStopRecordingHoverNew
        {
            get { return Resource.ResourcePro.To_stop_recordinghover_2x; }
        }

        public Image ToStopRecordingNew
        {
            get { return Resource.ResourcePro.To_stop_recording_2x; }
        }

        /// <summary>
        /// Virtual, so a derived table can supply a different watermark image.
        /// </summary>
        public virtual Image WatermarkNew
        {
            get { return Resource.ResourcePro.watermark_2x; }
        }

        /// <summary>
        /// Buy has hover and down images but no base image in this table.
        /// </summary>
        public Image BuyHover
        {
            get { return Resource.ResourcePro.buyhover_2x; }
        }

        public Image BuyDown
        {
            get { return Resource.ResourcePro.buydown_2x; }
        }

        /// <summary>
        /// A standard triple with lowercase down and hover in the property names.
        /// </summary>
        public Image Networkdown
        {
            get { return Resource.ResourcePro.networkdown_2x; }
        }

        public Image Networkhover
        {
            get { return Resource.ResourcePro.networkhover_2x; }
        }

        public Image Network
        {
            get { return Resource.ResourcePro.network_2x; }
        }

        /// <summary>
        /// A standard triple reading the not_Have resources.
        /// </summary>
        public Image NotHaveDown
        {
            get { return Resource.ResourcePro.not_HaveDown_2x; }
        }

        public Image NotHaveHover
        {
            get { return Resource.ResourcePro.not_HaveHover_2x; }
        }

        public Image NotHave
        {
            get { return Resource.ResourcePro.not_Have_2x; }
        }

        /// <summary>
        /// Reads recording_Suspend resources, distinct from the Recording_to_suspend set used by
        /// RecordingToSuspend.
        /// </summary>
        public Image RecordingSuspendDown
        {
            get { return Resource.ResourcePro.recording_SuspendDown_2x; }
        }

        public Image RecordingSuspendHover
        {
            get { return Resource.ResourcePro.recording_SuspendHover_2x; }
        }

        public Image RecordingSuspend
        {
            get { return Resource.ResourcePro.recording_Suspend_2x; }
        }

        /// <summary>
        /// Reads stop_Recording resources, distinct from the To_stop_recording set used by
        /// ToStopRecording.
        /// </summary>
        public Image StopRecordingDown
        {
            get { return Resource.ResourcePro.stop_RecordingDown_2x; }
        }

        public Image StopRecordingHover
        {
            get { return Resource.ResourcePro.stop_RecordingHover_2x; }
        }

        public Image StopRecording
        {
            get { return Resource.ResourcePro.stop_Recording_2x; }
        }

        /// <summary>
        /// Property casing differs across this set: ArrowADown but ArrowaHover and Arrowa. Callers
        /// must match each name exactly.
        /// </summary>
        public Image ArrowADown
        {
            get { return Resource.ResourcePro.arrowA_Down_2x; }
        }

        public Image ArrowaHover
        {
            get { return Resource.ResourcePro.arrowa_Hover_2x; }
        }

        public Image Arrowa
        {
            get { return Resource.ResourcePro.arrowa_2x; }
        }

        /// <summary>
        /// Size and drawing-tool triples follow, each reading its own Down, Hover and base
        /// resources.
        /// </summary>
        public Image BigDown
        {
            get { return Resource.ResourcePro.big_Down_2x; }
        }

        public Image BigHover
        {
            get { return Resource.ResourcePro.big_Hover_2x; }
        }

        public Image Big
        {
            get { return Resource.ResourcePro.big_2x; }
        }

        public Image BrushDown
        {
            get { return Resource.ResourcePro.brush_Down_2x; }
        }

        public Image BrushHover
        {
            get { return Resource.ResourcePro.brush_Hover_2x; }
        }

        public Image Brush
        {
            get { return Resource.ResourcePro.brush_2x; }
        }

        /// <summary>
        /// A single image with no state variants.
        /// </summary>
        public Image Cartoon
        {
            get { return Resource.ResourcePro.cartoon_2x; }
        }

        public Image CentreDown
        {
            get { return Resource.ResourcePro.centre_Down_2x; }
        }

        public Image CentreHover
        {
            get { return Resource.ResourcePro.centre_Hover_2x; }
        }

        public Image Centre
        {
            get { return Resource.ResourcePro.centre_2x; }
        }

        /// <summary>
        /// A standard triple for the ellipse tool, separate from the EditEllipse pair earlier.
        /// </summary>
        public Image EllipseDown
        {
            get { return Resource.ResourcePro.ellipse_Down_2x; }
        }

        public Image EllipseHover
        {
            get { return Resource.ResourcePro.ellipse_Hover_2x; }
        }

        public Image Ellipse
        {
            get { return Resource.ResourcePro.ellipse_2x; }
        }

        /// <summary>
        /// The eraser triple, separate from the EditErase pair earlier.
        /// </summary>
        public Image EraserDown
        {
            get { return Resource.ResourcePro.eraser_Down_2x; }
        }

        public Image EraserHover
        {
            get { return Resource.ResourcePro.eraser_Hover_2x; }
        }

        public Image Eraser
        {
            get { return Resource.ResourcePro.eraser_2x; }
        }

        public Image LetterDown
        {
            get { return Resource.ResourcePro.letter_Down_2x; }
        }

        public Image LetterHover
        {
            get { return Resource.ResourcePro.letter_Hover_2x; }
        }

        public Image Letter
        {
            get { return Resource.ResourcePro.letter_2x; }
        }

        public Image RectangularDown
        {
            get { return Resource.ResourcePro.rectangular_Down_2x; }
        }

        public Image RectangularHover
        {
            get { return Resource.ResourcePro.rectangular_Hover_2x; }
        }

        public Image Rectangular
        {
            get { return Resource.ResourcePro.rectangular_2x; }
        }

        /// <summary>
        /// A standard triple for return.
        /// </summary>
        public Image ReturnDown
        {
            get { return Resource.ResourcePro.return_Down_2x; }
        }

        public Image ReturnHover
        {
            get { return Resource.ResourcePro.return_Hover_2x; }
        }

        public Image Return
        {
            get { return Resource.ResourcePro.return_2x; }
        }

        public Image SmallDown
        {
            get { return Resource.ResourcePro.small_Down_2x; }
        }

        public Image SmallHover
        {
            get { return Resource.ResourcePro.small_Hover_2x; }
        }

        public Image Small
        {
            get { return Resource.ResourcePro.small_2x; }
        }

        /// <summary>
        /// The straight-line triple, separate from the EditLine pair earlier.
        /// </summary>
        public Image StraightLineDown
        {
            get { return Resource.ResourcePro.straight_Line_Down_2x; }
        }

        public Image StraightLineHover
        {
            get { return Resource.ResourcePro.straight_Line_Hover_2x; }
        }

        public Image StraightLine
        {
            get { return Resource.ResourcePro.straight_Line_2x; }
        }

        /// <summary>
        /// A standard triple for watercolors.
        /// </summary>
        public Image WatercolorsDown
        {
            get { return Resource.ResourcePro.watercolors_Down_2x; }
        }

        public Image WatercolorsHover
        {
            get { return Resource.ResourcePro.watercolors_Hover_2x; }
        }

        public Image Watercolors
        {
            get { return Resource.ResourcePro.watercolors_2x; }
        }

        /// <summary>
        /// Single images for cloud storage and a completed upload.
        /// </summary>
        public Image CloudStorage
        {
            get { return Resource.ResourcePro.cloudStorage_2x; }
        }

        public Image UploadOK
        {
            get { return Resource.ResourcePro.uploadOK_2x; }
        }

        /// <summary>
        /// Ordered base, down, hover here, unlike the down-first order used above.
        /// </summary>
        public Image ViewCode
        {
            get { return Resource.ResourcePro.viewCode_2x; }
        }

        public Image ViewCodeDown
        {
            get { return Resource.ResourcePro.viewCode_down_2x; }
        }

        public Image ViewCodeHover
        {
            get { return Resource.ResourcePro.viewCode_hover_2x; }
        }

        /// <summary>
        /// Upload has normal and hover images only.
        /// </summary>
        public Image UploadNormal
        {
            get { return Resource.ResourcePro.uploadNormal_2x; }
        }

        public Image UploadHover
        {
            get { return Resource.ResourcePro.uploadHover_2x; }
        }

        /// <summary>
        /// Reads cloudNormal_2x. Its hover partner ManageHover sits in the next region.
        /// </summary>
        public Image ManageNormal
        {
            get { return Resource.ResourcePro.cloudNormal_2x; }
        }

        #endregion
        #region Theme Icons

        /// <summary>
        /// Returns an Image even though it sits under the icons region, and it reads cloudHover_2x.
        /// </summary>
        public Image ManageHover
        {
            get { return Resource.ResourcePro.cloudHover_2x; }
        }
        /// <summary>
        /// Returns an Icon rather than an Image. It is virtual, so a derived table can change the
        /// application icon.
        /// </summary>
        public virtual Icon AppIcon
        {
            get { return Resource.ResourcePro.screen_recorder_pro; }
        }

        /// <summary>
        /// The recording and paused icons are virtual Icons as well, so the state icons can be
        /// replaced together.
        /// </summary>
        public virtual Icon RecordingIcon
        {
            get { return Resource.ResourcePro.pro_recording; }
        }

        public virtual Icon PausedIcon
        {
            get { return Resource.ResourcePro.pro_paused; }
        }

        #endregion
        #region Other Product Icons

        /// <summary>
        /// Images of other products; each reads its own ResourcePro resource and none is virtual.
        /// </summary>
        public Image IPhoneScreenRecorder
        {
            get { return Resource.ResourcePro.iPhoneScreenRecorder_2x; }
        }

        public Image PDFConverterIcon
        {
            get { return Resource.ResourcePro.PDFConverterIcon_2x; }
        }

        public Image VideoKeeper
        {
            get { return Resource.ResourcePro.VideoKeeper_2x; }
        }

        public Image VideoMaster
        {
            get { return Resource.ResourcePro.VideoMaster_2x; }
        }
    }

    #endregion
}
