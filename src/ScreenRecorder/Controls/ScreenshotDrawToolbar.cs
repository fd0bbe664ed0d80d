/*
 * Runs the drawing toolbar for a screenshot editor. The top row holds the tool buttons, undo,
 * clear and save. A second row holds line thickness, font size, blur kind and colour, and it
 * appears only while a drawing mode is active. Clicking a tool only sets the inherited surface's
 * DrawingMode. The surface's DrawingModeChanged event then rebuilds the toolbar: check states,
 * visible config items, and the colour, thickness and font values read from the surface. Edits in
 * the config row write straight back to the surface's fields and to AppConfig. OnSurfaceChanged
 * moves the event subscription whenever the surface is replaced.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.ScreenRecorder.Drawing;
using Zenvitor.CommUtilities;
using Zenvitor.Utils;
using Zenvitor.ScreenRecorder.Interop;
using System.ComponentModel;

namespace Zenvitor.ScreenRecorder.Controls
{
    /// <summary>
    /// Reads and writes the current surface through the inherited Surf property, which may be null;
    /// every handler that touches it checks for null first.
    /// </summary>
    public class ScreenshotDrawToolbar : ScreenshotToolbar
    {
        private enum FinishType
        {
            Copy,
            SaveAs
        }

        /// <summary>
        /// Released in Dispose when it is non-null.
        /// </summary>
        private IContainer components = null;
        private Panel pnlDraw;
        /// <summary>
        /// Thin strip between the two rows that holds the triangle marker.
        /// </summary>
        private Panel pnlCfgTri;
        /// <summary>
        /// Holds the config row; it and the marker strip are hidden together by ShowConfig.
        /// </summary>
        private Panel pnlCfg;
        private ToolStrip tsDraw;
        private ToolStrip tsCfg;
        /// <summary>
        /// Triangle that points from the config row up to the checked tool;
        /// UpdateEditCfgTriLocation moves it horizontally.
        /// </summary>
        private PictureBox picCfgTri;
        private ToolStripButton tsbtnRect;
        private ToolStripButton tsbtnEllipse;
        private ToolStripButton tsbtnLine;
        private ToolStripButton tsbtnArrow;
        private ToolStripButton tsbtnBrush;
        private ToolStripButton tsbtnHighlighter;
        private ToolStripButton tsbtnText;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsbtnUndo;
        private ToolStripButton tsbtnSave;
        private ToolStripButton tsbtnClear;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton tsbtnThin;
        private ToolStripButton tsbtnMiddle;
        private ToolStripButton tsbtnThick;
        private ToolStripLabel tslblA;
        /// <summary>
        /// Font size picker; its items are strings, so lookups compare text.
        /// </summary>
        private ToolStripNumberComboBox tscboFontSize;
        private ToolStripSeparator toolStripSeparator3;
        /// <summary>
        /// Colour picker; the surface field it edits depends on the drawing mode.
        /// </summary>
        private ToolStripColorBox tsCfgColor;
        private ToolStripButton tsbtnBlur;
        private ToolStripButton tsbtnSmoothBlur;
        private ToolStripButton tsbtnPixelate;
        private ToolStripButton tsbtnCurvedArrow;

        /// <summary>
        /// Toolbar height while the config row is shown, scaled by the vertical DPI factor.
        /// </summary>
        public readonly int EDITING_HEIGHT = DpiProcessor.GetScaledValue(70, ScaleXY.Y);
        /// <summary>
        /// Height with only the tool row showing.
        /// </summary>
        public readonly int UNEDITING_HEIGHT = DpiProcessor.GetScaledValue(32, ScaleXY.Y);

        /// <summary>
        /// Fallback font size used when the surface's size matches no list entry.
        /// </summary>
        private readonly int DEFAULT_FONT_SIZE = DpiProcessor.GetScaledValue(16, ScaleXY.Y);

        /// <summary>
        /// InitializeComponent must run first because every later step uses the controls it
        /// creates. The CheckedChanged handlers are attached after the images are loaded, and the
        /// width is fixed here rather than taken from the designer size.
        /// </summary>
        public ScreenshotDrawToolbar()
        {
            InitializeComponent();

            //设置工具的宽
            this.Width = DpiProcessor.GetScaledValue(396, ScaleXY.X);

            AdjustDpiSettings();
            LoadVisualStyle();
            LoadFontSizes();

            RegisterOperButtonCheckedEventHandlers();

            OnLanguageChanged();
        }

        /// <summary>
        /// Draws a one-pixel border. Width and height are reduced by 1 because DrawRectangle covers
        /// width + 1 pixels, so without this the right and bottom edges would fall outside the
        /// client area.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            e.Graphics.DrawRectangle(borderPen,
                this.ClientRectangle.Left, this.ClientRectangle.Top,
                this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1);
        }

        protected override void OnSurfaceChanged(CaptureSurface oldSurf, CaptureSurface curSurf)
        {
            base.OnSurfaceChanged(oldSurf, curSurf);

            // Detaches from the previous surface so its mode changes no longer drive this toolbar.
            if (oldSurf != null)
            {
                oldSurf.DrawingModeChanged -= OnSurfaceDrawingModeChanged;
            }

            if (curSurf != null)
            {
                curSurf.DrawingModeChanged += OnSurfaceDrawingModeChanged;

                // Refreshes colour and thickness immediately instead of waiting for the new
                // surface's next mode change.
                UpdateColorBox();
                UpdateLineThicknessButtons();

                // The config row is visible only when some mode other than None is active.
                ShowConfig(curSurf.DrawingMode != Zenvitor.ScreenCaptureImage.DrawingModes.None);
            }
        }

        /// <summary>
        /// Makes the buttons and config row match the surface's current mode. This handler runs
        /// after every toolbar click as well as after mode changes made elsewhere.
        /// </summary>
        private void OnSurfaceDrawingModeChanged(object sender, Zenvitor.ScreenCaptureImage.SurfaceDrawingModeEventArgs eventArgs)
        {
            CaptureSurface sur = sender as CaptureSurface;
            // Ignores events from any surface other than the current one.
            if (sur == null || sur != this.Surf)
                return;

            // Clears any selection before the controls below are refreshed from the surface's
            // field values.
            if (Surf.HasSelectedElements)
            {
                Surf.DeselectAllElements();
            }

            this.SuspendLayout();
            {
                // ShowConfig below sets the marker's visibility again. It ends up visible exactly
                // when a mode is active, at the position CheckOperButton last gave it.
                picCfgTri.Visible = false;

                tsbtnRect.Checked = Surf.DrawingMode == Zenvitor.ScreenCaptureImage.DrawingModes.Rectangle;
                tsbtnEllipse.Checked = Surf.DrawingMode == Zenvitor.ScreenCaptureImage.DrawingModes.Ellipse;
                tsbtnLine.Checked = Surf.DrawingMode == Zenvitor.ScreenCaptureImage.DrawingModes.Line;
                tsbtnArrow.Checked = Surf.DrawingMode == Zenvitor.ScreenCaptureImage.DrawingModes.Arrow;
                tsbtnCurvedArrow.Checked = Surf.DrawingMode == Zenvitor.ScreenCaptureImage.DrawingModes.CurveArrow;
                tsbtnBrush.Checked = Surf.DrawingMode == Zenvitor.ScreenCaptureImage.DrawingModes.Pencil;
                // The text and blur buttons each cover two modes, so they are cleared here and
                // checked again in their own branches below.
                tsbtnText.Checked = false;
                tsbtnHighlighter.Checked = Surf.DrawingMode == Zenvitor.ScreenCaptureImage.DrawingModes.Highlighter;
                tsbtnBlur.Checked = false;

                ShowConfig(Surf.DrawingMode != Zenvitor.ScreenCaptureImage.DrawingModes.None);

                // Text modes show the font picker in place of the thickness buttons.
                if (Surf.DrawingMode == Zenvitor.ScreenCaptureImage.DrawingModes.Text ||
                    Surf.DrawingMode == Zenvitor.ScreenCaptureImage.DrawingModes.TextField)
                {
                    tslblA.Visible = tscboFontSize.Visible = true;
                    tsbtnThin.Visible = tsbtnMiddle.Visible = tsbtnThick.Visible = false;
                    tsbtnSmoothBlur.Visible = tsbtnPixelate.Visible = false;

                    tsbtnText.Checked = true;

                    UpdateFontSize();
                }
                else if (Surf.DrawingMode == Zenvitor.ScreenCaptureImage.DrawingModes.Blur ||
                         Surf.DrawingMode == Zenvitor.ScreenCaptureImage.DrawingModes.Pixelate)
                {
                    tslblA.Visible = tscboFontSize.Visible = false;
                    tsbtnThin.Visible = tsbtnMiddle.Visible = tsbtnThick.Visible = false;
                    tsbtnSmoothBlur.Visible = tsbtnPixelate.Visible = true;

                    tsbtnBlur.Checked = true;

                    tsbtnSmoothBlur.Checked = Surf.DrawingMode == Zenvitor.ScreenCaptureImage.DrawingModes.Blur;
                    tsbtnPixelate.Checked = Surf.DrawingMode == Zenvitor.ScreenCaptureImage.DrawingModes.Pixelate;
                }
                else
                {
                    tslblA.Visible = tscboFontSize.Visible = false;
                    tsbtnThin.Visible = tsbtnMiddle.Visible = tsbtnThick.Visible = true;
                    tsbtnSmoothBlur.Visible = tsbtnPixelate.Visible = false;

                    UpdateLineThicknessButtons();
                }

                // Runs for every mode, because the colour field it reads depends on the mode.
                UpdateColorBox();
            }
            this.ResumeLayout();
        }

        /// <summary>
        /// Each handler swaps the button's image between hover and normal to match its check state.
        /// CheckedChanged fires only on a real change, and it also fires when code sets Checked.
        /// </summary>
        private void RegisterOperButtonCheckedEventHandlers()
        {
            tsbtnRect.CheckedChanged += (a, b) =>
            {
                tsbtnRect.Image = tsbtnRect.Checked ? ResMgr.Table.EditRectHover : ResMgr.Table.EditRectNormal;
            };
            tsbtnEllipse.CheckedChanged += (a, b) =>
            {
                tsbtnEllipse.Image = tsbtnEllipse.Checked ? ResMgr.Table.EditEllipseHover : ResMgr.Table.EditEllipseNormal;
            };
            tsbtnLine.CheckedChanged += (a, b) =>
            {
                tsbtnLine.Image = tsbtnLine.Checked ? ResMgr.Table.EditLineHover : ResMgr.Table.EditLineNormal;
            };
            tsbtnArrow.CheckedChanged += (a, b) =>
            {
                tsbtnArrow.Image = tsbtnArrow.Checked ? ResMgr.Table.EditArrowHover : ResMgr.Table.EditArrowNormal;
            };
            tsbtnCurvedArrow.CheckedChanged += (a, b) =>
            {
                tsbtnCurvedArrow.Image = tsbtnCurvedArrow.Checked ? ResMgr.Table.EditCurvedArrowHover : ResMgr.Table.EditCurvedArrowNormal;
            };
            tsbtnBrush.CheckedChanged += (a, b) =>
            {
                tsbtnBrush.Image = tsbtnBrush.Checked ? ResMgr.Table.EditBrushHover : ResMgr.Table.EditBrushNormal;
            };
            tsbtnHighlighter.CheckedChanged += (a, b) =>
            {
                tsbtnHighlighter.Image = tsbtnHighlighter.Checked ? ResMgr.Table.EditHighlighterHover : ResMgr.Table.EditHighlighterNormal;
            };
            tsbtnText.CheckedChanged += (a, b) =>
            {
                tsbtnText.Image = tsbtnText.Checked ? ResMgr.Table.EditTextHover : ResMgr.Table.EditTextNormal;
            };
            tsbtnBlur.CheckedChanged += (a, b) =>
            {
                tsbtnBlur.Image = tsbtnBlur.Checked ? ResMgr.Table.EditBlurHover : ResMgr.Table.EditBlurNormal;
            };
            // Fires on programmatic checks too, such as those from UpdateLineThicknessButtons, so
            // refreshing the buttons can write the width back to the surface. Unchecking does
            // nothing beyond the image swap.
            tsbtnThin.CheckedChanged += (a, b) =>
            {
                tsbtnThin.Image = tsbtnThin.Checked ? ResMgr.Table.EditSmallHover : ResMgr.Table.EditSmallNormal;
                if (tsbtnThin.Checked && Surf != null)
                {
                    Surf.DirectlyChangeField(FieldType.LINE_THICKNESS, AppConfig.EditThinLineWidth);
                    Surf.LineWidth = AppConfig.EditThinLineWidth;

                    // Highlighter widths are kept separately as 5, 12 or 20.
                    // UpdateLineThicknessButtons snaps anything at or above 18 down to 18. For
                    // example, Thick sets 20, and the next refresh in Highlighter mode stores 18
                    // while Thick stays checked.
                    AppConfig.EditHightlightBrushWidth = 5;
                }
            };
            tsbtnMiddle.CheckedChanged += (a, b) =>
            {
                tsbtnMiddle.Image = tsbtnMiddle.Checked ? ResMgr.Table.EditMiddleHover : ResMgr.Table.EditMiddleNormal;
                if (tsbtnMiddle.Checked && Surf != null)
                {
                    Surf.DirectlyChangeField(FieldType.LINE_THICKNESS, AppConfig.EditMiddleLineWidth);
                    Surf.LineWidth = AppConfig.EditMiddleLineWidth;

                    AppConfig.EditHightlightBrushWidth = 12;
                }
            };
            tsbtnThick.CheckedChanged += (a, b) =>
            {
                tsbtnThick.Image = tsbtnThick.Checked ? ResMgr.Table.EditLargeHover : ResMgr.Table.EditLargeNormal;
                if (tsbtnThick.Checked && Surf != null)
                {
                    Surf.DirectlyChangeField(FieldType.LINE_THICKNESS, AppConfig.EditThickLineWidth);
                    Surf.LineWidth = AppConfig.EditThickLineWidth;

                    AppConfig.EditHightlightBrushWidth = 20;
                }
            };
        }

        /// <summary>
        /// Reacts only to SelectedNum changes and sends the size to the surface as a float.
        /// </summary>
        private void tscboFontSize_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (Surf != null && e.PropertyName == "SelectedNum")
            {
                Surf.DirectlyChangeField(FieldType.FONT_SIZE, (float)tscboFontSize.SelectedNum);
            }
        }

        /// <summary>
        /// Highlighter modes store the colour in HIGHLIGHT_COLOR; every other mode stores it in
        /// LINE_COLOR.
        /// </summary>
        private void tsCfgColor_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (Surf != null && e.PropertyName == "SelectedColor")
            {
                if(Surf.DrawingMode == Zenvitor.ScreenCaptureImage.DrawingModes.Highlighter ||
                    Surf.DrawingMode == Zenvitor.ScreenCaptureImage.DrawingModes.PencilHighlighter)
                {
                    Surf.DirectlyChangeField(FieldType.HIGHLIGHT_COLOR, tsCfgColor.SelectedColor);
                }
                else
                {
                    Surf.DirectlyChangeField(FieldType.LINE_COLOR, tsCfgColor.SelectedColor);
                }
            }
        }

        /// <summary>
        /// Same pattern for every shape and text tool. Clicking an unchecked tool checks it and
        /// unchecks the others. Clicking the checked tool unchecks it and sets the mode to None.
        /// The mode change handler then finalises the buttons and the config row.
        /// </summary>
        private void tsbtnRect_Click(object sender, EventArgs e)
        {
            CheckOperButton(tsbtnRect, !tsbtnRect.Checked);

            ChangeSurfaceDrawingMode(tsbtnRect.Checked ? Zenvitor.ScreenCaptureImage.DrawingModes.Rectangle : Zenvitor.ScreenCaptureImage.DrawingModes.None);
        }

        private void tsbtnEllipse_Click(object sender, EventArgs e)
        {
            CheckOperButton(tsbtnEllipse, !tsbtnEllipse.Checked);

            ChangeSurfaceDrawingMode(tsbtnEllipse.Checked ? Zenvitor.ScreenCaptureImage.DrawingModes.Ellipse : Zenvitor.ScreenCaptureImage.DrawingModes.None);
        }

        private void tsbtnLine_Click(object sender, EventArgs e)
        {
            CheckOperButton(tsbtnLine, !tsbtnLine.Checked);

            ChangeSurfaceDrawingMode(tsbtnLine.Checked ? Zenvitor.ScreenCaptureImage.DrawingModes.Line : Zenvitor.ScreenCaptureImage.DrawingModes.None);
        }

        private void tsbtnArrow_Click(object sender, EventArgs e)
        {
            CheckOperButton(tsbtnArrow, !tsbtnArrow.Checked);

            ChangeSurfaceDrawingMode(tsbtnArrow.Checked ? Zenvitor.ScreenCaptureImage.DrawingModes.Arrow : Zenvitor.ScreenCaptureImage.DrawingModes.None);
        }

        private void tsbtnCurvedArrow_Click(object sender, EventArgs e)
        {
            CheckOperButton(tsbtnCurvedArrow, !tsbtnCurvedArrow.Checked);

            ChangeSurfaceDrawingMode(tsbtnCurvedArrow.Checked ? Zenvitor.ScreenCaptureImage.DrawingModes.CurveArrow : Zenvitor.ScreenCaptureImage.DrawingModes.None);
        }

        private void tsbtnBrush_Click(object sender, EventArgs e)
        {
            CheckOperButton(tsbtnBrush, !tsbtnBrush.Checked);

            ChangeSurfaceDrawingMode(tsbtnBrush.Checked ? Zenvitor.ScreenCaptureImage.DrawingModes.Pencil : Zenvitor.ScreenCaptureImage.DrawingModes.None);
        }

        private void tsbtnHighlighter_Click(object sender, EventArgs e)
        {
            CheckOperButton(tsbtnHighlighter, !tsbtnHighlighter.Checked);

            ChangeSurfaceDrawingMode(tsbtnHighlighter.Checked ? Zenvitor.ScreenCaptureImage.DrawingModes.Highlighter : Zenvitor.ScreenCaptureImage.DrawingModes.None);
        }

        private void tsbtnText_Click(object sender, EventArgs e)
        {
            CheckOperButton(tsbtnText, !tsbtnText.Checked);

            ChangeSurfaceDrawingMode(tsbtnText.Checked ? Zenvitor.ScreenCaptureImage.DrawingModes.Text : Zenvitor.ScreenCaptureImage.DrawingModes.None);
        }

        /// <summary>
        /// The blur button is not in CheckOperButton's list. Passing it there unchecks all eight
        /// tools and moves the marker under the blur button.
        /// </summary>
        private void tsbtnBlur_Click(object sender, EventArgs e)
        {
            CheckOperButton(tsbtnBlur, !tsbtnBlur.Checked);

            if(!tsbtnBlur.Checked)
            {
                ChangeSurfaceDrawingMode(Zenvitor.ScreenCaptureImage.DrawingModes.None);
            }
            else
            {
                // Reuses the last chosen variant. Smooth blur is the default when neither
                // sub-button is checked.
                if(!tsbtnSmoothBlur.Checked && !tsbtnPixelate.Checked)
                {
                    tsbtnSmoothBlur.Checked = true;

                    ChangeSurfaceDrawingMode(Zenvitor.ScreenCaptureImage.DrawingModes.Blur);

                }
                else if(tsbtnSmoothBlur.Checked)
                {
                    ChangeSurfaceDrawingMode(Zenvitor.ScreenCaptureImage.DrawingModes.Blur);
                }
                else
                {
                    ChangeSurfaceDrawingMode(Zenvitor.ScreenCaptureImage.DrawingModes.Pixelate);
                }
            }
        }

        /// <summary>
        /// The two sub-buttons act as a radio pair, and each one switches the surface mode
        /// directly.
        /// </summary>
        private void tsbtnSmoothBlur_Click(object sender, EventArgs e)
        {
            tsbtnPixelate.Checked = false;
            tsbtnSmoothBlur.Checked = true;

            ChangeSurfaceDrawingMode(Zenvitor.ScreenCaptureImage.DrawingModes.Blur);
        }

        private void tsbtnPixelate_Click(object sender, EventArgs e)
        {
            tsbtnSmoothBlur.Checked = false;
            tsbtnPixelate.Checked = true;

            ChangeSurfaceDrawingMode(Zenvitor.ScreenCaptureImage.DrawingModes.Pixelate);
        }

        /// <summary>
        /// Undo does nothing when there is no surface or nothing to undo. Any selection is cleared
        /// first.
        /// </summary>
        private void tsbtnUndo_Click(object sender, EventArgs e)
        {
            if (Surf != null && Surf.CanUndo)
            {
                if(Surf.HasSelectedElements)
                {
                    Surf.DeselectAllElements();
                }

                Surf.Undo();
            }
        }

        /// <summary>
        /// Raises Finished only when the export reports success; a cancelled or failed export
        /// leaves the toolbar open.
        /// </summary>
        private void tsbtnSave_Click(object sender, EventArgs e)
        {
            using (FileDialogDestionation fdd = new FileDialogDestionation())
            {
                if (fdd.Export(Surf))
                {
                    RaiseEvent(EventType.Finished);
                }
            }
        }

        private void tsbtnClear_Click(object sender, EventArgs e)
        {
            if (Surf != null)
            {
                Surf.CleanImage();
            }
        }

        /// <summary>
        /// Checking one thickness button and unchecking the other two keeps exactly one checked.
        /// The unchecked handlers change only their images.
        /// </summary>
        private void tsbtnThin_Click(object sender, EventArgs e)
        {
            tsbtnThin.Checked = true;

            tsbtnMiddle.Checked = tsbtnThick.Checked = false;
        }

        private void tsbtnMiddle_Click(object sender, EventArgs e)
        {
            tsbtnMiddle.Checked = true;

            tsbtnThin.Checked = tsbtnThick.Checked = false;
        }

        private void tsbtnThick_Click(object sender, EventArgs e)
        {
            tsbtnThick.Checked = true;

            tsbtnThin.Checked = tsbtnMiddle.Checked = false;
        }

        /// <summary>
        /// Shows the surface's colour for the current mode. An empty highlight colour becomes
        /// yellow and an empty line colour becomes red, and that default is written back to the
        /// surface so the two agree.
        /// </summary>
        private void UpdateColorBox()
        {
            if (Surf == null)
                return;

            //如果是画笔高亮显示等，使用HightColor
            if (Surf.DrawingMode == Zenvitor.ScreenCaptureImage.DrawingModes.Highlighter ||
                    Surf.DrawingMode == Zenvitor.ScreenCaptureImage.DrawingModes.PencilHighlighter) //当前模式为高亮显示
            {
                Color highlightColor = Surf.DirectlyGetFieldValueAsColor(FieldType.HIGHLIGHT_COLOR);

                //如果当前高亮颜色为空，设置为Yellow
                if (highlightColor == Color.Empty)
                {
                    Surf.DirectlyChangeField(FieldType.HIGHLIGHT_COLOR, Color.Yellow);
                    tsCfgColor.SelectedColor = Color.Yellow;
                }
                else
                {
                    tsCfgColor.SelectedColor = highlightColor;
                }
            }
            else
            {
                Color color = Surf.DirectlyGetFieldValueAsColor(FieldType.LINE_COLOR);

                //当前选中的元素的色彩是空值，表明为画布的当前色彩配置
                if (color == Color.Empty)
                {
                    Surf.DirectlyChangeField(FieldType.LINE_COLOR, Color.Red);
                    tsCfgColor.SelectedColor = Color.Red;
                }
                else
                {
                    tsCfgColor.SelectedColor = color;
                }
            }
        }

        /// <summary>
        /// Checks the thickness button that matches the current width. In Highlighter mode the
        /// stored width is snapped to a bucket: for example, 10 is neither ≥18 nor ≤5, so it
        /// becomes 12 and Middle is checked.
        /// </summary>
        private void UpdateLineThicknessButtons()
        {
            if (Surf == null)
                return;

            if (Surf.DrawingMode == Zenvitor.ScreenCaptureImage.DrawingModes.Highlighter)
            {
                if (AppConfig.EditHightlightBrushWidth >= 18)
                {
                    AppConfig.EditHightlightBrushWidth = 18;

                    tsbtnThin.Checked = tsbtnMiddle.Checked = false;
                    tsbtnThick.Checked = true;
                }
                else if (AppConfig.EditHightlightBrushWidth <= 5)
                {
                    AppConfig.EditHightlightBrushWidth = 5;

                    tsbtnThin.Checked = true;
                    tsbtnMiddle.Checked = tsbtnThick.Checked = false;
                }
                else
                {
                    AppConfig.EditHightlightBrushWidth = 12;

                    tsbtnThin.Checked = tsbtnThick.Checked = false;
                    tsbtnMiddle.Checked = true;
                }
            }
            else
            {
                // Outside Highlighter mode, any width between the thin and thick thresholds checks
                // Middle, even when it differs from EditMiddleLineWidth.
                int lineWidth = Surf.DirectlyGetFieldValueAsInt(FieldType.LINE_THICKNESS);

                //当前Surf没有选中的元素时
                if (lineWidth == 0)
                {
                   // Zero means the surface gave no value, so the current button states are kept.
                   return;
                }

                if (lineWidth <= AppConfig.EditThinLineWidth)
                {
                    tsbtnThin.Checked = true;
                    tsbtnMiddle.Checked = tsbtnThick.Checked = false;
                }
                else if(lineWidth >= AppConfig.EditThickLineWidth)
                {
                    tsbtnThin.Checked = tsbtnMiddle.Checked = false;
                    tsbtnThick.Checked = true;
                }
                else
                {
                    tsbtnThin.Checked = tsbtnThick.Checked = false;
                    tsbtnMiddle.Checked = true;
                }
            }
        }

        /// <summary>
        /// Selects the list entry whose text equals the surface's font size; for example, 16
        /// matches "16" at index 6.
        /// </summary>
        private void UpdateFontSize()
        {
            if (Surf == null)
                return;

            string selectedFont = Surf.DirectlyGetFieldValueAsInt(FieldType.FONT_SIZE).ToString();
            for(int i=0; i<tscboFontSize.Items.Count; i++)
            {
                if(tscboFontSize.Items[i].ToString() == selectedFont)
                {
                    tscboFontSize.SelectedIndex = i;
                    break;
                }
            }

            // The default applies only when nothing is selected. If an earlier selection exists
            // and the size is not found, the earlier selection stays.
            if (tscboFontSize.SelectedIndex == -1)
            {
                tscboFontSize.SelectedNum = DEFAULT_FONT_SIZE;
            }
        }

        /// <summary>
        /// Shows or hides the config row, the marker strip and the marker together, and switches
        /// between the two fixed heights. Layout is suspended so all of this settles in one pass.
        /// </summary>
        private void ShowConfig(bool show)
        {
            this.SuspendLayout();
            tsCfg.Visible = show;
            pnlCfgTri.Visible = pnlCfg.Visible = picCfgTri.Visible = show;

            //当绘图操作按钮都没有被选中时, 显示正常的高度
            this.Height = show ? EDITING_HEIGHT : UNEDITING_HEIGHT;

            this.ResumeLayout();
        }

        /// <summary>
        /// Centres the marker under the button. For example, a button at left 62 with width 30 and
        /// a 5-pixel marker gives 0 + 62 + 15 − 2 = 77, since 5 / 2 is 2 in integer division. Null
        /// hides the marker.
        /// </summary>
        private void UpdateEditCfgTriLocation(ToolStripButton operBtnChecked)
        {
            if(operBtnChecked == null)
            {
                picCfgTri.Visible = false;
            }
            else
            {
                picCfgTri.Left = tsDraw.Left + operBtnChecked.Bounds.Left + operBtnChecked.Width / 2 - picCfgTri.Width / 2;
                picCfgTri.Visible = true;
            }
        }

        /// <summary>
        /// Keeps at most one of the eight shape and text tools checked. btnSetting may also be a
        /// button outside that list, such as blur, which unchecks all eight.
        /// </summary>
        private void CheckOperButton(ToolStripButton btnSetting, bool check)
        {
            ToolStripButton[] operBtns = new ToolStripButton[]
            { 
                tsbtnRect, 
                tsbtnEllipse, 
                tsbtnLine, 
                tsbtnArrow,
                tsbtnCurvedArrow,
                tsbtnBrush, 
                tsbtnHighlighter, 
                tsbtnText 
            };

            foreach(ToolStripButton button in operBtns)
            {
                if(button != null && button != btnSetting)
                {
                    button.Checked = false;
                }
            }

            if(btnSetting != null)
            {
                btnSetting.Checked = check;
                // The marker follows the button only if it ended up checked.
                UpdateEditCfgTriLocation(btnSetting.Checked ? btnSetting : null);

            }
            else
            {
                UpdateEditCfgTriLocation(null);
            }
        }

        /// <summary>
        /// Changing the mode raises DrawingModeChanged, which refreshes the toolbar; with no
        /// surface this does nothing.
        /// </summary>
        private void ChangeSurfaceDrawingMode(Zenvitor.ScreenCaptureImage.DrawingModes mode)
        {
            if (Surf != null)
            {
                Surf.DrawingMode = mode;
            }
        }

        /// <summary>
        /// Runs only when DPI scaling is active. Items with AutoSize false have fixed designer
        /// sizes, so they are scaled here; autosized items are left to layout.
        /// </summary>
        private void AdjustDpiSettings()
        {
            if (!DpiProcessor.Scaled)
                return;

            tsDraw.ImageScalingSize = DpiProcessor.GetScaledSize(16, 16);
            foreach (ToolStripItem tsi in tsDraw.Items)
            {
                if (!tsi.AutoSize)
                {
                    tsi.Size = DpiProcessor.GetScaledSize(tsi.Size);
                }
            }

            tsCfg.ImageScalingSize = DpiProcessor.GetScaledSize(16, 16);
            // Lists the config items explicitly, so the colour box and separator are not resized
            // here.
            foreach (ToolStripItem tsi in new ToolStripItem[] { tsbtnThin, tsbtnMiddle, tsbtnThick, tslblA, tscboFontSize, tsbtnSmoothBlur, tsbtnPixelate })
            {
                if (!tsi.AutoSize)
                {
                    tsi.Size = DpiProcessor.GetScaledSize(tsi.Size);
                }
            }
        }

        /// <summary>
        /// Fills the picker with 21 sizes stored as strings, because UpdateFontSize matches entries
        /// by text.
        /// </summary>
        private void LoadFontSizes()
        {
            int[] fontSizes = new int[]
            {
                8, 9, 10, 11, 12, 14, 16, 18, 20, 22,
                24, 28, 32, 36, 40, 44, 48, 56, 64, 72, 96
            };

            tscboFontSize.Items.Clear();
            for (int i = 0; i < fontSizes.Length; i++)
            {
                tscboFontSize.Items.Add(fontSizes[i].ToString());
            }
        }

        private void LoadVisualStyle()
        {
            // One renderer instance is shared by both rows.
            ToolStripRenderer render = new ScreenshotToolbarRender();
            tsDraw.Renderer = tsCfg.Renderer = render;

            tsbtnRect.Image = ResMgr.Table.EditRectNormal;
            tsbtnEllipse.Image = ResMgr.Table.EditEllipseNormal;
            tsbtnLine.Image = ResMgr.Table.EditLineNormal;
            tsbtnArrow.Image = ResMgr.Table.EditArrowNormal;
            tsbtnCurvedArrow.Image = ResMgr.Table.EditCurvedArrowNormal;
            tsbtnBrush.Image = ResMgr.Table.EditBrushNormal;
            tsbtnHighlighter.Image = ResMgr.Table.EditHighlighterNormal;
            tsbtnText.Image = ResMgr.Table.EditTextNormal;
            tsbtnBlur.Image = ResMgr.Table.EditBlurNormal;
            tsbtnUndo.Image = ResMgr.Table.EditUndoNormal;
            tsbtnSave.Image = ResMgr.Table.EditSaveNormal;
            tsbtnClear.Image = ResMgr.Table.EditEraseNormal;
            picCfgTri.Image = ResMgr.Table.EditConfigTrigangle;

            tsbtnThin.Image = ResMgr.Table.EditSmallNormal;
            tsbtnMiddle.Image = ResMgr.Table.EditMiddleNormal;
            tsbtnThick.Image = ResMgr.Table.EditLargeNormal;
            tslblA.Image = ResMgr.Table.EditFontLabel;
            tsbtnSmoothBlur.Image = ResMgr.Table.EditSmoothBlur;
            tsbtnPixelate.Image = ResMgr.Table.EditPixelate;

            pnlCfg.BackColor = ResMgr.Table.EditCfgBackColor;
            tsCfg.BackColor = ResMgr.Table.EditCfgBackColor;
            pnlDraw.BackColor = ResMgr.Table.EditOperBackColor;
            tsDraw.BackColor = ResMgr.Table.EditOperBackColor;
            picCfgTri.Image = ResMgr.Table.ScreenshotDrawTriangle;
            this.BackColor = ResMgr.Table.EditBackColor;
        }

        /// <summary>
        /// Sets the button texts from language resources. Undo and Save get their keyboard shortcut
        /// appended. The label text is blanked because the label shows an image instead.
        /// </summary>
        private void OnLanguageChanged()
        {
            tsbtnLine.Text = Lang.Get("PaintEditLine");
            tsbtnBrush.Text = Lang.Get("PaintEditPencil");
            tsbtnRect.Text = Lang.Get("PaintEditRectangle");
            tsbtnEllipse.Text = Lang.Get("PaintEditEllipse");
            tsbtnArrow.Text = Lang.Get("PaintEditArrow");
            tsbtnCurvedArrow.Text = Lang.Get("PaintEditCurveArrow");
            tsbtnText.Text = Lang.Get("PaintEditText");
            tsbtnHighlighter.Text = Lang.Get("PaintEditHighLight");
            tsbtnBlur.Text = Lang.Get("PaintEditBlur");
            tsbtnUndo.Text = Lang.Get("PaintEditUndo") + "(Ctrl+Z)";
            tsbtnSave.Text = Lang.Get("ButtonSave") + "(Ctrl+S)";
            tsbtnClear.Text = Lang.Get("PaintEditClear");
            tsbtnThin.Text = Lang.Get("PaintEditThin");
            tsbtnMiddle.Text = Lang.Get("PaintEditMedium");
            tsbtnThick.Text = Lang.Get("PaintEditThick");
            tslblA.Text = "";
            tsbtnSmoothBlur.Text = Lang.Get("PaintEditBlurSmooth");
            tsbtnPixelate.Text = Lang.Get("PaintEditBlurPixelate");
        }

        // <summary>
        // 清理所有正在使用的资源。
        // </summary>
        // <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScreenshotDrawToolbar));
            this.pnlDraw = new System.Windows.Forms.Panel();
            this.tsDraw = new System.Windows.Forms.ToolStrip();
            this.tsbtnRect = new System.Windows.Forms.ToolStripButton();
            this.tsbtnEllipse = new System.Windows.Forms.ToolStripButton();
            this.tsbtnLine = new System.Windows.Forms.ToolStripButton();
            this.tsbtnArrow = new System.Windows.Forms.ToolStripButton();
            this.tsbtnCurvedArrow = new System.Windows.Forms.ToolStripButton();
            this.tsbtnBrush = new System.Windows.Forms.ToolStripButton();
            this.tsbtnText = new System.Windows.Forms.ToolStripButton();
            this.tsbtnHighlighter = new System.Windows.Forms.ToolStripButton();
            this.tsbtnBlur = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnUndo = new System.Windows.Forms.ToolStripButton();
            this.tsbtnClear = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnSave = new System.Windows.Forms.ToolStripButton();
            this.pnlCfgTri = new System.Windows.Forms.Panel();
            this.picCfgTri = new System.Windows.Forms.PictureBox();
            this.pnlCfg = new System.Windows.Forms.Panel();
            this.tsCfg = new System.Windows.Forms.ToolStrip();
            this.tsbtnThin = new System.Windows.Forms.ToolStripButton();
            this.tsbtnMiddle = new System.Windows.Forms.ToolStripButton();
            this.tsbtnThick = new System.Windows.Forms.ToolStripButton();
            this.tslblA = new System.Windows.Forms.ToolStripLabel();
            this.tscboFontSize = new Zenvitor.ScreenRecorder.Controls.ToolStripNumberComboBox();
            this.tsbtnSmoothBlur = new System.Windows.Forms.ToolStripButton();
            this.tsbtnPixelate = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsCfgColor = new Zenvitor.ScreenRecorder.Controls.ToolStripColorBox();
            this.pnlDraw.SuspendLayout();
            this.tsDraw.SuspendLayout();
            this.pnlCfgTri.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCfgTri)).BeginInit();
            this.pnlCfg.SuspendLayout();
            this.tsCfg.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlDraw
            // 
            this.pnlDraw.Controls.Add(this.tsDraw);
            this.pnlDraw.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDraw.Location = new System.Drawing.Point(2, 2);
            this.pnlDraw.Name = "pnlDraw";
            this.pnlDraw.Size = new System.Drawing.Size(570, 28);
            this.pnlDraw.TabIndex = 0;
            // 
            // tsDraw
            // 
            this.tsDraw.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tsDraw.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsDraw.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnRect,
            this.tsbtnEllipse,
            this.tsbtnLine,
            this.tsbtnArrow,
            this.tsbtnCurvedArrow,
            this.tsbtnBrush,
            this.tsbtnText,
            this.tsbtnHighlighter,
            this.tsbtnBlur,
            this.toolStripSeparator1,
            this.tsbtnUndo,
            this.tsbtnClear,
            this.toolStripSeparator2,
            this.tsbtnSave});
            this.tsDraw.Location = new System.Drawing.Point(0, 0);
            this.tsDraw.Name = "tsDraw";
            this.tsDraw.Padding = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.tsDraw.Size = new System.Drawing.Size(570, 28);
            this.tsDraw.TabIndex = 0;
            this.tsDraw.Tag = "draw";
            // 
            // tsbtnRect
            // 
            this.tsbtnRect.AutoSize = false;
            this.tsbtnRect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnRect.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnRect.Image")));
            this.tsbtnRect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnRect.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.tsbtnRect.Name = "tsbtnRect";
            this.tsbtnRect.Size = new System.Drawing.Size(30, 24);
            this.tsbtnRect.Text = "Rectangle";
            this.tsbtnRect.Click += new System.EventHandler(this.tsbtnRect_Click);
            // 
            // tsbtnEllipse
            // 
            this.tsbtnEllipse.AutoSize = false;
            this.tsbtnEllipse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnEllipse.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnEllipse.Image")));
            this.tsbtnEllipse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnEllipse.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.tsbtnEllipse.Name = "tsbtnEllipse";
            this.tsbtnEllipse.Size = new System.Drawing.Size(30, 24);
            this.tsbtnEllipse.Text = "Ellipse";
            this.tsbtnEllipse.Click += new System.EventHandler(this.tsbtnEllipse_Click);
            // 
            // tsbtnLine
            // 
            this.tsbtnLine.AutoSize = false;
            this.tsbtnLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnLine.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnLine.Image")));
            this.tsbtnLine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnLine.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.tsbtnLine.Name = "tsbtnLine";
            this.tsbtnLine.Size = new System.Drawing.Size(30, 24);
            this.tsbtnLine.Text = "Line";
            this.tsbtnLine.Click += new System.EventHandler(this.tsbtnLine_Click);
            // 
            // tsbtnArrow
            // 
            this.tsbtnArrow.AutoSize = false;
            this.tsbtnArrow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnArrow.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnArrow.Image")));
            this.tsbtnArrow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnArrow.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.tsbtnArrow.Name = "tsbtnArrow";
            this.tsbtnArrow.Size = new System.Drawing.Size(30, 24);
            this.tsbtnArrow.Text = "Arrow";
            this.tsbtnArrow.Click += new System.EventHandler(this.tsbtnArrow_Click);
            // 
            // tsbtnCurvedArrow
            // 
            this.tsbtnCurvedArrow.AutoSize = false;
            this.tsbtnCurvedArrow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnCurvedArrow.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnCurvedArrow.Image")));
            this.tsbtnCurvedArrow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnCurvedArrow.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.tsbtnCurvedArrow.Name = "tsbtnCurvedArrow";
            this.tsbtnCurvedArrow.Size = new System.Drawing.Size(30, 24);
            this.tsbtnCurvedArrow.Click += new System.EventHandler(this.tsbtnCurvedArrow_Click);
            // 
            // tsbtnBrush
            // 
            this.tsbtnBrush.AutoSize = false;
            this.tsbtnBrush.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnBrush.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnBrush.Image")));
            this.tsbtnBrush.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnBrush.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.tsbtnBrush.Name = "tsbtnBrush";
            this.tsbtnBrush.Size = new System.Drawing.Size(30, 24);
            this.tsbtnBrush.Text = "Brush";
            this.tsbtnBrush.Click += new System.EventHandler(this.tsbtnBrush_Click);
            // 
            // tsbtnText
            // 
            this.tsbtnText.AutoSize = false;
            this.tsbtnText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnText.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnText.Image")));
            this.tsbtnText.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnText.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.tsbtnText.Name = "tsbtnText";
            this.tsbtnText.Size = new System.Drawing.Size(30, 24);
            this.tsbtnText.Text = "Text";
            this.tsbtnText.Click += new System.EventHandler(this.tsbtnText_Click);
            // 
            // tsbtnHighlighter
            // 
            this.tsbtnHighlighter.AutoSize = false;
            this.tsbtnHighlighter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnHighlighter.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnHighlighter.Image")));
            this.tsbtnHighlighter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnHighlighter.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.tsbtnHighlighter.Name = "tsbtnHighlighter";
            this.tsbtnHighlighter.Size = new System.Drawing.Size(30, 24);
            this.tsbtnHighlighter.Text = "Highlighter";
            this.tsbtnHighlighter.Click += new System.EventHandler(this.tsbtnHighlighter_Click);
            // 
            // tsbtnBlur
            // 
            this.tsbtnBlur.AutoSize = false;
            this.tsbtnBlur.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnBlur.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnBlur.Image")));
            this.tsbtnBlur.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnBlur.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.tsbtnBlur.Name = "tsbtnBlur";
            this.tsbtnBlur.Size = new System.Drawing.Size(30, 24);
            this.tsbtnBlur.Click += new System.EventHandler(this.tsbtnBlur_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 24);
            // 
            // tsbtnUndo
            // 
            this.tsbtnUndo.AutoSize = false;
            this.tsbtnUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnUndo.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnUndo.Image")));
            this.tsbtnUndo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnUndo.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.tsbtnUndo.Name = "tsbtnUndo";
            this.tsbtnUndo.Size = new System.Drawing.Size(30, 24);
            this.tsbtnUndo.Text = "Undo";
            this.tsbtnUndo.Click += new System.EventHandler(this.tsbtnUndo_Click);
            // 
            // tsbtnClear
            // 
            this.tsbtnClear.AutoSize = false;
            this.tsbtnClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnClear.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnClear.Image")));
            this.tsbtnClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnClear.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.tsbtnClear.Name = "tsbtnClear";
            this.tsbtnClear.Size = new System.Drawing.Size(30, 24);
            this.tsbtnClear.Text = "Clear";
            this.tsbtnClear.Click += new System.EventHandler(this.tsbtnClear_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 24);
            // 
            // tsbtnSave
            // 
            this.tsbtnSave.AutoSize = false;
            this.tsbtnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnSave.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnSave.Image")));
            this.tsbtnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSave.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.tsbtnSave.Name = "tsbtnSave";
            this.tsbtnSave.Size = new System.Drawing.Size(30, 24);
            this.tsbtnSave.Text = "Save";
            this.tsbtnSave.Click += new System.EventHandler(this.tsbtnSave_Click);
            // 
            // pnlCfgTri
            // 
            this.pnlCfgTri.Controls.Add(this.picCfgTri);
            this.pnlCfgTri.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCfgTri.Location = new System.Drawing.Point(2, 30);
            this.pnlCfgTri.Name = "pnlCfgTri";
            this.pnlCfgTri.Size = new System.Drawing.Size(570, 5);
            this.pnlCfgTri.TabIndex = 0;
            // 
            // picCfgTri
            // 
            this.picCfgTri.BackColor = System.Drawing.Color.Transparent;
            this.picCfgTri.Location = new System.Drawing.Point(0, 0);
            this.picCfgTri.Name = "picCfgTri";
            this.picCfgTri.Size = new System.Drawing.Size(5, 5);
            this.picCfgTri.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picCfgTri.TabIndex = 0;
            this.picCfgTri.TabStop = false;
            this.picCfgTri.Visible = false;
            // 
            // pnlCfg
            // 
            this.pnlCfg.Controls.Add(this.tsCfg);
            this.pnlCfg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCfg.Location = new System.Drawing.Point(2, 35);
            this.pnlCfg.Name = "pnlCfg";
            this.pnlCfg.Size = new System.Drawing.Size(570, 71);
            this.pnlCfg.TabIndex = 0;
            // 
            // tsCfg
            // 
            this.tsCfg.AutoSize = false;
            this.tsCfg.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsCfg.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tsCfg.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnThin,
            this.tsbtnMiddle,
            this.tsbtnThick,
            this.tslblA,
            this.tscboFontSize,
            this.tsbtnSmoothBlur,
            this.tsbtnPixelate,
            this.toolStripSeparator3,
            this.tsCfgColor});
            this.tsCfg.Location = new System.Drawing.Point(0, 0);
            this.tsCfg.Name = "tsCfg";
            this.tsCfg.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.tsCfg.Size = new System.Drawing.Size(570, 36);
            this.tsCfg.TabIndex = 0;
            this.tsCfg.Tag = "cfg";
            // 
            // tsbtnThin
            // 
            this.tsbtnThin.AutoSize = false;
            this.tsbtnThin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnThin.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnThin.Image")));
            this.tsbtnThin.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnThin.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnThin.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.tsbtnThin.Name = "tsbtnThin";
            this.tsbtnThin.Size = new System.Drawing.Size(28, 28);
            this.tsbtnThin.Text = "Thin";
            this.tsbtnThin.Click += new System.EventHandler(this.tsbtnThin_Click);
            // 
            // tsbtnMiddle
            // 
            this.tsbtnMiddle.AutoSize = false;
            this.tsbtnMiddle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnMiddle.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnMiddle.Image")));
            this.tsbtnMiddle.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnMiddle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnMiddle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.tsbtnMiddle.Name = "tsbtnMiddle";
            this.tsbtnMiddle.Size = new System.Drawing.Size(28, 28);
            this.tsbtnMiddle.Text = "Middle";
            this.tsbtnMiddle.Click += new System.EventHandler(this.tsbtnMiddle_Click);
            // 
            // tsbtnThick
            // 
            this.tsbtnThick.AutoSize = false;
            this.tsbtnThick.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnThick.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnThick.Image")));
            this.tsbtnThick.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnThick.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnThick.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.tsbtnThick.Name = "tsbtnThick";
            this.tsbtnThick.Size = new System.Drawing.Size(28, 28);
            this.tsbtnThick.Text = "Thick";
            this.tsbtnThick.Click += new System.EventHandler(this.tsbtnThick_Click);
            // 
            // tslblA
            // 
            this.tslblA.AutoSize = false;
            this.tslblA.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.tslblA.Name = "tslblA";
            this.tslblA.Size = new System.Drawing.Size(28, 28);
            this.tslblA.Text = "A";
            this.tslblA.Visible = false;
            // 
            // tscboFontSize
            // 
            this.tscboFontSize.AutoSize = false;
            this.tscboFontSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscboFontSize.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.tscboFontSize.Name = "tscboFontSize";
            this.tscboFontSize.SelectedNum = 0;
            this.tscboFontSize.Size = new System.Drawing.Size(48, 25);
            this.tscboFontSize.Visible = false;
            this.tscboFontSize.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.tscboFontSize_PropertyChanged);
            // 
            // tsbtnSmoothBlur
            // 
            this.tsbtnSmoothBlur.AutoSize = false;
            this.tsbtnSmoothBlur.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnSmoothBlur.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnSmoothBlur.Image")));
            this.tsbtnSmoothBlur.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSmoothBlur.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.tsbtnSmoothBlur.Name = "tsbtnSmoothBlur";
            this.tsbtnSmoothBlur.Size = new System.Drawing.Size(28, 28);
            this.tsbtnSmoothBlur.Click += new System.EventHandler(this.tsbtnSmoothBlur_Click);
            // 
            // tsbtnPixelate
            // 
            this.tsbtnPixelate.AutoSize = false;
            this.tsbtnPixelate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnPixelate.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnPixelate.Image")));
            this.tsbtnPixelate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnPixelate.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.tsbtnPixelate.Name = "tsbtnPixelate";
            this.tsbtnPixelate.Size = new System.Drawing.Size(28, 28);
            this.tsbtnPixelate.Click += new System.EventHandler(this.tsbtnPixelate_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 36);
            // 
            // tsCfgColor
            // 
            this.tsCfgColor.AutoSize = false;
            this.tsCfgColor.Name = "tsCfgColor";
            this.tsCfgColor.SelectedColor = System.Drawing.Color.Red;
            this.tsCfgColor.Size = new System.Drawing.Size(230, 32);
            this.tsCfgColor.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.tsCfgColor_PropertyChanged);
            // 
            // ScreenshotDrawToolbar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.pnlCfg);
            this.Controls.Add(this.pnlCfgTri);
            this.Controls.Add(this.pnlDraw);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ScreenshotDrawToolbar";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.Size = new System.Drawing.Size(574, 108);
            this.pnlDraw.ResumeLayout(false);
            this.pnlDraw.PerformLayout();
            this.tsDraw.ResumeLayout(false);
            this.tsDraw.PerformLayout();
            this.pnlCfgTri.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picCfgTri)).EndInit();
            this.pnlCfg.ResumeLayout(false);
            this.tsCfg.ResumeLayout(false);
            this.tsCfg.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
