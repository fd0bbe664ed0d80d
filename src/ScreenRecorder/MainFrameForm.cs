/*
 * Draws the main window's custom header and bottom status strip on top of FrameForm and tracks
 * mouse state for the header's extra buttons. The right side holds a row of image buttons (close,
 * max, min, More, Message, Account, Buy), each rectangle placed to the left of its visible
 * right-hand neighbour. Tools and Share text buttons sit at the left. Mouse handlers set hover and
 * pressed flags, each setter invalidates its own rectangle, and DrawButtons picks the pressed,
 * hover or normal image from those flags. A reusable DisableMaskForm overlay covers the window
 * whenever it cannot take focus, and is also shown by hand around Account dialog calls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Zenvitor.CommUtilities;
using Zenvitor.ScreenRecorder.Drawing;

namespace Zenvitor.ScreenRecorder
{
	/// <summary>
	/// Base form for the main window; derived forms react to the More, Tools and Share buttons by
	/// overriding the empty virtual hooks near the end.
	/// </summary>
	public class MainFrameForm : FrameForm
	{
		/// <summary>
		/// Every header image button occupies a topButtonSize box, vertically centred as
		/// (HeaderHeight - height) / 2 + 1. The spacing separates the window controls, and twice
		/// the spacing separates More and the buttons to its left.
		/// </summary>
		private static readonly Size topButtonSize = DpiProcessor.GetScaledSize(16, 16);
		private static readonly Size topButtonImageSize = DpiProcessor.GetScaledSize(13, 13);
		private static readonly int topButtonSpacing = DpiProcessor.GetScaledValue(6);

		/// <summary>
		/// Text colours for the Tools and Share text buttons in their normal, hover and pressed
		/// states.
		/// </summary>
		private static readonly Color textNormolColor = Color.FromArgb(255, 255, 255);
		private static readonly Color textHoverColor = Color.FromArgb(150, 214, 255);
		private static readonly Color textDownColor = Color.FromArgb(0, 106, 174);

		/// <summary>
		/// These static pen and brushes are shared by all instances, so Dispose leaves them alone;
		/// the header brush is created on first access to WinHeaderBrush.
		/// </summary>
		private static Pen winHeaderTopPen = new Pen(ResMgr.Table.MainWinHeaderTopColor);
		private static Brush winHeaderBrush;
		private static Brush winTitleBrush = new SolidBrush(ResMgr.Table.MainWinTitleColor);

		/// <summary>
		/// Becomes the form's bottom padding in OnLoad and is the height of the strip that
		/// UpdateStatusBar invalidates and PaintStatusBar lays out.
		/// </summary>
		protected readonly int STATUS_HEIGHT = DpiProcessor.GetScaledValue(0, ScaleXY.Y);

		/// <summary>
		/// X where the Tools text starts, and where the Share text starts when Tools is hidden.
		/// </summary>
		private readonly int toolsRectLeft = DpiProcessor.GetScaledValue(57);
		/// <summary>
		/// Starts at a scaled 48 and is replaced by the measured width whenever ToolsStr changes.
		/// </summary>
		private int textToolsWidth = DpiProcessor.GetScaledValue(48);
		private readonly int textSpace = DpiProcessor.GetScaledValue(13);

		protected override Pen WinHeaderTopPen
		{
			get
			{
				return winHeaderTopPen;
			}
		}

		protected override Brush WinHeaderBrush
		{
			get
			{
				if (winHeaderBrush == null)
				{
					winHeaderBrush = new SolidBrush(ResMgr.Table.MainWinHeaderBackColor);
				}
				return winHeaderBrush;
			}
		}

		protected override Brush WinTitleBrush
		{
			get
			{
				return winTitleBrush;
			}
		}

		/// <summary>
		/// One overlay per form, reused for every show and hide. AutoDisableMask gates only the
		/// automatic shows in OnDeactivate and OnVisibleChanged.
		/// </summary>
		DisableMaskForm disableMask = new DisableMaskForm();
		public bool AutoDisableMask { get; set; } = true;

		/// <summary>
		/// Both status setters repaint only the status strip, and only when the text actually
		/// changes.
		/// </summary>
		private string recStatusStr = "Ready";
		public string RecStatusStr
		{
			get { return recStatusStr; }
			set
			{
				if (recStatusStr != value)
				{
					recStatusStr = value;
					UpdateStatusBar();
				}
			}
		}

		private string taskStatusStr = "No schedule task";
		public string TaskStatusStr
		{
			get { return taskStatusStr; }
			set
			{
				if (taskStatusStr != value)
				{
					taskStatusStr = value;
					UpdateStatusBar();
				}
			}
		}

		/// <summary>
		/// On change, repaints the task status area and switches between the hand and default
		/// cursor.
		/// </summary>
		private bool mouseInTaskStatusText = false;
		private bool MouseInTaskStatusText
		{
			get { return mouseInTaskStatusText; }
			set
			{
				if (mouseInTaskStatusText != value)
				{
					mouseInTaskStatusText = value;
					this.Invalidate(TaskStatusRect);
					this.Cursor = mouseInTaskStatusText ? Cursors.Hand : Cursors.Default;
				}
			}
		}

		/// <summary>
		/// Recomputed on every PaintStatusBar from the measured task status text.
		/// </summary>
		private Rectangle taskStatusRect = Rectangle.Empty;
		protected Rectangle TaskStatusRect
		{
			get { return taskStatusRect; }
			set { taskStatusRect = value; }
		}

		/// <summary>
		/// NoWrap|NoClip; the constructor adds vertical centring. This format and the three brushes
		/// below belong to the instance and are disposed in Dispose.
		/// </summary>
		private StringFormat statusStrFmt = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip);
		private Brush statusNormalBrush = new SolidBrush(ResMgr.Table.StatusbarNormalForeColor);
		private Brush taskStatusHighlightBrush = new SolidBrush(ResMgr.Table.StatusbarHighlightForeColor);
		private Brush taskStatusNormalBrush = new SolidBrush(Color.FromArgb(31, 147, 215));

		private string toolsStr = "";
		private string shareStr = "";

		#region Top button state

		/// <summary>
		/// Each hover and pressed property below uses the same pattern: on a real change it stores
		/// the flag and invalidates only that button's rectangle.
		/// </summary>
		private bool mouseDownBtnMore = false;
		/// <summary>
		/// The More button's state is held in the mouseDownBtnMore field.
		/// </summary>
		protected bool MouseDownBtnMore
		{
			get { return mouseDownBtnMore; }
			set
			{
				if (mouseDownBtnMore != value)
				{
					mouseDownBtnMore = value;
					this.Invalidate(GetMoreButtonRect());
				}
			}
		}

		private bool mouseHoverBtnMore = false;
		protected bool MouseHoverBtnMore
		{
			get { return mouseHoverBtnMore; }
			set
			{
				if (mouseHoverBtnMore != value)
				{
					mouseHoverBtnMore = value;
					this.Invalidate(GetMoreButtonRect());
				}
			}
		}

		/// <summary>
		/// The invalidated area is inflated by 12 px because the badge from DrawButtonAlert extends
		/// past the account button's right edge.
		/// </summary>
		private bool showAccountAlert = false;
		public bool ShowAccountAlert
		{
			get { return showAccountAlert; }
			protected set
			{
				if (showAccountAlert != value)
				{
					showAccountAlert = value;
					var r = GetAccountButtonRect();
					r.Inflate(12, 12);
					this.Invalidate(r);
				}
			}
		}

		/// <summary>
		/// Repaints the top-right band even when the value is unchanged. For a form 800 wide, that
		/// band is (400, 0, 400, 80).
		/// </summary>
		private int newMessageCount = 0;
		public int NewMessageCount
		{
			get { return newMessageCount; }
			protected set
			{
				if (newMessageCount != value)
				{
					newMessageCount = value;
				}

				this.Invalidate(new Rectangle(this.Width / 2, 0,
											  this.Width / 2, 80));
			}
		}

		private bool mouseDownBtnMessage = false;
		protected bool MouseDownBtnMessage
		{
			get { return mouseDownBtnMessage; }
			set
			{
				if (mouseDownBtnMessage != value)
				{
					mouseDownBtnMessage = value;
					this.Invalidate(GetMessageButtonRect());
				}
			}
		}

		private bool mouseHoverBtnMessage = false;
		protected bool MouseHoverBtnMessage
		{
			get { return mouseHoverBtnMessage; }
			set
			{
				if (mouseHoverBtnMessage != value)
				{
					mouseHoverBtnMessage = value;
					this.Invalidate(GetMessageButtonRect());
				}
			}
		}

		private bool mouseDownBtnAccount = false;
		protected bool MouseDownBtnAccount
		{
			get { return mouseDownBtnAccount; }
			set
			{
				if (mouseDownBtnAccount != value)
				{
					mouseDownBtnAccount = value;
					this.Invalidate(GetAccountButtonRect());
				}
			}
		}

		private bool mouseHoverBtnAccount = false;
		protected bool MouseHoverBtnAccount
		{
			get { return mouseHoverBtnAccount; }
			set
			{
				if (mouseHoverBtnAccount != value)
				{
					mouseHoverBtnAccount = value;
					this.Invalidate(GetAccountButtonRect());
				}
			}
		}

		private bool mouseDownBtnBuy = false;
		protected bool MouseDownBtnBuy
		{
			get { return mouseDownBtnBuy; }
			set
			{
				if (mouseDownBtnBuy != value)
				{
					mouseDownBtnBuy = value;
					this.Invalidate(GetBuyButtonRect());
				}
			}
		}

		private bool mouseHoverBtnBuy = false;
		protected bool MouseHoverBtnBuy
		{
			get { return mouseHoverBtnBuy; }
			set
			{
				if (mouseHoverBtnBuy != value)
				{
					mouseHoverBtnBuy = value;
					this.Invalidate(GetBuyButtonRect());
				}
			}
		}

		private bool mouseDownBtnTools = false;
		protected bool MouseDownBtnTools
		{
			get { return mouseDownBtnTools; }
			set
			{
				if (mouseDownBtnTools != value)
				{
					mouseDownBtnTools = value;
					this.Invalidate(GetToolsButtonRect());
				}
			}
		}

		private bool mouseHoverBtnTools = false;
		protected bool MouseHoverBtnTools
		{
			get { return mouseHoverBtnTools; }
			set
			{
				if (mouseHoverBtnTools != value)
				{
					mouseHoverBtnTools = value;
					this.Invalidate(GetToolsButtonRect());
				}
			}
		}

		private bool mouseDownBtnShare = false;
		protected bool MouseDownBtnShare
		{
			get { return mouseDownBtnShare; }
			set
			{
				if (mouseDownBtnShare != value)
				{
					mouseDownBtnShare = value;
					this.Invalidate(GetShareButtonRect());
				}
			}
		}

		private bool mouseHoverBtnShare = false;
		protected bool MouseHoverBtnShare
		{
			get { return mouseHoverBtnShare; }
			set
			{
				if (mouseHoverBtnShare != value)
				{
					mouseHoverBtnShare = value;
					this.Invalidate(GetShareButtonRect());
				}
			}
		}
		#endregion

		/// <summary>
		/// These three flags decide which buttons are drawn, and they also shift every rectangle to
		/// their left, so changing one moves Buy and the title area.
		/// </summary>
		public bool ShowAccountButton
		{
			get
			{
				return Account.UseAccount &&
				 !Program.StartedByUnlimited;
			}
		}

		private bool ShowMessageButton
		{
			get
			{
				return Account.UseAccount &&
				 !App.IsBramelin &&
				 !App.IsVelreDexVersion &&
				 !App.IsLorroTraVersion;
			}
		}

		/// <summary>
		/// True for an unregistered copy, or for an activated account whose LeftDaysNeedBuy is set.
		/// </summary>
		public bool ShowBuyButton
		{
			get
			{
				return !RegisterMgr.IsRegistered ||
				 (Account.IsActived && Account.LeftDaysNeedBuy);
			}
		}

		/// <summary>
		/// Stays 0 until ShareStr is first set, so the Share rectangle has zero width before that.
		/// </summary>
		private int textShareWidth;
		#region TextTitles
		/// <summary>
		/// The setter remeasures the text width, using the form's Font plus 4 px, only when the
		/// text changes.
		/// </summary>
		protected string ToolsStr
		{
			get
			{
				return toolsStr;
			}
			set
			{
				if (toolsStr != value)
				{
					toolsStr = value;
					UpdateToolRectangleWidth();
				}
			}
		}
		protected string ShareStr
		{
			get
			{
				return shareStr;
			}
			set
			{
				if (shareStr != value)
				{
					shareStr = value;
					UpdateShareRectangleWidth();
				}
			}
		}
		#endregion

		/// <summary>
		/// Does nothing in the designer or once the mask is disposed. The mask is resized to the
		/// form's current bounds on every call, and it is hidden rather than closed so it can be
		/// shown again. Passing subOwner makes that form the mask's owner instead of this one.
		/// </summary>
		public void ShowDisableMask(bool show, Form subOwner = null)
		{
			if (this.DesignMode)
			{
				return;
			}
			if (disableMask != null && !disableMask.Disposing && !disableMask.IsDisposed)
			{
				disableMask.Bounds = this.Bounds;
				if (show)
				{
					disableMask.Owner = subOwner != null ? subOwner : this;
					disableMask.Show();
				}
				else
				{
					disableMask.Visible = false;
				}
			}
		}

		/// <summary>
		/// AutoDisableMask is false only while this call runs, so focus or visibility handlers
		/// raised during it skip their automatic show. It is set back to true afterwards whatever
		/// it was before.
		/// </summary>
		public void ShowDisableMaskManual(bool show)
		{
			AutoDisableMask = false;
			ShowDisableMask(show);
			AutoDisableMask = true;
		}

		#region Component10 Designer generated code
		private IContainer components = null;

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// MainFrameForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(284, 262);
			this.Name = "MainFrameForm";
			this.Text = "MainForm";
			this.ResumeLayout(false);

		}
		#region Component Designer generated code
		/// <summary>
		/// Disposes only the instance-owned overlay, string format and brushes; the static header
		/// pen and brushes stay alive for other instances.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			if (disposing)
			{
				disableMask.Dispose();
				statusStrFmt.Dispose();
				statusNormalBrush.Dispose();
				taskStatusHighlightBrush.Dispose();
				taskStatusNormalBrush.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
		#endregion

		/// <summary>
		/// The header is a scaled 40 px tall in Y; the status text format is centred vertically.
		/// </summary>
		public MainFrameForm()
		{
			InitializeComponent();
			statusStrFmt.LineAlignment = StringAlignment.Center;

			headerHeight = DpiProcessor.GetScaledValue(40, ScaleXY.Y);
		}

		/// <summary>
		/// Reserves the status strip as bottom padding and, outside the designer, sets the
		/// localised "no task" text. RightmostButtonXIntercept takes Buy's X from the button flags
		/// as they are at load time, and Buy's rectangle is computed even when the button is
		/// hidden.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			this.Padding = new Padding(this.Padding.Left, this.Padding.Top, this.Padding.Right, STATUS_HEIGHT);
			if (!this.DesignMode)
			{
				TaskStatusStr = Lang.Get("SchedulerTaskNoScheduleTask");
			}
			RightmostButtonXIntercept = GetBuyButtonRect().X;
		}

		/// <summary>
		/// Covers the window with the mask when it loses activation while visible but unable to
		/// take focus, unless a manual show is in progress.
		/// </summary>
		protected override void OnDeactivate(EventArgs e)
		{
			base.OnDeactivate(e);
			if (this.Visible && !this.CanFocus && AutoDisableMask)
			{
				ShowDisableMask(true);
			}
		}

		/// <summary>
		/// Shows or hides the mask to match CanFocus on every activation, without checking
		/// AutoDisableMask.
		/// </summary>
		protected override void OnActivated(EventArgs e)
		{
			base.OnActivated(e);
			ShowDisableMask(!this.CanFocus);
		}

		/// <summary>
		/// Hiding the form always hides the mask; showing an unfocusable form shows it if automatic
		/// masking is on.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (!this.Visible)
			{
				ShowDisableMask(false);
			}
			else if (!this.CanFocus && AutoDisableMask)
			{
				ShowDisableMask(true);
			}
		}

		/// <summary>
		/// Removes the mask once the form is enabled and focusable again.
		/// </summary>
		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			if (this.Enabled && this.CanFocus)
			{
				ShowDisableMask(false);
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			PaintStatusBar(e.Graphics);
		}

		#region TopButtons

		/// <summary>
		/// Only left clicks count. The rectangles are tested in order and the first hit wins;
		/// hidden buttons return Rectangle.Empty, whose zero width contains no point.
		/// </summary>
		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);

			if (e.Button == MouseButtons.Left)
			{
				Rectangle rc = GetMoreButtonRect();
				if (rc.Contains(e.Location))
				{
					OnMoreButtonClicked();
					return;
				}
				rc = GetMessageButtonRect();
				if (rc.Contains(e.Location))
				{
					// The Message and Account flags are cleared before the dialog opens, so the
					// button is not left drawn pressed or hovered while the dialog is up.
					MouseDownBtnMessage = MouseHoverBtnMessage = false;
					this.Invalidate();
					OnMessageButtonClicked();
					return;
				}
				rc = GetAccountButtonRect();
				if (rc.Contains(e.Location))
				{
					MouseDownBtnAccount = MouseHoverBtnAccount = false;
					this.Invalidate();
					OnAccountButtonClicked();
					return;
				}
				rc = GetBuyButtonRect();
				if (rc.Contains(e.Location))
				{
					OnBuyButtonClicked();
					return;
				}
				rc = GetToolsButtonRect();
				if (rc.Contains(e.Location))
				{
					OnToolsButtonClicked();
					return;
				}
				rc = GetShareButtonRect();
				if (rc.Contains(e.Location))
				{
					OnShareButtonClicked();
					return;
				}
			}
		}

		/// <summary>
		/// The mask covers the window only for the length of the message-centre call.
		/// </summary>
		private void OnMessageButtonClicked()
		{
			if (Account.UseAccount)
			{
				ShowDisableMaskManual(true);
				Account.DisplayMessageCenter(this);
				ShowDisableMaskManual(false);
			}
		}

		/// <summary>
		/// Clicking clears the account badge even when accounts are off. In the LorroTra version an
		/// inactive account gets the limited view.
		/// </summary>
		private void OnAccountButtonClicked()
		{
			ShowAccountAlert = false;
			if (Account.UseAccount)
			{
				ShowDisableMaskManual(true);
				if (App.IsLorroTraVersion)
				{
					if (Account.IsActived)
					{
						Account.Display(0);
					}
					else
					{
						Account.DisplayLimited();
					}
				}
				else
				{
					Account.Display(0);
				}
				ShowDisableMaskManual(false);
			}
		}

		/// <summary>
		/// The VelreDex version opens a purchase URL instead of the dialog and shows no mask.
		/// </summary>
		private void OnBuyButtonClicked()
		{
			if (App.IsVelreDexVersion)
			{
				FileManager.OpenWebUrl(Urls.PurchaseOnMainUI);
				return;
			}
			ShowDisableMaskManual(true);
			Account.DisplayPurchase();
			ShowDisableMaskManual(false);
		}

		/// <summary>
		/// Each hover flag needs no window-control hover and no hover on a button earlier in the
		/// chain (More, Message, Account, Buy, Share, Tools). So at most one of these is hovered,
		/// even where rectangles overlap.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);

			MouseHoverBtnMore = (!MouseHoverBtnClose && !MouseHoverBtnMax && !MouseHoverBtnMin) && GetMoreButtonRect().Contains(e.Location);

			MouseHoverBtnMessage = (!MouseHoverBtnClose && !MouseHoverBtnMax && !MouseHoverBtnMin) && !MouseHoverBtnMore && GetMessageButtonRect().Contains(e.Location);
			MouseHoverBtnAccount = (!MouseHoverBtnClose && !MouseHoverBtnMax && !MouseHoverBtnMin) && !MouseHoverBtnMore && !MouseHoverBtnMessage && GetAccountButtonRect().Contains(e.Location);
			MouseHoverBtnBuy = (!MouseHoverBtnClose && !MouseHoverBtnMax && !MouseHoverBtnMin) && !MouseHoverBtnMore && !MouseHoverBtnMessage && !MouseHoverBtnAccount && GetBuyButtonRect().Contains(e.Location);
			MouseHoverBtnShare = (!MouseHoverBtnClose && !MouseHoverBtnMax && !MouseHoverBtnMin) && !MouseHoverBtnMore && !MouseHoverBtnMessage && !MouseHoverBtnAccount && !MouseHoverBtnBuy && GetShareButtonRect().Contains(e.Location);
			MouseHoverBtnTools = (!MouseHoverBtnClose && !MouseHoverBtnMax && !MouseHoverBtnMin) && !MouseHoverBtnMore && !MouseHoverBtnMessage && !MouseHoverBtnAccount && !MouseHoverBtnBuy && !MouseHoverBtnShare && GetToolsButtonRect().Contains(e.Location);

			this.Invalidate();
		}

		/// <summary>
		/// The pressed state is copied from hover, so a press of any mouse button lands only on the
		/// button under the pointer.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			MouseDownBtnMore = MouseHoverBtnMore;
			MouseDownBtnMessage = MouseHoverBtnMessage;
			MouseDownBtnAccount = MouseHoverBtnAccount;
			MouseDownBtnBuy = MouseHoverBtnBuy;
			MouseDownBtnTools = MouseHoverBtnTools;
			MouseDownBtnShare = MouseHoverBtnShare;
			this.Invalidate();
		}

		/// <summary>
		/// Releasing any mouse button clears every pressed flag; click handling itself happens in
		/// OnMouseClick.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			MouseDownBtnMore = false;
			MouseDownBtnAccount = MouseDownBtnMessage = false;
			MouseDownBtnBuy = false;
			MouseDownBtnTools = false;
			MouseDownBtnShare = false;
			this.Invalidate();
		}

		/// <summary>
		/// Leaving the form clears all hover state and the task-status cursor.
		/// </summary>
		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			MouseInTaskStatusText = false;

			MouseHoverBtnMore = false;
			MouseHoverBtnAccount = MouseHoverBtnMessage = false;
			MouseHoverBtnBuy = false;
			MouseHoverBtnTools = false;
			MouseHoverBtnShare = false;
			this.Invalidate();
		}

		#endregion

		#region Draw Buttons

		/// <summary>
		/// Each image is chosen with pressed over hover over normal. Message and Account draw their
		/// badge on top of the button image afterwards.
		/// </summary>
		protected override void DrawButtons(Graphics graphics)
		{
			// Close button
			Image img = MouseDownBtnClose ? ResMgr.Table.CloseDown : MouseHoverBtnClose ? ResMgr.Table.CloseHover : ResMgr.Table.Close;
			DrawButtonImage(graphics, img, GetCloseButtonRect());

			// Maximize button
			if (MaximizeBox)
			{
				bool isMaximize = WindowState == FormWindowState.Maximized;
				img = isMaximize ? ResMgr.Table.HeaderRestoreBtnNormal : ResMgr.Table.HeaderMaxBtnNormal;
				if (MouseDownBtnMax)
				{
					img = isMaximize ? ResMgr.Table.HeaderRestoreBtnDown : ResMgr.Table.HeaderMaxBtnDown;
				}
				else if (MouseHoverBtnMax)
				{
					img = isMaximize ? ResMgr.Table.HeaderRestoreBtnHover : ResMgr.Table.HeaderMaxBtnHover;
				}
				DrawButtonImage(graphics, img, GetMaxButtonRect());
			}

			// Minimize button
			if (MinimizeBox)
			{
				img = MouseDownBtnMin ? ResMgr.Table.MinimizeDown : MouseHoverBtnMin ? ResMgr.Table.MinimizeHover : ResMgr.Table.Minimize;
				DrawButtonImage(graphics, img, GetMinButtonRect());
			}

			// More button
			img = MouseDownBtnMore ? ResMgr.Table.MoreBlackDown : MouseHoverBtnMore ? ResMgr.Table.MoreBlackHover : ResMgr.Table.MoreWhite;
			DrawButtonImage(graphics, img, GetMoreButtonRect());

			// Message button
			if (ShowMessageButton)
			{
				img = MouseDownBtnMessage ? ResMgr.Table.MessageDown : MouseHoverBtnMessage ? ResMgr.Table.MessageHover : ResMgr.Table.Message;
				DrawButtonImage(graphics, img, GetMessageButtonRect());
				if (NewMessageCount > 0)
				{
					DrawButtonAlert(graphics, GetMessageButtonRect(), ResMgr.Table.HeaderMessageAlert, NewMessageCount);
				}
			}

			// Account button
			if (ShowAccountButton)
			{
				img = MouseDownBtnAccount ? ResMgr.Table.PersonalDown : MouseHoverBtnAccount ? ResMgr.Table.PersonalHover : ResMgr.Table.Personal;
				
				DrawButtonImage(graphics, img, GetAccountButtonRect());
				if (ShowAccountAlert)
				{
					DrawButtonAlert(graphics, GetAccountButtonRect(), ResMgr.Table.HeaderAccountAlert, 0);
				}
			}

			// Buy button
			if (ShowBuyButton)
			{
				img = MouseDownBtnBuy ? ResMgr.Table.BuyDown : MouseHoverBtnBuy ? ResMgr.Table.BuyHover : ResMgr.Table.ShoppingWhite;
				DrawButtonImage(graphics, img, GetBuyButtonRect());
			}
			Rectangle toolsRect = GetToolsButtonRect();
			// The tools text is skipped when its rectangle is Empty, which GetToolsButtonRect
			// returns for the LorroTra version.
			if (!toolsRect.IsEmpty)
			{
				Color textColor = MouseDownBtnTools ? textDownColor : MouseHoverBtnTools ?
					textHoverColor : textNormolColor;
				DrawButtonString(graphics, ToolsStr, Fonts.Font12, textColor, toolsRect);
			}
			// Share text is drawn in every version, including when Tools is hidden.
			Color textShareColor = MouseDownBtnShare ? textDownColor : MouseHoverBtnShare ?
					textHoverColor : textNormolColor;
			DrawButtonString(graphics, ShareStr, Fonts.Font12, textShareColor, GetShareButtonRect());
		}

		/// <summary>
		/// With scaled values 8, 16 and 6, a header of 40 and a width of 800, close is at x = 800 -
		/// 8 - 16 = 776, y = (40 - 16) / 2 + 1 = 13. Max is then 754 and min is 732.
		/// </summary>
		protected override Rectangle GetCloseButtonRect()
		{
			int delt = DpiProcessor.GetScaledValue(8);
			return new Rectangle(this.Width - delt - topButtonSize.Width, (HeaderHeight - topButtonSize.Height) / 2 + 1, topButtonSize.Width, topButtonSize.Height);
		}
		/// <summary>
		/// Empty when the form has no maximize box, and GetMinButtonRect then chains from close
		/// instead.
		/// </summary>
		protected override Rectangle GetMaxButtonRect()
		{
			if (!MaximizeBox)
			{
				return Rectangle.Empty;
			}
			Rectangle rctClose = GetCloseButtonRect();
			return new Rectangle(rctClose.Left - topButtonSpacing - topButtonSize.Width, (HeaderHeight - topButtonSize.Height) / 2 + 1, topButtonSize.Width, topButtonSize.Height);
		}
		protected override Rectangle GetMinButtonRect()
		{
			if (!MinimizeBox)
			{
				return Rectangle.Empty;
			}
			Rectangle rctBehind = MaximizeBox ? GetMaxButtonRect() : GetCloseButtonRect();
			return new Rectangle(rctBehind.Left - topButtonSpacing - topButtonSize.Width, (HeaderHeight - topButtonSize.Height) / 2 + 1, topButtonSize.Width, topButtonSize.Height);
		}
		/// <summary>
		/// Placed to the left of the rightmost visible window control with a double gap. In the
		/// example above it is 732 - 12 - 16 = 704.
		/// </summary>
		protected Rectangle GetMoreButtonRect()
		{
			Rectangle rctBehind = MinimizeBox ? GetMinButtonRect() : MaximizeBox ? GetMaxButtonRect() : GetCloseButtonRect();
			return new Rectangle(rctBehind.Left - topButtonSpacing * 2 - topButtonSize.Width, (HeaderHeight - topButtonSize.Height) / 2 + 1, topButtonSize.Width, topButtonSize.Height);
		}
		/// <summary>
		/// Continuing that example, Message is at 676, Account at 648 and Buy at 620, each 28
		/// further left.
		/// </summary>
		protected Rectangle GetMessageButtonRect()
		{
			if (!ShowMessageButton)
			{
				return Rectangle.Empty;
			}

			return new Rectangle(GetMoreButtonRect().Left - topButtonSpacing * 2 - topButtonSize.Width, (HeaderHeight - topButtonSize.Height) / 2 + 1, topButtonSize.Width, topButtonSize.Height);
		}
		protected Rectangle GetAccountButtonRect()
		{
			if (!ShowAccountButton)
			{
				return Rectangle.Empty;
			}
			Rectangle rctBehind = ShowMessageButton ? GetMessageButtonRect() : GetMoreButtonRect();
			return new Rectangle(rctBehind.Left - topButtonSpacing * 2 - topButtonSize.Width, (HeaderHeight - topButtonSize.Height) / 2 + 1, topButtonSize.Width, topButtonSize.Height);
		}
		/// <summary>
		/// Always returns a rectangle, even when ShowBuyButton is false; OnLoad relies on this for
		/// RightmostButtonXIntercept.
		/// </summary>
		protected Rectangle GetBuyButtonRect()
		{
			Rectangle rctBehind = ShowAccountButton ? GetAccountButtonRect() : ShowMessageButton ? GetMessageButtonRect() : GetMoreButtonRect();
			return new Rectangle(rctBehind.Left - topButtonSpacing * 2 - topButtonSize.Width, (HeaderHeight - topButtonSize.Height) / 2 + 1, topButtonSize.Width, topButtonSize.Height);
		}
		/// <summary>
		/// Share follows Tools with a textSpace gap. With Tools at 57 and 48 wide and a gap of 13,
		/// Share starts at 118 and spans the full header height.
		/// </summary>
		protected Rectangle GetShareButtonRect()
		{
			var toolsRectangle = GetToolsButtonRect();
			if (!toolsRectangle.IsEmpty)
			{
				return new Rectangle(toolsRectangle.Right + textSpace, 0,
				textShareWidth, HeaderHeight);
			}
			return new Rectangle(toolsRectLeft, 0, textShareWidth, HeaderHeight);
		}
		/// <summary>
		/// Empty in the LorroTra version, which hides the Tools text and moves Share to
		/// toolsRectLeft.
		/// </summary>
		protected Rectangle GetToolsButtonRect()
		{
			if (App.IsLorroTraVersion)
			{
				return Rectangle.Empty;
			}
			return new Rectangle(toolsRectLeft, 0, textToolsWidth, HeaderHeight);
		}
		#endregion

		/// <summary>
		/// The title fills the space between the Share text and the leftmost visible right-side
		/// button, inset by a scaled 4 px on each side and 1 px top and bottom.
		/// </summary>
		protected override Rectangle GetTitleRect()
		{
			int left = DpiProcessor.GetScaledValue(10);

			Rectangle shareRect = GetShareButtonRect();
			int toolsRectRight = shareRect.Right;

			int delt = DpiProcessor.GetScaledValue(4);
			Rectangle btnRect = ShowBuyButton ? GetBuyButtonRect() : ShowAccountButton ? GetAccountButtonRect() : ShowMessageButton ? GetMessageButtonRect() : GetMoreButtonRect();
			return Rectangle.FromLTRB(toolsRectRight + delt, 1, btnRect.Left - delt, HeaderHeight - 1);
		}

		/// <summary>
		/// Empty virtual hooks for derived forms; the base form only routes clicks to them.
		/// </summary>
		protected virtual void OnTaskStatusRectClicked()
		{
		}

		protected virtual void OnMoreButtonClicked()
		{
		}
		protected virtual void OnToolsButtonClicked()
		{
		}
		protected virtual void OnShareButtonClicked()
		{
		}

		/// <summary>
		/// Invalidates a strip STATUS_HEIGHT tall that ends 1 px above the window's bottom edge,
		/// measured from the outer Height.
		/// </summary>
		private void UpdateStatusBar()
		{
			this.Invalidate(new Rectangle(0, this.Height - 1 - STATUS_HEIGHT,
								          this.Width, STATUS_HEIGHT));
		}

		/// <summary>
		/// Lays out the strip left to right by advancing delt. It moves past the REC text width
		/// plus spacing, then draws a two-tone separator, moves 2 + spacing, and places
		/// TaskStatusRect. The size grip and the version text are anchored at the right.
		/// </summary>
		private void PaintStatusBar(Graphics graphics)
		{
			int delt = DpiProcessor.GetScaledValue(4);
			int statusBarTop = this.Height - 1 - STATUS_HEIGHT;
			var spacing = DpiProcessor.GetScaledValue(10);

			// Paint REC status text
			var size = graphics.MeasureString(RecStatusStr, Fonts.Font12, this.Width, statusStrFmt).ToSize();
			delt += size.Width + spacing;

			// Paint separator line
			int sepHeight = (int)(STATUS_HEIGHT * 0.4);
			Point sepTop = new Point(delt, statusBarTop + STATUS_HEIGHT / 2 - sepHeight / 2);
			Point sepBottom = new Point(delt, statusBarTop + STATUS_HEIGHT / 2 + sepHeight / 2);

			using (Pen pen = new Pen(ResMgr.Table.StatusbarSeperatorDarkColor))
			{
				graphics.DrawLine(pen, sepTop, sepBottom);
			}
			using (Pen pen = new Pen(ResMgr.Table.StatusbarSeperatorLightColor))
			{
				graphics.DrawLine(pen, sepTop.X + 1, sepTop.Y, sepBottom.X + 1, sepBottom.Y);
			}
			delt += 2 + spacing;

			// Paint task status text
			size = graphics.MeasureString(TaskStatusStr, Fonts.Font12, this.Width, statusStrFmt).ToSize();
			// The task rectangle starts a third of the font height below the strip top and is
			// two-thirds of the font height shorter than the strip.
			int heightDriven = Fonts.Font12.Height;
			TaskStatusRect = new Rectangle(delt, statusBarTop + heightDriven / 3,
				size.Width + spacing, STATUS_HEIGHT - heightDriven * 2 / 3);

			// Draw The Size Grip
			Image sizingGrip = ResMgr.Table.SizingGrip;
			int sizingGripWidth = DpiProcessor.GetScaledValue(8, ScaleXY.X);
			Rectangle SizingGripRect = new Rectangle(ClientRectangle.Right - sizingGripWidth,
				                                     ClientRectangle.Bottom - sizingGripWidth, sizingGripWidth, sizingGripWidth);
			graphics.DrawImage(sizingGrip, SizingGripRect);

			// Paint version string
			string ver = App.Version;
			size = graphics.MeasureString(ver, Fonts.Font12, this.Width, statusStrFmt).ToSize();
			// The version rectangle ends exactly at the grip's left edge: its left is grip.Left -
			// spacing - width, and its width is width + spacing.
			graphics.DrawString(ver, Fonts.Font12, statusNormalBrush,
				                new RectangleF(SizingGripRect.Left - spacing - size.Width, statusBarTop,
				                               size.Width + spacing, STATUS_HEIGHT), statusStrFmt);

		}

		/// <summary>
		/// The badge is a scaled 10x10 at the button's bottom-right, pushed 5 px past its right
		/// edge. A digit is drawn only for counts 1 to 9; a count of 0 or above 9 shows the badge
		/// alone.
		/// </summary>
		private void DrawButtonAlert(Graphics graphics, Rectangle btnRect, Image img, int count)
		{
			Size alertSize = DpiProcessor.GetScaledSize(10, 10);
			Rectangle alertRect = new Rectangle(btnRect.Right - alertSize.Width + DpiProcessor.GetScaledValue(5, ScaleXY.X),
												btnRect.Bottom - alertSize.Height, alertSize.Width, alertSize.Height);
			graphics.DrawImage(img, alertRect);
			if (count > 0 && count < 10)
			{
				using (Font font = new Font("Arial", 6, FontStyle.Bold, GraphicsUnit.Point))
				{
					graphics.DrawString(count.ToString(), font, Brushes.White, alertRect, StrFormat.BothCentered);
				}
			}
		}

		/// <summary>
		/// Null images are skipped. When NeedScale is set, the image's pixel size is halved before
		/// scaling, then centred in the button box.
		/// </summary>
		private void DrawButtonImage(Graphics graphics, Image image, Rectangle buttonRect)
		{
			if (image != null)
			{
				Size imageRect = DpiProcessor.GetScaledSize(DpiProcessor.NeedScale ? image.Width / 2 : image.Width, DpiProcessor.NeedScale ? image.Height / 2 : image.Height);
				graphics.DrawImage(image, buttonRect.Left + (buttonRect.Width - imageRect.Width) / 2,
								   buttonRect.Top + (buttonRect.Height - imageRect.Height) / 2,
								   imageRect.Width, imageRect.Height);
			}
		}

		/// <summary>
		/// The text is left-aligned and centred vertically in the button's rectangle, with 1 px
		/// added to the measured width.
		/// </summary>
		private void DrawButtonString(Graphics graphics, string text, Font font, Color color, Rectangle buttonRect)
		{
			if (text != null)
			{
				using (Brush brush = new SolidBrush(color))
				{
					Size size = graphics.MeasureString(text, font).ToSize();
					Rectangle rect = new Rectangle(buttonRect.Left, buttonRect.Top + (buttonRect.Height - size.Height) / 2,
												   size.Width + 1, size.Height);
					graphics.DrawString(text, font, brush, rect);
				}
			}
		}

		/// <summary>
		/// Creates a temporary Graphics on each text change and keeps the measured width plus 4 px
		/// of padding.
		/// </summary>
		private void UpdateToolRectangleWidth()
		{
			using (Graphics graphics = this.CreateGraphics())
			{
				Size size = graphics.MeasureString(ToolsStr, this.Font).ToSize();
				textToolsWidth = size.Width + 4;
			}
		}

		/// <summary>
		/// Same measurement for Share; GetShareButtonRect reads the result on every layout.
		/// </summary>
		private void UpdateShareRectangleWidth()
		{
			using (Graphics graphics = this.CreateGraphics())
			{
				Size size = graphics.MeasureString(ShareStr, this.Font).ToSize();
				textShareWidth = size.Width + 4;
			}
		}
	}
}
