/*
 * Declares one read-only catalogue of the theme colors, images and icons that the recorder's
 * windows, menus, file list, editor tools, dialogs and status areas draw with. Every member is a
 * get-only property, so a caller can read an asset but can't replace it through this contract.
 * Colors are System.Drawing.Color values, nearly all pictures are Image, and three members are
 * Icon. Many pictures come as sets of a plain, a hover and a down image, and several colors come
 * as gradient start and end pairs or as even and odd row pairs. The caller picks the right member
 * from each set; the interface holds no state and no logic of its own.
 */
using System.Drawing;

namespace Zenvitor.ScreenRecorder
{
    /// <summary>
    /// With no access modifier the interface is internal, so only this assembly can implement or
    /// use it. Each implementer has to supply every member below, so adding a property here breaks
    /// every implementing class until it adds one too.
    /// </summary>
    interface IResourceTable
    {
        #region Colors
        /// <summary>
        /// Color is an immutable struct, so each read gives the caller its own value and nothing a
        /// caller does to it can change the theme.
        /// </summary>
        Color MainWinTitleColor { get; }
        Color MainWinHeaderTopColor { get; }
        /// <summary>
        /// A flat back color sits beside the gradient pair below, so a header can be filled either
        /// way; which one is used is decided by the drawing code, not here.
        /// </summary>
        Color MainWinHeaderBackColor { get; }
        /// <summary>
        /// This and the next property are the two ends of one gradient. A LinearGradientBrush takes
        /// both, and if they are equal it paints a flat fill.
        /// </summary>
        Color MainWinHeaderBackGradientColorStart { get; }
        Color MainWinHeaderBackGradientColorEnd { get; }
        Color MainWinHeaderForeColor { get; }
        /// <summary>
        /// The popup window set mirrors the main window header colors but has no gradient pair, and
        /// it adds separate body and bottom back colors.
        /// </summary>
        Color PopupWinHeaderTopColor { get; }
        Color PopupWinHeaderBackColor { get; }
        Color PopupWinHeaderForeColor { get; }
        Color PopupWinBackColor { get; }
        Color PopupWinBottomBackColor { get; }
        /// <summary>
        /// A second start and end pair, for the main menu background, used the same way as the
        /// header gradient.
        /// </summary>
        Color MainMenuBackGradientColorStart { get; }
        Color MainMenuBackGradientColorEnd { get; }
        /// <summary>
        /// Back and fore colors come in three states, normal, hover and down; the drawing code
        /// picks one pair from the pointer state, for example the down pair while a button is
        /// pressed.
        /// </summary>
        Color MainMenuNormalBackColor { get; }
        Color MainMenuHoverBackColor { get; }
        Color MainMenuDownBackColor { get; }
        Color MainMenuNormalForeColor { get; }
        Color MainMenuHoverForeColor { get; }
        Color MainMenuDownForeColor { get; }
        Color MainMenuArrowColor { get; }
        Color MainTopSeperatorColor { get; }
        Color MainBottomSeperatorColor { get; }
        Color VideoRecordBackColor { get; }
        Color VideoRecordSeperatorColor { get; }
        Color EditCfgSeperatorColor { get; }
        Color EditCfgBackColor { get; }
        /// <summary>
        /// A checked back color separate from the plain one lets a toggled config item stand out;
        /// the operation colors below repeat the same three-part scheme.
        /// </summary>
        Color EditCfgCheckedBackColor { get; }
        Color EditOperSeperatorColor { get; }
        Color EditOperBackColor { get; }
        Color EditOperCheckedBackColor { get; }
        Color EditBackColor { get; }
        Color EditBorderColor { get; }
        /// <summary>
        /// Top and bottom borders are separate members, so the header's two edge lines can differ
        /// in color.
        /// </summary>
        Color FileListHeaderForeColor { get; }
        Color FileListHeaderBackColor { get; }
        Color FileListHeaderTopBorderColor { get; }
        Color FileListHeaderBottomBorderColor { get; }
        Color FileListHeaderSeperatorColor { get; }
        /// <summary>
        /// Row colors are chosen by row parity: with rows counted from 0, row 4 takes the even back
        /// and fore pair and row 5 the odd pair.
        /// </summary>
        Color FileListEvenRowBackColor { get; }
        Color FileListEvenRowForeColor { get; }
        Color FileListOddRowBackColor { get; }
        Color FileListOddRowForeColor { get; }
        /// <summary>
        /// Three selection pairs cover a selected row, a cell being edited, and a selection while
        /// editing; each is a back and fore pair that must be read together to keep text readable.
        /// </summary>
        Color FileListNormalSelectedBackColor { get; }
        Color FileListNormalSelectedForeColor { get; }
        Color FileListEditingCellBackColor { get; }
        Color FileListEditingCellForeColor { get; }
        Color FileListEditingSelectedBackColor { get; }
        Color FileListEditingSelectedForeColor { get; }
        /// <summary>
        /// Menu items have a disabled fore color but no disabled back color, so a disabled item has
        /// no background of its own among these members.
        /// </summary>
        Color MenuItemNormalForeColor { get; }
        Color MenuItemHoverForeColor { get; }
        Color MenuItemDisabledForeColor { get; }
        Color MenuItemHoverBackColor { get; }
        Color MenuItemImageBackColor { get; }
        Color MenuItemImageBorderColor { get; }
        Color PopupMenuBorderColor { get; }
        Color PopupMenuBackColor { get; }
        Color PopupMenuSeperatorColor { get; }
        Color StatusbarNormalForeColor { get; }
        Color StatusbarHighlightForeColor { get; }
        /// <summary>
        /// Two colors, a dark one and a light one, are given for the status bar separator.
        /// </summary>
        Color StatusbarSeperatorDarkColor { get; }
        Color StatusbarSeperatorLightColor { get; }
        /// <summary>
        /// The progress text color is its own member apart from the fore color.
        /// </summary>
        Color ProgressBackColor { get; }
        Color ProgressForeColor { get; }
        Color ProgressTextColor { get; }
        Color RegionSelectionBorderBaseColor { get; }
        Color RegisterBenifitTitleColor { get; }
        #endregion

