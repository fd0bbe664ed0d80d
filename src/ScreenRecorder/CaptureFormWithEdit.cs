/*
 * Runs the editing stage of a screen capture: once a region is captured and the state becomes
 * EDITING, it shows two toolbars beside the canvas, a right-click menu and Ctrl shortcuts, and
 * closes itself by setting DialogResult. CurrentCaptureState decides toolbar visibility. Canvas
 * changes from the base class drive toolbar placement and hide the toolbars during a resize.
 * lastMouseUpTime is written on every mouse-up of the form or surface and read by the Ctrl+C/X
 * shortcut. Copy, save and share all hand the shared Surf to a destination object whose Export
 * call does the work.
 */
using Zenvitor.CommUtilities;
using Zenvitor.ScreenCaptureImage;
using Zenvitor.ScreenRecorder.Controls;
using Zenvitor.ScreenRecorder.Drawing;
using Zenvitor.WinAPI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using log4net;
namespace Zenvitor.ScreenRecorder
{
    public class CaptureFormWithEdit : CaptureFormEditable
    {
        private ILog log = LogManager.GetLogger(typeof(CaptureFormWithEdit));
        /// <summary>
        /// Milliseconds, compared with GetTickCount deltas. Ctrl+C/X are ignored until this much
        /// time has passed since the last mouse-up. Example: mouse-up at tick 10000 and Ctrl+C at
        /// 10200 gives 200, which is not greater than 350, so the key is not handled; at 10400 it
        /// gives 400 and the copy runs.
        /// </summary>
        private readonly uint MsgDelayFromMouseUp = 350;
        private CaptureTips captureTips;
        private ScreenshotDrawToolbar screenshotDrawbar;
        private ScreenshotOperToolbar screenshotOperBar;
        private uint lastMouseUpTime;
        /// <summary>
        /// Re-entrancy guard for UndoSurfaceOperation, so a second undo request arriving while one
        /// is still running is dropped.
        /// </summary>
        private bool isUndoing;
        private IContainer components = null;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItemEx contMenuUndo;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItemEx contMenuCopy;
        private ToolStripMenuItemEx contMenuSave;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItemEx contMenuCancel;
        /// <summary>
        /// InitializeComponent must run first, because it creates contextMenu and its items, which
        /// the renderer assignment and OnLanguageChanged then use. The form is stretched over the
        /// union of all screens. captureTips stays null when showTips is false, which is why
        /// OnPaint checks it.
        /// </summary>
        public CaptureFormWithEdit(CaptureSurface surf, List<WindowDetails> winDetails, bool showTips) : base(surf, winDetails)
        {
            InitializeComponent();
            Bounds = ScreenProcessor.GetAllScreenBounds();
            CreateToolbar();
            contextMenu.Renderer = new MainToolstripRender();
            surf.MouseUp += OnSurfaceMouseUp;
            surf.SurfaceMessage += OnSurfaceMessage;
            if (showTips)
            {
                captureTips = new CaptureTips();
                // The tips share the form's full bounds, so Draw receives mouseCurPos in the same
                // coordinate space.
                captureTips.Bounds = Bounds;
            }
            OnLanguageChanged();
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Mouse-ups on the form itself also restart the Ctrl+C/X delay window.
            lastMouseUpTime = Kernel32.GetTickCount();
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The container saves the Graphics state after the base painting. Any transform or
            // clip set by captureTips.Draw is then undone in finally, even if Draw throws.
            var gcs = e.Graphics.BeginContainer();
            try
            {
                // Tips appear only while the user is still choosing a region and no button is
                // held, so they vanish during a drag and after editing starts.
                if (CurrentCaptureState == CaptureState.CAPTURING && captureTips!=null && mouseIsDown==false)
                {
                    captureTips.Draw(e.Graphics, mouseCurPos);
                }
            }
            finally
            {
                e.Graphics.EndContainer(gcs);
            }
        }
        protected override bool OnKeyMsg(ref Message msg, Keys keyData)
        {
            // The base handler gets first chance, and its handling wins over the shortcuts below.
            bool handled = base.OnKeyMsg(ref msg, keyData);
            if (handled)
            {
                return true;
            }
            switch (keyData)
            {
                // Ctrl+C and Ctrl+X both copy. Success closes with OK. A failed copy is still
                // marked handled, so the form stays open after the error box. Inside the delay
                // window the key is not handled, and false is returned.
                case Keys.Control | Keys.C:
                case Keys.Control | Keys.X:
                    if (CurrentCaptureState == CaptureState.EDITING && Kernel32.GetTickCount() - lastMouseUpTime > MsgDelayFromMouseUp)
                    {
                        if (CopySurfaceImageToClipboard())
                            DialogResult = DialogResult.OK;
                        handled = true;
                    }
                    break;
                case Keys.Control | Keys.S:
                    if (CurrentCaptureState == CaptureState.EDITING)
                    {
                        // The form closes with OK only when Export reports success. Otherwise the
                        // user stays in editing.
                        using (FileDialogDestionation saveImage = new FileDialogDestionation())
                        {
                            if (saveImage.Export(Surf))
                            {
                                DialogResult = DialogResult.OK;
                            }
                        }
                        handled = true;
                    }
                    break;
                case Keys.Control | Keys.Z:
                    if (CurrentCaptureState == CaptureState.EDITING)
                    {
                        UndoSurfaceOperation();
                        handled = true;
                    }
                    break;
            }
            // False for any other key or state lets the caller continue its own processing.
            return handled;
        }
        private void OnSurfaceMouseUp(object sender, MouseEventArgs e)
        {
            lastMouseUpTime = Kernel32.GetTickCount();
        }

