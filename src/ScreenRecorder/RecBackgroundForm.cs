/*
 * Shows a borderless, topmost form spread over every screen that marks the recording region, runs
 * a countdown before recording, and keeps an owned toolbar, a centring gripper and a webcam
 * preview box lined up with that region. The region is held in this form's client coordinates, and
 * the RecRegion setter sends every change through OnRecRegionSet, which moves the toolbar, gripper
 * and camera bounds. The toolbar and Rec.MoveRegionLocation get screen coordinates, made by adding
 * the form's Left/Top or Location. After Shown, an optional one-second countdown raises
 * CountdownFinished and places the toolbar. Recorder events bound in the constructor switch the
 * recording flag and border animation, and both an error and a stop close the form.
 */
using Zenvitor.ScreenRecorder.Controls;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Zenvitor.ScreenRecorder.Drawing;
using Zenvitor.ScreenRecorder.BaseForms;
using Zenvitor.Utils.MouseHook;
using Zenvitor.Utils.Record;
using log4net;

namespace Zenvitor.ScreenRecorder
{
    /// <summary>
    /// 录制背景窗体
    /// </summary>
    partial class RecBackgroundForm : BaseForms.BaseForm
    {
        /// <summary>
        /// Exists only when the constructor got hasGripper; every gripper method checks it for null
        /// first.
        /// </summary>
        private RecRegionMovingForm movingGripper;
        /// <summary>
        /// True between a gripper mouse-down and mouse-up; only mouse-up reads it, to decide
        /// whether the toolbar's editing display needs updating.
        /// </summary>
        private bool gripperMoving = false;
        private bool countingDown = false;
        private bool recording = false;

        /// <summary>
        /// Held in client coordinates of this form, not screen coordinates; assign it through
        /// RecRegion so that OnRecRegionSet runs.
        /// </summary>
        private Rectangle recRegion = Rectangle.Empty;
        /// <summary>
        /// Region at the start of a gripper drag, converted to screen coordinates by offsetting
        /// with the form Location.
        /// </summary>
        private Rectangle gripperStartBounds = Rectangle.Empty;
        private RecCountdownForm countDownForm = null;
        /// <summary>
        /// Seconds left in the countdown; each timer tick takes one off, so 3 gives the ticks 2, 1
        /// and 0.
        /// </summary>
        private int countDown = 3;
        private log4net.ILog log = LogManager.GetLogger(typeof(RecBackgroundForm));
        private AnimateRectangle animateRect = null;
        private VideoRecControlForm toolBar = null;
        /// <summary>
        /// Pointer position at mouse-down in screen coordinates, so a drag delta can be measured
        /// even while the region moves under it.
        /// </summary>
        private Point mouseDownPos = Point.Empty;
        /// <summary>
        /// Region as it was at mouse-down, in client coordinates; each drag step starts from it
        /// rather than from the current region.
        /// </summary>
        private Rectangle mouseDownRecRegion = Rectangle.Empty;
        private bool mouseIsDown = false;
        /// <summary>
        /// Client x of the toolbar's centre, set by ReLocateToolbar and reused by
        /// ReLocationToolbar; it is 0 until ReLocateToolbar first runs.
        /// </summary>
        private int toolbarCenter = 0;

        /// <summary>
        /// 是否显示动态标线
        /// </summary>
        public bool ShowAnimatingBorder { get; set; }

        /// <summary>
        /// 是否显示倒计时
        /// </summary>
        public bool ShowCountdown { get; set; }

        /// <summary>
        /// 倒计时是否相对于屏幕。如果不是，则相对于录制区域
        /// </summary>
        public bool CountDownCenterScreen { get; set; }

        /// <summary>
        /// 倒计时结束时是否自动显示工具栏
        /// <remarks>如果录制区域是固定大小的，则无需自动显示工具栏</remarks>
        /// </summary>
        public bool AutoShowToolbar { get; set; }

        /// <summary>
        /// The toolbar keeps the place it got when shown while the region moves (the area around
        /// the mouse follows the pointer, and the toolbar must stay where it can be clicked).
        /// </summary>
        public bool KeepToolbarPlace { get; set; }

        /// <summary>
        /// 录制窗体设置
        /// </summary>
        public Rectangle RecRegion
        {
            get { return recRegion; }
            // Private, so outside callers go through SetRecRegion; every assignment, even of an
            // equal rectangle, re-runs OnRecRegionSet.
            private set
            {
                recRegion = value;
                OnRecRegionSet();
            }
        }