        // Images

        #region  Graphics



        Image HeaderIcon { get; }
        /// <summary>
        /// Maximize and restore each have their own three-state set; the drawing code chooses the
        /// set and the state image.
        /// </summary>
        Image HeaderMaxBtnNormal { get; }
        Image HeaderMaxBtnHover { get; }
        Image HeaderMaxBtnDown { get; }
        Image HeaderRestoreBtnNormal { get; }
        Image HeaderRestoreBtnHover { get; }
        Image HeaderRestoreBtnDown { get; }
        Image HeaderMessageAlert { get; }
        Image HeaderAccountAlert { get; }

        Image Checked { get; }

        Image MainMenuRecordNormal { get; }
        Image MainMenuRecordHover { get; }
        Image MainMenuRecordDown { get; }

        /// <summary>
        /// Horizontal and vertical trackbars each have a background and a separate thumb image, so
        /// the thumb can be drawn over the background at any position.
        /// </summary>
        Image HVolumeTrackbarBackground { get; }
        Image HVolumeTrackbarThumb { get; }
        Image VVolumeTrackbarBackground { get; }
        Image VVolumeTrackbarThumb { get; }

        /// <summary>
        /// Stop comes as two separate images, Stop16 and Stop24; callers choose one by name, as
        /// there is no size parameter.
        /// </summary>
        Image Start24 { get; }
        Image Stop16 { get; }
        Image Stop24 { get; }
        Image Pause24 { get; }

        /// <summary>
        /// The editor tool images come in pairs of normal and hover only, unlike the three-state
        /// sets elsewhere; there is no pressed image for these tools.
        /// </summary>
        Image EditArrowNormal { get; }
        Image EditArrowHover { get; }

        Image EditCurvedArrowNormal { get; }
        Image EditCurvedArrowHover { get; }

        Image EditBrushNormal { get; }
        Image EditBrushHover { get; }

        Image EditEllipseNormal { get; }
        Image EditEllipseHover { get; }

        Image EditHighlighterNormal { get; }
        Image EditHighlighterHover { get; }

        Image EditLineNormal { get; }
        Image EditLineHover { get; }

        Image EditRectNormal { get; }
        Image EditRectHover { get; }

        Image EditTextNormal { get; }
        Image EditTextHover { get; }