        private void OnSurfaceMessage(object sender, SurfaceMessageEventArgs eventArgs)
        {
            var messageType = eventArgs.MessageType;
            // Only the right-click-inside-canvas message is acted on. Every other surface message
            // type is ignored here.
            if (messageType == SurfaceMessageType.RightClickInsideCanvas)
            {
                OnSurfaceRightClickInsideCanvas(eventArgs.Message);
            }
        }
        protected override void OnSurfaceCanvasRectChanged()
        {
            // The base update runs before the toolbars are repositioned, so UpdateToolbarLocation
            // reads the new Surf.CanvasRectangle.
            base.OnSurfaceCanvasRectChanged();
            UpdateToolbarLocation();
            Surf.Invalidate();
        }
        protected override void OnSurfaceCanvasResizing(bool resizing)
        {
            base.OnSurfaceCanvasResizing(resizing);
            // Toolbars are hidden for the whole resize and shown again when it ends.
            ShowToolbar(!resizing);
        }
        private void OnSurfaceRightClickInsideCanvas(string msg)
        {
            // A right-click while a drawing tool is active only drops back to no tool. A second
            // right-click then opens the menu at the cursor.
            if (Surf.DrawingMode != DrawingModes.None)
            {
                Surf.DrawingMode = DrawingModes.None;
                return;
            }
            Point cursorPos = GetCursorLocation();
            contextMenu.Show(cursorPos);
        }
        private void OnScreenshotToolbarFinished(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }
        private void OnScreenshotToolbarCanceled(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        private void OnScreenshotToolbarResumed(object sender, EventArgs e)
        {
            CurrentCaptureState = CaptureState.CAPTURING;
        }
        /// <summary>
        /// Only a ScreenshotToolbar sender is accepted, because SharingDest is read from it. The
        /// form is hidden and its result set to OK before Export runs. The Export return value is
        /// not used, so the result is OK whatever the share outcome.
        /// </summary>
        private void OnScreenshotToolbarSharingTo(object sender, EventArgs e)
        {
            ScreenshotToolbar screenshotToolbar = sender as ScreenshotToolbar;
            if (screenshotToolbar == null)
                return;
            this.Hide();
            DialogResult = DialogResult.OK;
            using (ShareDestionation shareImage = new ShareDestionation(screenshotToolbar.SharingDest))
            {
                shareImage.Export(Surf);
            }
        }
        /// <summary>
        /// Both toolbars start hidden and work on the same Surf. Sizes start at the small values
        /// UNEDITING_HEIGHT and NORMAL_WIDTH, while placement reserves room for EDITING_HEIGHT and
        /// WIDDER_WIDTH. Only the operation bar raises Resumed, which returns to capturing.
        /// </summary>
        private void CreateToolbar()
        {
            screenshotDrawbar = new ScreenshotDrawToolbar();
            screenshotDrawbar.Visible = false;
            screenshotDrawbar.Surf = Surf;
            Controls.Add(screenshotDrawbar);
            screenshotDrawbar.Height = screenshotDrawbar.UNEDITING_HEIGHT;
            screenshotDrawbar.Finished += OnScreenshotToolbarFinished;
            screenshotDrawbar.Canceled += OnScreenshotToolbarCanceled;
            screenshotDrawbar.SharingTo += OnScreenshotToolbarSharingTo;
            screenshotOperBar = new ScreenshotOperToolbar();
            screenshotOperBar.Visible = false;
            screenshotOperBar.Surf = Surf;
            Controls.Add(screenshotOperBar);
            screenshotOperBar.Width = screenshotOperBar.NORMAL_WIDTH;
            screenshotOperBar.Finished += OnScreenshotToolbarFinished;
            screenshotOperBar.Canceled += OnScreenshotToolbarCanceled;
            screenshotOperBar.Resumed += OnScreenshotToolbarResumed;
            screenshotOperBar.SharingTo += OnScreenshotToolbarSharingTo;
        }
        private void ShowToolbar(bool show)
        {
            // Both toolbars always share one visibility.
            screenshotOperBar.Visible = screenshotDrawbar.Visible = show;
            if (show)
            {
                // The operation bar is brought forward last, so it sits on top where the two
                // overlap.
                screenshotDrawbar.BringToFront();
                screenshotOperBar.BringToFront();
            }
        }
        /// <summary>
        /// The draw bar goes below the canvas if its full EDITING_HEIGHT fits on the screen, else
        /// above it, else inside the canvas bottom. It is right-aligned to the canvas unless that
        /// makes Left negative. The operation bar goes right of the canvas, else left, else inside.
        /// Example: Bottom 900, margin 2, EDITING_HEIGHT 80, screen Bottom 1080 gives 982 ≤ 1080,
        /// so Top = 902.
        /// </summary>
        private void UpdateToolbarLocation()
        {
            this.SuspendLayout();
            // A 2-pixel gap scaled for the current DPI separates canvas and toolbars.
            int margin = DpiProcessor.GetScaledValue(2, ScaleXY.Y);
            Rectangle canvasRect = Surf.CanvasRectangle;
            bool isSmallSize = false;
            //prefer below canvas
            Rectangle screenBounds = ScreenProcessor.GetControlInsideScreenBounds(screenshotDrawbar, true);
            if (canvasRect.Bottom + margin + screenshotDrawbar.EDITING_HEIGHT <= screenBounds.Bottom)
            {
                screenshotDrawbar.Top = canvasRect.Bottom + margin;
            }
            //then above the canvas
            else if (canvasRect.Top - margin - screenshotDrawbar.Height >= screenBounds.Top)
            {
                screenshotDrawbar.Top = canvasRect.Top - margin - screenshotDrawbar.Height;
            }
            //finaly inside the canvas
            else
            {
                screenshotDrawbar.Top = canvasRect.Bottom - screenshotDrawbar.EDITING_HEIGHT;
                // Records that the draw bar sits inside the canvas bottom, so the operation bar is
                // later lifted above it.
                isSmallSize = true;
            }
            //prefer right-aligned
            if (canvasRect.Right - screenshotDrawbar.Width >= 0)
            {
                screenshotDrawbar.Left = canvasRect.Right - screenshotDrawbar.Width;
            }
            //then left-aligned
            else
            {
                screenshotDrawbar.Left = canvasRect.Left;
            }

            //prefer right
            screenBounds = ScreenProcessor.GetControlInsideScreenBounds(screenshotOperBar, true);
            if (canvasRect.Right + margin + screenshotOperBar.WIDDER_WIDTH <= screenBounds.Right)
            {
                screenshotOperBar.Left = canvasRect.Right + margin;
            }
            //then left
            else if (canvasRect.Left - margin - screenshotOperBar.Width >= screenBounds.Left)
            {
                screenshotOperBar.Left = canvasRect.Left - margin - screenshotOperBar.Width;
            }
            //finally inside
            else
            {
                // Fallback placement inside the canvas, keeping WIDDER_WIDTH plus margin from the
                // right edge.
                screenshotOperBar.Left = canvasRect.Right - margin - screenshotOperBar.WIDDER_WIDTH;
            }

            //bottom alignment
            if (canvasRect.Bottom - screenshotOperBar.Height >= 0)
            {
                screenshotOperBar.Top = canvasRect.Bottom - screenshotOperBar.Height;
                if (isSmallSize)
                {
                    // Lifts the operation bar by the draw bar's editing height plus margin plus 1,
                    // so the two do not overlap.
                    screenshotOperBar.Top -= (screenshotDrawbar.EDITING_HEIGHT + margin + 1);
                }
            }
            else
            {
                screenshotOperBar.Top = canvasRect.Top;
            }
            this.ResumeLayout();
        }
        protected override void OnCurrentCaptureStateChanged()
        {
            base.OnCurrentCaptureStateChanged();
            // Only CAPTURING and EDITING change toolbar visibility. Any other state leaves it as
            // it was.
            switch (CurrentCaptureState)
            {
                case CaptureState.CAPTURING:
                    ShowToolbar(false);
                    break;
                case CaptureState.EDITING:
                    ShowToolbar(true);
                    break;
            }
            // Repaint so the capture tips appear or disappear with the state.
            this.Invalidate();
        }
        private void UndoSurfaceOperation()
        {
            if (isUndoing) return;
            isUndoing = true;
            try
            {
                // Selection is cleared before undo runs. Undo errors are logged and swallowed, so
                // the form stays usable.
                this.Surf.DeselectAllElements();
                this.Surf.Undo();
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Failed in undo edit, {0}.", ex.Message);
            }
            finally
            {
                isUndoing = false;
            }
        }
        /// <summary>
        /// Returns the destination's Export result. An exception shows a localized error box and
        /// yields false. The destination is disposed on every path.
        /// </summary>
        private bool CopySurfaceImageToClipboard()
        {
            try
            {
                using (ClipboardDestionation cp = new ClipboardDestionation())
                {
                    return cp.Export(Surf);
                }
            }
            catch (Exception ex)
            {
                MessageBoxForm.Show(Lang.Get("CommFaildCopyToClipboard") + "\n" + ex.Message, App.Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }

        /// <summary>
        /// Replaces the designer's fixed English texts with localized ones and sets the title to
        /// the app name.
        /// </summary>
        private void OnLanguageChanged()
        {
            Text = App.Name;
            contMenuUndo.Text = Lang.Get("PaintEditUndo");
            contMenuCopy.Text = Lang.Get("ButtonCopyToClipboard");
            contMenuSave.Text = Lang.Get("ButtonSave");
            contMenuCancel.Text = Lang.Get("ButtonCancel");
        }

        private void contMenuUndo_Click(object sender, EventArgs e)
        {
            UndoSurfaceOperation();
        }
        /// <summary>
        /// Unlike Ctrl+C, this path has no delay window or state check.
        /// </summary>
        private void contMenuCopy_Click(object sender, EventArgs e)
        {
            if (CopySurfaceImageToClipboard())
                DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// Same save flow as Ctrl+S, without the EDITING check.
        /// </summary>
        private void contMenuSave_Click(object sender, EventArgs e)
        {
            using (FileDialogDestionation saveImage = new FileDialogDestionation())
            {
                if (saveImage.Export(Surf))
                {
                    DialogResult = DialogResult.OK;
                }
            }
        }
        private void contMenuCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void toolStripDrawing_Click(object sender, EventArgs e)
        {
            lastMouseUpTime = Kernel32.GetTickCount();
        }

        private void toolStripOperation_Click(object sender, EventArgs e)
        {
            lastMouseUpTime = Kernel32.GetTickCount();
        }

        private void toolStripDrawCfg_Click(object sender, EventArgs e)
        {
            lastMouseUpTime = Kernel32.GetTickCount();
        }

        private void toolStripShareSub_Click(object sender, EventArgs e)
        {
            lastMouseUpTime = Kernel32.GetTickCount();
        }

        private void picboxSubMenuTop_MouseUp(object sender, MouseEventArgs e)
        {
            lastMouseUpTime = Kernel32.GetTickCount();
        }

        private void picboxSubMenuLeft_MouseUp(object sender, MouseEventArgs e)
        {
            lastMouseUpTime = Kernel32.GetTickCount();
        }

        private void toolStripDrawing_MouseUp(object sender, MouseEventArgs e)
        {
            lastMouseUpTime = Kernel32.GetTickCount();
        }

        private void toolStripOperation_MouseUp(object sender, MouseEventArgs e)
        {
            lastMouseUpTime = Kernel32.GetTickCount();
        }

        private void toolStripDrawCfg_MouseUp(object sender, MouseEventArgs e)
        {
            lastMouseUpTime = Kernel32.GetTickCount();
        }

        private void toolStripShareSub_MouseUp(object sender, MouseEventArgs e)
        {
            lastMouseUpTime = Kernel32.GetTickCount();
        }

        private void toolStripDrawing_DoubleClick(object sender, EventArgs e)
        {
            lastMouseUpTime = Kernel32.GetTickCount();
        }

        private void toolStripOperation_DoubleClick(object sender, EventArgs e)
        {
            lastMouseUpTime = Kernel32.GetTickCount();
        }

        private void toolStripDrawCfg_DoubleClick(object sender, EventArgs e)
        {
            lastMouseUpTime = Kernel32.GetTickCount();
        }

        private void toolStripShareSub_DoubleClick(object sender, EventArgs e)
        {
            lastMouseUpTime = Kernel32.GetTickCount();
        }

        protected override void Dispose(bool disposing)
        {
            // components owns contextMenu, because the menu was built with that container, so the
            // menu is released here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup of the context menu: Undo, separator, Copy, Save, separator, Cancel. Its
        /// English texts are overwritten by OnLanguageChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CaptureFormWithEdit));
            this.contextMenu = new ContextMenuStrip(this.components);
            this.contMenuUndo = new ToolStripMenuItemEx();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.contMenuCopy = new ToolStripMenuItemEx();
            this.contMenuSave = new ToolStripMenuItemEx();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.contMenuCancel = new ToolStripMenuItemEx();
            this.contextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new ToolStripItem[] {
                this.contMenuUndo,
                this.toolStripSeparator1,
                this.contMenuCopy,
                this.contMenuSave,
                this.toolStripSeparator2,
                this.contMenuCancel});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new Size(183, 136);
            // 
            // contMenuUndo
            // 
            this.contMenuUndo.Font = new Font("微软雅黑", 9F);
            this.contMenuUndo.ForeColor = Color.White;
            this.contMenuUndo.HoverForeColor = Color.White;
            this.contMenuUndo.HoverImage = null;
            this.contMenuUndo.Name = "contMenuUndo";
            this.contMenuUndo.NormalForeColor = Color.White;
            this.contMenuUndo.NormalImage = null;
            this.contMenuUndo.Padding = new Padding(0, 5, 0, 5);
            this.contMenuUndo.Size = new Size(182, 30);
            this.contMenuUndo.Text = "Undo";
            this.contMenuUndo.Click += new EventHandler(this.contMenuUndo_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(179, 6);
            // 
            // contMenuCopy
            // 
            this.contMenuCopy.Font = new Font("微软雅黑", 9F);
            this.contMenuCopy.ForeColor = Color.White;
            this.contMenuCopy.HoverForeColor = Color.White;
            this.contMenuCopy.HoverImage = null;
            this.contMenuCopy.Name = "contMenuCopy";
            this.contMenuCopy.NormalForeColor = Color.White;
            this.contMenuCopy.NormalImage = null;
            this.contMenuCopy.Padding = new Padding(0, 5, 0, 5);
            this.contMenuCopy.Size = new Size(182, 30);
            this.contMenuCopy.Text = "Copy to clipboard";
            this.contMenuCopy.Click += new EventHandler(this.contMenuCopy_Click);
            // 
            // contMenuSave
            // 
            this.contMenuSave.Font = new Font("微软雅黑", 9F);
            this.contMenuSave.ForeColor = Color.White;
            this.contMenuSave.HoverForeColor = Color.White;
            this.contMenuSave.HoverImage = null;
            this.contMenuSave.Name = "contMenuSave";
            this.contMenuSave.NormalForeColor = Color.White;
            this.contMenuSave.NormalImage = null;
            this.contMenuSave.Padding = new Padding(0, 5, 0, 5);
            this.contMenuSave.Size = new Size(182, 30);
            this.contMenuSave.Text = "Save As";
            this.contMenuSave.Click += new EventHandler(this.contMenuSave_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(179, 6);
            // 
            // contMenuCancel
            // 
            this.contMenuCancel.Font = new Font("微软雅黑", 9F);
            this.contMenuCancel.ForeColor = Color.White;
            this.contMenuCancel.HoverForeColor = Color.White;
            this.contMenuCancel.HoverImage = null;
            this.contMenuCancel.Name = "contMenuCancel";
            this.contMenuCancel.NormalForeColor = Color.White;
            this.contMenuCancel.NormalImage = null;
            this.contMenuCancel.Padding = new Padding(0, 5, 0, 5);
            this.contMenuCancel.Size = new Size(182, 30);
            this.contMenuCancel.Text = "Cancel";
            this.contMenuCancel.Click += new EventHandler(this.contMenuCancel_Click);
            // 
            // CaptureFormWithEdit
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(620, 493);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Location = new Point(0, 0);
            this.Name = "CaptureFormWithEdit";
            this.ShowIcon = false;
            this.Text = "CaptureFormWithEdit";
            this.contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