        /// <summary>
        /// 音量指示
        /// </summary>
        public PictureBox AudioFeedbackControl
        {
            get
            {
                // Null when the form was built without a toolbar.
                if (toolBar != null)
                {
                    return toolBar.AudioVuMeter;
                }
                return null;
            }
        }

        /// <summary>
        /// 工具栏是否可见
        /// </summary>
        public bool ToolbarVisible
        {
            get
            {
                bool visible = false;
                // A minimized toolbar counts as not visible, even though its Visible flag is still
                // true.
                if (toolBar != null && toolBar.Visible && toolBar.WindowState == FormWindowState.Normal)
                {
                    visible = true;
                }
                else
                {
                    visible = false;
                }
                return visible;
            }
        }

        /// <summary>
        /// 优选的显示屏幕
        /// <remarks>默认为主屏幕</remarks>
        /// </summary>
        public Screen PreferredScreen { get; set; }

        /// <summary>
        /// 显示或隐藏工具栏
        /// </summary>
        /// <param name="show">是否显示</param>
        public void ShowToolbar(bool show = true)
        {
            // Without a toolbar this does nothing; showing also brings it to the front, and hiding
            // leaves its window state alone.
            if (toolBar != null)
            {
                if (show)
                {
                    toolBar.Show();
                    toolBar.BringToFront();
                    return;
                }
                toolBar.Hide();
            }
        }

        /// <summary>
        /// 最小化或还原工具栏
        /// </summary>
        /// <param name="mini">是否最小化</param>
        public void MinimizeToolbar(bool mini = false)
        {
            // Restoring only sets Normal and does not bring the toolbar to the front; minimizing
            // does both.
            if (toolBar != null)
            {
                if (mini)
                {
                    toolBar.WindowState = FormWindowState.Minimized;
                    toolBar.BringToFront();
                    return;
                }
                toolBar.WindowState = FormWindowState.Normal;
            }
        }

        /// <summary>
        /// 设置录制区域（屏幕坐标）
        /// </summary>
        /// <param name="rect">录制区域</param>
        public void SetRecRegion(Rectangle rect)
        {
            // Only the location is converted from screen to client; the size stays the same.
            // Example: if the form's left edge is at -1920 because a screen sits left of the
            // primary, screen point (100, 50) becomes client point (2020, 50).
            rect.Location = this.PointToClient(rect.Location);
            RecRegion = rect;
        }

        /// <summary>
        /// 隐藏移动夹
        /// </summary>
        public void HideMovingGripper()
        {
            // Besides hiding, this recentres the gripper on the current region, so it is in place
            // when it is next shown.
            ReLocateGrippoer(false);
        }

        /// <summary>
        /// 倒计时完毕时触发
        /// </summary>
        public event EventHandler CountdownFinished = (s, e) => { };


        /// <summary>
        /// 初始化一个RecBackgroundForm对象
        /// </summary>
        /// <param name="hasToolbar">是否有工具栏</param>
        /// <param name="hasGripper">是否有移动夹</param>
        public RecBackgroundForm(bool hasToolbar, bool hasGripper)
        {
            // Must come first: cameraShowBox and countDownTimer are created by
            // InitializeComponent.
            InitializeComponent();
            Icon = ResMgr.Table.AppIcon; // 初始化图标
            DisableUserClose = true; // 禁止用户关闭
            PreferredScreen = Screen.PrimaryScreen; // 默认优选主屏幕
            DoubleBuffered = !SystemOperation.IsXPorOlder(); // 双缓冲
            // The form covers the union of all screens, so any region on any screen fits inside
            // its client area.
            this.Bounds = ScreenProcessor.GetAllScreenBounds(); // 确定边界

            TopMost = true;
            ShowAnimatingBorder = true; // 默认显示动态标线
            ShowCountdown = true; // 显示倒计时

            // 摄像头窗体
            cameraShowBox.Controls.Add(new UCWebcamPlayer()
            {
                Dock = DockStyle.Fill,
                Margin = Padding.Empty,
                Padding = Padding.Empty,
                Transparent = true
            });
            // Until a region is set the camera box may use the whole form; OnRecRegionSet then
            // narrows it to the region.
            cameraShowBox.ParentBounds = this.Bounds;

            // The toolbar is created before the recorder events are bound and while RecRegion is
            // still empty, so its first EditRegion is a zero-size rectangle at the form's corner.
            if (hasToolbar)
            {
                CreateToolbar(); // 工具栏
            }

            if (hasGripper)
            {
                CreateMovingGripper(); // 位置调整拖拉头
            }
            BindRecEvents();
        }