        Image EditBlurNormal { get; }
        Image EditBlurHover { get; }

        Image EditEraseNormal { get; }
        Image EditEraseHover { get; }

        Image EditUndoNormal { get; }
        Image EditUndoHover { get; }

        /// <summary>
        /// Three size options, each with a normal and a hover image, chosen by name as a set.
        /// </summary>
        Image EditSmallNormal { get; }
        Image EditSmallHover { get; }

        Image EditMiddleNormal { get; }
        Image EditMiddleHover { get; }

        Image EditLargeNormal { get; }
        Image EditLargeHover { get; }

        Image EditFontLabel { get; }

        /// <summary>
        /// Two blur styles, each a single image with no hover state.
        /// </summary>
        Image EditSmoothBlur { get; }
        Image EditPixelate { get; }

        Image EditOperTriangle { get; }

        Image EditConfigTrigangle { get; }

        Image EditSaveNormal { get; }
        Image EditSaveHover { get; }

        Image EditCancelNormal { get; }
        Image EditCancelHover { get; }

        Image EditOKNormal { get; }
        Image EditOKHover { get; }

        Image EditScreenshot { get; }
        Image EditChooseFullScreen { get; }
        Image EditChooseRegion { get; }

        Image EditSendEmail { get; }
        Image EditPrint { get; }
        Image EditCopy { get; }



        /// <summary>
        /// Four frames, one per count from 3 down to 0. There is no indexed accessor, so code
        /// stepping a counter from 3 to 0 has to map each value to the matching property itself.
        /// </summary>
        Image RecourdCountdown3 { get; }
        Image RecourdCountdown2 { get; }
        Image RecourdCountdown1 { get; }
        Image RecourdCountdown0 { get; }


        Image ConnectWebcam { get; }

        Image DownArrow { get; }

        /// <summary>
        /// One picture per message kind: warning, question, information and error.
        /// </summary>
        Image MessageBoxWarn { get; }
        Image MessageBoxQuestion { get; }
        Image MessageBoxInfo { get; }
        Image MessageBoxError { get; }

        Image TrialReminderIcon { get; }
        Image RegisterIcon { get; }
        Image RegisterAward { get; }
        Image LargeLogo { get; }
        Image CommonTipImage { get; }
        /// <summary>
        /// Three status pictures, for a finished, a failed and a pending state.
        /// </summary>
        Image StatusOK { get; }
        Image StatusError { get; }
        Image StatusWaiting { get; }
        Image SizingGrip { get; }
        Image Tick { get; }
        Image Cross { get; }
        Image CrossBackground { get; }
        /// <summary>
        /// These cursor pictures are typed as Image, not as a Windows Forms Cursor, so a caller has
        /// to convert one before setting it as a control's cursor.
        /// </summary>
        Image CursorHighlighter { get; }
        Image CursorLarge { get; }
        Image CursorMiddle { get; }
        Image CursorPen { get; }
        Image CursorSmall { get; }
        Image CursorSzj { get; }
        Image CursorText { get; }
        Image ZoomerCrossDown { get; }
        Image ZoomerCrossUp { get; }


        /// <summary>
        /// A cancel picture for a status cell, with a normal and a hover state.
        /// </summary>
        Image StatusCellCancelNormal { get; }
        Image StatusCellCancelHover { get; }


        Image ErrorWarning { get; }
        Image TaskStop { get; }
        Image TaskDelete { get; }

        Image ImageUpload { get; }
        Image ImageShareNormal { get; }
        Image ImageShareHover { get; }

        /// <summary>
        /// Four service logos, separate from the Share set further down; a logo that appears in
        /// both sets is two unrelated members, so changing one leaves the other as it was.
        /// </summary>
        Image FaceBook { get; }
        Image Twitter { get; }
        Image GooglePlus { get; }
        Image Pinterest { get; }

        Image ScreenshotDrawTriangle { get; }
        Image ScreenshotOperTriangle { get; }

        Image CameraOptionsNormal { get; }
        Image CameraOptionsHover { get; }

        Image Invalid { get; }


        /// <summary>
        /// Two folder buttons, each with the full three-state set.
        /// </summary>
        Image BtnBrowserFolderNormal { get; }
        Image BtnBrowserFolderHover { get; }
        Image BtnBrowserFolderDown { get; }

        Image BtnOpenFolderNormal { get; }
        Image BtnOpenFolderHover { get; }
        Image BtnOpenFolderDown { get; }

        Image ShareBebo { get; }
        Image ShareDigg { get; }
        Image ShareDouban { get; }
        Image ShareFacebook { get; }
        Image ShareGoogle { get; }
        Image ShareLinkedin { get; }
        Image ShareMyspace { get; }
        Image SharePinterest { get; }
        Image ShareTwitter { get; }

        /// <summary>
        /// From here, sets mostly follow a plain name with Hover and Down forms, such as Exit,
        /// ExitHover and ExitDown. Not every set is complete: Options has only a plain and a down
        /// image, and RecCloud only a plain and a hover image. Code that builds member names from a
        /// base name can't rely on every state being present.
        /// </summary>
        Image Microphone { get; }
        Image Preview { get; }
        Image Share { get; }
        Image AboutDown { get; }
        Image Abouthover { get; }
        Image About { get; }
        Image AiqiyiDown { get; }
        Image AiqiyiHover { get; }
        Image Aiqiyi { get; }
        Image AroundTheMouseDown { get; }
        Image AroundTheMouseHover { get; }
        Image AroundTheMouse { get; }
        Image AudioInputDown { get; }
        Image AudioInputHover { get; }
        Image AudioInput { get; }
        Image AudioDown { get; }
        Image AudioHover { get; }
        Image Audio { get; }
        Image CameraDown { get; }
        Image CameraHover { get; }
        Image Camera { get; }
        Image CheckTheOrnament { get; }
        Image CheckTheUpdateDown { get; }
        Image CheckTheUpdateHover { get; }
        Image CheckTheUpdate { get; }
        Image Close { get; }
        Image CommunityDown { get; }
        Image CommunityHover { get; }
        Image Community { get; }
        Image CustomAreaDown { get; }
        Image CustomAreaHover { get; }
        Image CustomArea { get; }
        Image DotDot { get; }
        Image DoubanDown { get; }
        Image DoubanHover { get; }
        Image Douban { get; }
        Image DropDownDown { get; }
        Image DropDownHover { get; }
        Image DropDown { get; }
        Image DropboxBlack { get; }
        Image DropboxDown { get; }
        Image DropboxHover { get; }
        Image EditorDown { get; }
        /// <summary>
        /// Editor, Folder, Preview, Share and Trash also have a disabled image, the only sets here
        /// with a fourth state.
        /// </summary>
        Image EditorDisabled { get; }
        Image EditorHover { get; }
        Image Editor { get; }
        Image ExitDown { get; }
        Image ExitHover { get; }
        Image Exit { get; }
        Image FeedbackDown { get; }
        Image FeedbackHover { get; }
        Image Feedback { get; }
        Image FolderDown { get; }
        Image FolderDisabled { get; }
        Image FolderHover { get; }
        Image Folder { get; }
        Image Frame { get; }
        Image FtpDown { get; }
        Image FtpHoverNew { get; }
        Image Ftp { get; }
        Image FullScreenDown { get; }
        Image FullScreenHover { get; }
        Image FullScreen { get; }
        Image FutureGenerationsDown { get; }
        Image FutureGenerationsHover { get; }
        Image FutureGenerations { get; }
        Image GoogleDriveDown { get; }
        Image GoogleDriveHover { get; }
        Image GoogleDrive { get; }
        Image HelpDown { get; }
        Image HelpHover { get; }
        Image Help { get; }
        Image InDown { get; }
        Image InHover { get; }
        Image In { get; }
        Image LogoBig { get; }
        Image LogoSmall { get; }
        Image Message { get; }
        Image MicrophoneDown { get; }
        Image MicrophoneHover { get; }
        Image Minimize { get; }
        /// <summary>
        /// MoreBlack has all three states, but MoreWhite and ShoppingWhite have only a plain image.
        /// </summary>
        Image MoreBlackDown { get; }
        Image MoreBlackHover { get; }
        Image MoreBlack { get; }
        Image MoreWhite { get; }
        Image OpentTheRecordingKingDown { get; }
        Image OpentTheRecordingKingHover { get; }
        Image OpentTheRecordingKing { get; }
        Image OptionsDown { get; }
        Image Options { get; }
        Image Personal { get; }
        Image PreviewDown { get; }
        Image PreviewDisabled { get; }
        Image PreviewHover { get; }
        Image Prompt { get; }
        Image QQSpaceDown { get; }
        Image QQSpaceHover { get; }
        Image QQSpace { get; }
        Image QQDown { get; }
        Image QQHover { get; }
        Image QQ { get; }
        Image QzoneDown { get; }
        Image QzoneHover { get; }
        Image Qzone { get; }
        Image RecordedBroadcastDown { get; }
        Image RecordedBroadcastHover { get; }
        Image RecordedBroadcast { get; }
        Image RecordingCameraDown { get; }
        Image RecordingCameraHover { get; }
        Image RecordingCamera { get; }
        Image RecordingMicrophoneCloseDown { get; }
        Image RecordingMicrophoneCloseHover { get; }
        Image RecordingMicrophoneClose { get; }
        Image RecordingMicrophoneDown { get; }
        Image RecordingMicrophoneHover { get; }
        Image RecordingMicrophone { get; }
        Image RecordingTheGraffitiDown { get; }
        Image RecordingTheGraffitiHover { get; }
        Image RecordingTheGraffiti { get; }
        Image RecordingToNarrowDown { get; }
        Image RecordingToNarrowHover { get; }
        Image RecordingToNarrow { get; }
        Image RecordingToSuspendDown { get; }
        Image RecordingToSuspendHover { get; }
        Image RecordingToSuspend { get; }
        Image RecordingVoiceDown { get; }
        Image RecordingVoiceHover { get; }
        Image RecordingVoice { get; }
        Image RecordingDown { get; }
        Image RecordingHover { get; }
        Image Recording { get; }
        Image RenameDown { get; }
        Image RenameHover { get; }
        Image Rename { get; }
        Image ScheduleaTaskDown { get; }
        Image ScheduleaTaskHover { get; }
        Image ScheduleaTask { get; }
        Image ScreenCaptureDown { get; }
        Image ScreenCaptureHover { get; }
        Image ScreenCapture { get; }
        Image SetUpTheDown { get; }
        Image SetUpTheHover { get; }
        Image SetUpThe { get; }
        Image ShareDown { get; }
        Image ShareDisabled { get; }
        Image ShareHover { get; }
        Image ShoppingBlackDown { get; }
        Image ShoppingBlackHover { get; }
        Image ShoppingBlack { get; }
        Image ShoppingWhite { get; }
        Image ShowMoreDown { get; }
        Image ShowMoreHover { get; }
        Image ShowMore { get; }
        Image RecCloudHover { get; }
        Image RecCloud { get; }
        Image SoundSystemDown { get; }
        Image SoundSystemHover { get; }
        Image SoundSystem { get; }
        Image TechnicalSupportdon { get; }
        Image TechnicalSupportHover { get; }
        Image TechnicalSupport { get; }
        Image ToStopRecordingDown { get; }
        Image ToStopRecordingHover { get; }
        Image ToStopRecording { get; }
        Image TrashDown { get; }
        Image TrashDisabled { get; }
        Image TrashHover { get; }
        Image Trash { get; }
        Image TutorialDown { get; }
        Image TutorialHover { get; }
        Image Tutorial { get; }
        Image VimeoDown { get; }
        Image VimeoHover { get; }
        Image Vimeo { get; }
        Image WeiboDown { get; }
        Image WeiboHover { get; }
        Image Weibo { get; }
        Image YoukuDown { get; }
        Image YoukuHover { get; }
        Image Youku { get; }
        Image YoutubeDown { get; }
        Image YoutubeHover { get; }
        Image Youtube { get; }
        Image ApowerMirror { get; }
        Image VideoEditorWang { get; }
        Image VideoSwitchKing { get; }
        Image Asset { get; }
        Image CloseDown { get; }
        Image CloseHover { get; }
        Image FindFilesDown { get; }
        Image FindFilesHover { get; }
        Image FindFiles { get; }
        Image MessageDown { get; }
        Image MessageHover { get; }
        Image MinimizeDown { get; }
        Image MinimizeHover { get; }
        Image PersonalDown { get; }
        Image PersonalHover { get; }
        /// <summary>
        /// The sets ending in New sit beside same-named sets without the suffix, such as
        /// RecordedBroadcastNew and RecordedBroadcast. They are distinct members, so moving a
        /// control to them means changing each of its references.
        /// </summary>
        Image DropdownArrowDownNew { get; }
        Image DropdownArrowHoverNew { get; }
        Image DropdownArrowNew { get; }
        Image NavigationHornNew { get; }
        Image NavigationToDeleteNew { get; }
        Image RecordedBroadcastDownNew { get; }
        Image RecordedBroadcastHoverNew { get; }
        Image RecordedBroadcastNew { get; }
        Image RecordingCameraCloseDownNew { get; }
        Image RecordingCameraCloseHoverNew { get; }
        Image RecordingCameraCloseNew { get; }
        Image RecordingToSuspendDownNew { get; }
        Image RecordingToSuspendHoverNew { get; }
        Image RecordingToSuspendNew { get; }
        Image RecordingVoiceCloseDown { get; }
        Image RecordingVoiceCloseHover { get; }
        Image RecordingVoiceClose { get; }
        Image ToStopRecordingDownNew { get; }
        Image ToStopRecordingHoverNew { get; }
        Image ToStopRecordingNew { get; }
        Image WatermarkNew { get; }
        Image BuyHover { get; }
        Image BuyDown { get; }
        Image Networkdown { get; }
        Image Networkhover { get; }
        Image Network { get; }
        Image NotHaveDown { get; }
        Image NotHaveHover { get; }
        Image NotHave { get; }
        Image RecordingSuspendDown { get; }
        Image RecordingSuspendHover { get; }
        Image RecordingSuspend { get; }
        Image StopRecordingDown { get; }
        Image StopRecordingHover { get; }
        Image StopRecording { get; }
        /// <summary>
        /// C# member names are case-sensitive, so ArrowADown, ArrowaHover and Arrowa must be
        /// referenced exactly as declared.
        /// </summary>
        Image ArrowADown { get; }
        Image ArrowaHover { get; }
        Image Arrowa { get; }
        Image BigDown { get; }
        Image BigHover { get; }
        Image Big { get; }
        Image BrushDown { get; }
        Image BrushHover { get; }
        Image Brush { get; }
        Image Cartoon { get; }
        Image CentreDown { get; }
        Image CentreHover { get; }
        Image Centre { get; }
        Image EllipseDown { get; }
        Image EllipseHover { get; }
        Image Ellipse { get; }
        Image EraserDown { get; }
        Image EraserHover { get; }
        Image Eraser { get; }
        Image LetterDown { get; }
        Image LetterHover { get; }
        Image Letter { get; }
        Image RectangularDown { get; }
        Image RectangularHover { get; }
        Image Rectangular { get; }
        Image ReturnDown { get; }
        Image ReturnHover { get; }
        Image Return { get; }
        Image SmallDown { get; }
        Image SmallHover { get; }
        Image Small { get; }
        Image StraightLineDown { get; }
        Image StraightLineHover { get; }
        Image StraightLine { get; }
        Image WatercolorsDown { get; }
        Image WatercolorsHover { get; }
        Image Watercolors { get; }
        Image CloudStorage { get; }
        Image UploadOK { get; }
        Image ViewCode { get; }
        Image ViewCodeHover { get; }
        Image ViewCodeDown { get; }
        /// <summary>
        /// These sets name their plain state with a Normal suffix, unlike the sets above, where the
        /// plain image has no suffix.
        /// </summary>
        Image UploadNormal { get; }
        Image UploadHover { get; }
        Image ManageNormal { get; }
        Image ManageHover { get; }

        #endregion

        /// <summary>
        /// These three are typed as Icon rather than Image, the type that a Windows Forms window's
        /// Icon property takes, so they can't be swapped with Image members without conversion.
        /// </summary>
        Icon AppIcon { get; }
        Icon RecordingIcon { get; }
        Icon PausedIcon { get; }
        /// <summary>
        /// These four are Image members even though they follow the Icon members, outside the
        /// graphics region.
        /// </summary>
        Image IPhoneScreenRecorder { get; }
        Image PDFConverterIcon { get; }
        Image VideoKeeper { get; }
        Image VideoMaster { get; }

    }
}