        /// <summary>
        /// The colour and key are set here rather than in the designer, where the back colour is
        /// white.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // 设置为鲜绿，目的是为了和录制区域的绿色不冲突。
            BackColor = Color.FromArgb(Color.LimeGreen.R - 1, Color.LimeGreen.G + 1, Color.LimeGreen.B - 1);
            // 透明关键色
            TransparencyKey = BackColor;

            // Hooked after load, so the designer's initial Visible = false does not log.
            cameraShowBox.VisibleChanged += OnCameraShowBoxChanged;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // With a countdown, the toolbar is not placed now; countDownTimer_Tick places it when
            // the count reaches zero.
            if (ShowCountdown)
            {
                countingDown = true;
                ShowCountdownForm();
                countDownTimer.Start();
                return;
            }
            // 录制过程中会强制隐藏屏幕的鼠标指针，如果返回后显示工具栏，用户这时会无法进行操作，所以计划任务的情况下不会自动显示工具栏。
            ReLocateToolbar(AppConfig.RecShowRecordingToolbar && !AppConfig.RecFromScheduledTask);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // Cleanup runs only when no handler cancelled the close, so a cancelled close leaves
            // the recorder events bound and the preview running.
            if (!e.Cancel)
            {
                UnBindRecEvents();
                countingDown = false;
                // Stops the webcam preview that OnToolbarSelectedCamChanged started for the
                // selected device.
                if (toolBar != null && toolBar.SelectedWebcam != null)
                {
                    RecordProcessor.StopWebcamDevicePreview(toolBar.SelectedWebcam);
                }
                if (animateRect != null)
                {
                    animateRect.Stop();
                }
            }
        }
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            // Runs after the form has closed; the toolbar reference is cleared so later calls such
            // as ShowToolbar become no-ops.
            if (toolBar != null)
            {
                toolBar.DoClose();
                toolBar = null;
            }
            if (movingGripper != null)
            {
                movingGripper.DoClose();
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // A drag is only armed while recording, with the animated border on and region moving
            // enabled; otherwise mouseIsDown stays false and OnMouseMove ignores the pointer.
            if (recording && ShowAnimatingBorder && AppConfig.RecEnableMoveRegion)
            {
                mouseIsDown = true;
                mouseDownPos = this.PointToScreen(e.Location);
                mouseDownRecRegion = RecRegion;
            }
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // mouseIsDown is checked as well, so plain hovering over the form moves nothing.
            if (recording && mouseIsDown && AppConfig.RecEnableMoveRegion)
            {
                MoveRecRegion(this.PointToScreen(e.Location));
            }
        }

        /// <summary>
        /// 鼠标保持按下状态移动窗体
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // The toolbar is told only when a drag was actually in progress; mouseIsDown is
            // cleared afterwards in every case.
            if (mouseIsDown && toolBar != null)
            {
                toolBar.UpdateEditingShow();
            }
            mouseIsDown = false;
            // Repaints so the border is drawn again with the drag flag now false.
            Invalidate();
        }


        /// <summary>
        /// 绘制
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (animateRect != null)
            {
                // The last argument is true only while a recording-time drag is in progress.
                animateRect.Draw(e.Graphics, RecRegion, recording && mouseIsDown);
            }
        }

        private void countDownTimer_Tick(object sender, EventArgs e)
        {
            // Runs once a second (Interval 1000 in the designer); the new value is shown before
            // the zero check, so 0 is displayed briefly.
            --countDown;
            if (countDownForm != null)
            {
                countDownForm.UpdateCountdown(countDown);
            }
            if (countDown <= 0)
            {
                // Stopped at once, so the finish block below runs only on the tick that reaches
                // zero.
                countDownTimer.Stop();
                // 等待UI刷新完毕
                System.Threading.Thread.Sleep(300);
                if (toolBar != null)
                {
                    // The toolbar is placed only now, once the countdown is over, with its
                    // visibility taken from configuration.
                    ReLocateToolbar(AppConfig.RecShowRecordingToolbar);
                }
                countingDown = false;

                if (countDownForm != null)
                {
                    countDownForm.DoClose();
                    countDownForm = null;
                }
                // Raised last, after countingDown is cleared and the countdown form is closed.
                CountdownFinished(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Must be called after RecRegion is set when CountDownCenterScreen is false; an empty
        /// region gives a zero-size countdown window.
        /// </summary>
        private void ShowCountdownForm()
        {
            countDownForm = new RecCountdownForm();
            countDownForm.Owner = this;
            countDownForm.TopMost = true;
            if (CountDownCenterScreen)
            {
                // Uses the screen holding this form once its handle exists, otherwise the primary
                // screen.
                countDownForm.Bounds = IsHandleCreated ? Screen.FromHandle(this.Handle).Bounds : Screen.PrimaryScreen.Bounds;
            }
            else
            {
                // 倒计时窗口大小和录制窗口大小一致
                countDownForm.Bounds = new Rectangle(Left + RecRegion.Left, Top + RecRegion.Top, RecRegion.Width, RecRegion.Height);
            }
            countDownForm.Show();
            // Shows the starting value right away instead of waiting for the first tick.
            countDownForm.UpdateCountdown(countDown);
        }

        private void OnRecRegionSet()
        {
            // The border animator is created on the first region assignment and then kept; turning
            // ShowAnimatingBorder off later does not remove it.
            if (ShowAnimatingBorder && animateRect == null)
            {
                animateRect = new AnimateRectangle(this);
            }

            if (toolBar != null)
            {
                // The toolbar gets the region in screen coordinates: the form's Left/Top plus the
                // client rectangle.
                toolBar.EditRegion = new Rectangle(Left + RecRegion.Left, Top + recRegion.Top, RecRegion.Width, RecRegion.Height);
                // With KeepToolbarPlace the toolbar stays where it was, and toolbarCenter keeps
                // the older centre.
                if (!KeepToolbarPlace)
                {
                    ReLocateToolbar(toolBar.Visible);
                }
            }

            if (movingGripper != null)
            {
                // The gripper keeps its current visibility but is recentred on the new region.
                ReLocateGrippoer(movingGripper.Visible);
            }

            // 更改摄像头显示框的可用区域为录制窗体
            cameraShowBox.ParentBounds = RecRegion;
        }

        /// <summary>
        /// 创建工具栏
        /// </summary>
        private void CreateToolbar()
        {
            toolBar = new VideoRecControlForm();
            // Starting place: centred across all screens and two toolbar heights above their
            // bottom edge, for example x = 960 - 200 = 760 for a 1920-wide span and a 400-wide
            // toolbar; ReLocateToolbar replaces it later.
            toolBar.Location = new Point(Bounds.Left + Bounds.Width / 2 - toolBar.Width / 2, Bounds.Bottom - toolBar.Height * 2);
            toolBar.Owner = this;
            toolBar.StartPosition = FormStartPosition.Manual;

            toolBar.EditRegion = new Rectangle(Left + RecRegion.Left, Top + recRegion.Top, RecRegion.Width, RecRegion.Height); // 编辑区域和录制区域一致
            // The toolbar starts hidden; OnShown or the end of the countdown decides whether it is
            // shown.
            ShowToolbar(false);

            // 更改摄像头
            toolBar.SelectedWebcamChanged += OnToolbarSelectedCamChanged;
            // Only width changes are handled; ReLocationToolbar recentres without running the full
            // placement.
            toolBar.WidthChange += ReLocationToolbar;
        }

        /// <summary>
        /// 优化摄像头分辨率
        /// 先找到一个最佳的分辨率，然后替换
        /// </summary>
        /// <param name="device">摄像头设备</param>
        private void OptimizeCameraResolution(WebCamDevice device)
        {
            if (device == null)
            {
                return;
            }

            var props = device.DeviceProperties;
            if (props == null || props.Length == 0)
            {
                return;
            }

            // The target is half the region width, kept within 320..480. Example: a 1280-wide
            // region gives 640, clamped to 480; a 500-wide region gives 250, raised to 320.
            int targetWidth = RecRegion.Width / 2;
            targetWidth = targetWidth > 480 ? 480 : (targetWidth < 320 ? 320 : targetWidth);
            int minSpan = int.MaxValue;
            WebCamDevice.DeviceProperty optimizedProp = null;
            foreach (var item in props)
            {
                // The frame width closest to the target wins; on a tie the earlier entry stays
                // because the test is strict. Example: with target 480, widths 320, 640 and 1280
                // give spans 160, 160 and 800, so 320 is chosen.
                int span = Math.Abs(item.FrameSize.Width - targetWidth);
                if (span < minSpan)
                {
                    optimizedProp = item;
                    minSpan = span;
                }
            }

            if (optimizedProp != null)
            {
                device.ChangeResolution(optimizedProp.Index);
            }
        }

        /// <summary>
        /// 当视频源改变之后
        /// </summary>
        /// <param name="sender">工具栏</param>
        /// <param name="args">新旧视频源</param>
        private void OnToolbarSelectedCamChanged(object sender, VideoRecControlForm.SelectedWebcamChangedEventArgs args)
        {
            // The old preview is stopped before the new one starts, so at most one device previews
            // into the player.
            if (args.OldDevice != null)
            {
                RecordProcessor.StopWebcamDevicePreview(args.OldDevice);
            }
            if (args.NewDevice != null)
            {
                // The preview is drawn into the handle of the webcam player the constructor added
                // to the camera box; without that player no preview starts.
                var player = cameraShowBox.Controls.OfType<UCWebcamPlayer>().FirstOrDefault();
                if (player != null)
                {
                    RecordProcessor.StartWebcamDevicePreview(args.NewDevice, player.Handle);
                }
            }
            // The box is hidden when the selection is cleared, which also fires
            // OnCameraShowBoxChanged.
            cameraShowBox.Visible = args.NewDevice != null;
        }

        private void OnCameraShowBoxChanged(object sender, EventArgs e)
        {
            if (cameraShowBox.Visible)
            {
                log.InfoFormat("Camera box shown at {0}, {1}; {2}, {3}.", cameraShowBox.Left, cameraShowBox.Top, cameraShowBox.Width, cameraShowBox.Height);
            }
            else
            {
                log.Info("Camera box hided.");
            }
        }

        /// <summary>
        /// This runs when the toolbar width changes. It re-centres the toolbar on the centre that
        /// ReLocateToolbar last gave it (the region's; with KeepToolbarPlace the region's when the
        /// toolbar was placed) and clamps it to the width of the screen that holds the region, with
        /// no vertical change.
        /// </summary>
        private void ReLocationToolbar()
        {
            // toolbarCenter is client-relative, so Left is added to get the screen x. Example:
            // centre 500 and a toolbar that grew to 600 give a left edge at 200 + Left.
            int toolbarLeft = toolbarCenter - toolBar.Width / 2;
            toolBar.Left = toolbarLeft + Left;
            // The screen is the one holding the region, not the toolbar's screen that
            // ReLocateToolbar uses.
            Rectangle screen = Screen.FromRectangle(RectangleToScreen(RecRegion)).Bounds;
            if (toolBar.Left < screen.Left)
            {
                toolBar.Left = screen.Left;
            }
            if (toolBar.Left + toolBar.Width > screen.Right)
            {
                toolBar.Left = screen.Right - toolBar.Width;
            }
         }

        private void ReLocateToolbar(bool visible)
        {
            if (toolBar == null)
            {
                return;
            }

            // 一定要显示在窗体所在的全屏
            Rectangle screenWorkArea = Screen.PrimaryScreen.Bounds;
            // Screen choice: the toolbar's own screen once its handle exists, otherwise
            // PreferredScreen, otherwise the primary screen.
            if (toolBar.IsHandleCreated)
            {
                screenWorkArea = Screen.FromHandle(toolBar.Handle).Bounds;
            }
            else if (PreferredScreen != null)
            {
                screenWorkArea = PreferredScreen.Bounds;
            }

            // Both values are client x; Left is added when the toolbar is positioned.
            toolbarCenter = RecRegion.Left + RecRegion.Width / 2;
            int toolbarLeft = toolbarCenter - toolBar.Width / 2;

            // First choice: 12 pixels below the region. Example: region (100, 100, 800, 600) and a
            // 400x40 toolbar with the form at the origin give top 712 and left 300, fitting a
            // screen that ends at 1080.
            int top = RecRegion.Bottom + 12;
            if (top + toolBar.Height + Top <= screenWorkArea.Bottom)
            {
                toolBar.Location = new Point(toolbarLeft + Left, top + Top);
                toolBar.Visible = visible;
                return;
            }

            // Second choice: 12 pixels above the region, used when the toolbar would pass the
            // screen bottom, for example when the region ends at 1050.
            top = RecRegion.Top - 12 - toolBar.Height;
            if (top + Top >= screenWorkArea.Top)
            {
                toolBar.Location = new Point(toolbarLeft + Left, top + Top);
                toolBar.Visible = visible;
                return;
            }

            // 上下都找不到，只要使他保证在屏幕内
            toolBar.Left = toolbarLeft + Left;
            // Last resort: three toolbar heights above the screen bottom, keeping the centred x,
            // which may overlap the region.
            toolBar.Top = screenWorkArea.Bottom - toolBar.Height * 3;
            toolBar.Visible = visible;
            if (visible)
            {
                log.Info("Toolbar will not be visible.");
            }
        }

        /// <summary>
        /// 移动录制区域
        /// </summary>
        /// <param name="curMousePos">当前mousePos</param>
        private void MoveRecRegion(Point curMousePos)
        {
            // Clamping uses the union of all screens, so the region can cross from one screen to
            // another but not leave the form.
            Rectangle screenBounds = ScreenProcessor.GetAllScreenBounds();

            // 目标区域
            Point targetPoint = PointToScreen(mouseDownRecRegion.Location);
            // New top-left = region's screen position at mouse-down + pointer delta. Example:
            // start (100, 100) and a delta of (-150, 20) give (-50, 120), which the checks below
            // clamp to x = 0 when the screens start at 0.
            targetPoint.Offset(curMousePos.X - mouseDownPos.X, curMousePos.Y - mouseDownPos.Y);

            // 区域修正
            if (targetPoint.X < screenBounds.Left)
            {
                targetPoint.X = screenBounds.Left;
            }
            if (targetPoint.X + RecRegion.Width > screenBounds.Right)
            {
                targetPoint.X = screenBounds.Right - RecRegion.Width;
            }
            if (targetPoint.Y < screenBounds.Top)
            {
                targetPoint.Y = screenBounds.Top;
            }
            if (targetPoint.Y + RecRegion.Height > screenBounds.Bottom)
            {
                targetPoint.Y = screenBounds.Bottom - RecRegion.Height;
            }

            // Converted back to client coordinates because RecRegion is stored that way.
            Point clientPoint = PointToClient(targetPoint);
            RecRegion = new Rectangle(clientPoint, RecRegion.Size);

            // 通知录制引擎更改录制区域，所有的工作都进行偏移
            Rec.MoveRegionLocation(targetPoint.X, targetPoint.Y);

            // Refresh paints at once rather than waiting for the next paint, so the border follows
            // the drag.
            this.Refresh();
        }

        private void CreateMovingGripper()
        {
            movingGripper = new RecRegionMovingForm();
            movingGripper.Owner = this;
            movingGripper.TopMost = true;
            movingGripper.Visible = false;
            // The size set here is replaced by the 45x45 that ReLocateGrippoer sets each time it
            // places the gripper.
            movingGripper.Size = new System.Drawing.Size(38, 37);

            movingGripper.MouseDown += OnGripperMouseDown;
            movingGripper.MouseUp += OnGripperMouseUp;
            movingGripper.MouseDownMoving += OnGripperMouseDownMoving;
        }

        private void ReLocateGrippoer(bool visible)
        {
            if (movingGripper == null)
            {
                return;
            }

            movingGripper.Visible = visible;
            // The size is set before the centre is computed, because the offset uses the gripper's
            // width and height.
            movingGripper.Size = new System.Drawing.Size(45, 45);
            // Centre in client coordinates. Example: region (100, 100, 800, 600) and a 45x45
            // gripper give (477, 377), which is then converted to a screen point.
            Point pos = new Point(RecRegion.Left + (RecRegion.Width - movingGripper.Width) / 2, RecRegion.Top + (RecRegion.Height - movingGripper.Height) / 2);
            movingGripper.Location = this.PointToScreen(pos);
        }

        private void OnGripperMouseDown(object sender, MouseEventArgs e)
        {
            if (movingGripper != null)
            {
                gripperMoving = true;
                // Saved once per drag so each move is computed from the starting region rather
                // than by adding up small steps.
                gripperStartBounds = RecRegion;
                gripperStartBounds.Offset(this.Location);
                this.Invalidate();
                if (toolBar != null)
                {
                    toolBar.UpdateEditingShow();
                }
            }
        }
        private void OnGripperMouseUp(object sender, MouseEventArgs e)
        {
            if (gripperMoving && toolBar != null)
            {
                toolBar.UpdateEditingShow();
            }
            gripperMoving = false;
            this.Invalidate();
        }
        private void OnGripperMouseDownMoving(object sender, EventArgs e)
        {
            if (movingGripper != null)
            {
                Rectangle calculated = movingGripper.CalculateNewRegion(gripperStartBounds);
                // CalculateNewRegion works in screen coordinates, so the form Location is taken
                // off to store a client rectangle.
                calculated.Offset(-this.Location.X, -this.Location.Y);
                RecRegion = calculated;
                // 通知录制引擎更改录制区域 (in screen coordinates, as MoveRecRegion does)
                Rec.MoveRegionLocation(calculated.X + this.Location.X, calculated.Y + this.Location.Y);

                this.Refresh();
            }
        }


        #region 事件绑定
        /// <summary>
        /// 绑定录制事件
        /// </summary>
        private void BindRecEvents()
        {
            // Bound in the constructor and unbound on stop, on error or when a close goes through;
            // every handler below logs first and does its form work inside SafeInvokeCallback.
            Rec.onStart += OnRecStart;
            Rec.onError += OnRecError;
            Rec.onPaused += OnRecPaused;
            Rec.onResume += OnRecResume;
            Rec.onStopped += OnRecStopped;
        }

        /// <summary>
        /// 解绑录制事件
        /// </summary>
        private void UnBindRecEvents()
        {
            Rec.onStart -= OnRecStart;
            Rec.onError -= OnRecError;
            Rec.onPaused -= OnRecPaused;
            Rec.onResume -= OnRecResume;
            Rec.onStopped -= OnRecStopped;
        }

        private void OnRecStopped(string sessionID, enumRecStopType stopType, string outputFile)
        {
            log.DebugFormat("OnRecStopped {0}, {1}, {2}.", sessionID, stopType, outputFile);
            this.SafeInvokeCallback(() =>
            {
                // Clearing recording ends region dragging before the form closes.
                recording = false;
                if (animateRect != null)
                {
                    animateRect.Stop();
                }
                UnBindRecEvents();
                this.DoClose();
            });
        }
        private void OnRecResume(string identify)
        {
            log.DebugFormat("OnRecResume: {0}", identify);
            this.SafeInvokeCallback(() =>
            {
                // A resume during the countdown does not start the border animation.
                if (!countingDown && animateRect != null)
                {
                    animateRect.Start();
                }
            });
        }
        private void OnRecPaused(string identify, long millisecond)
        {
            log.DebugFormat("OnRecPaused: {0}, {1}.", identify, millisecond);
            this.SafeInvokeCallback(() =>
            {
                if (animateRect != null)
                {
                    animateRect.Stop();
                }
                // On pause the gripper is shown, centred on the region, so the region can be moved
                // while nothing is recorded.
                ReLocateGrippoer(true);
            });
        }
        private void OnRecError(string identify, enumErrorCode erroCode, string message)
        {
            log.DebugFormat("OnRecError: {0}, {1}, {2}.", identify, erroCode.ToString(), message);
            this.SafeInvokeCallback(() =>
                {
                    // The error path does the same as the stop path: recording ends, the animation
                    // stops, events are unbound and the form closes.
                    recording = false;
                    if (animateRect != null)
                    {
                        animateRect.Stop();
                    }
                    UnBindRecEvents();
                    this.DoClose();
                });
        }
        private void OnRecStart(string identify)
        {
            log.DebugFormat("OnRecStart {0}.", identify);
            this.SafeInvokeCallback(() =>
            {
                recording = true;
                // The move cursor is shown only when region moving is enabled, matching the check
                // in OnMouseDown.
                this.Cursor = AppConfig.RecEnableMoveRegion ? Cursors.SizeAll : Cursors.Default;

                if (animateRect != null)
                {
                    animateRect.Start();
                }
            });
        }
        #endregion
    }
}
