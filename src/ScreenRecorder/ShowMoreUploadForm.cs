/*
 * Collects a title, description, category and privacy setting for a video file in a modal dialog
 * and returns them as a ShowMoreVideoMeta. Show builds the dialog, centers it on its owner and
 * hands back the filled meta only when the dialog ends with OK. The constructor styles and
 * localizes the controls, then OnLoad fills the title from the file path and populates both combo
 * boxes, with categories taken from a field loaded at construction. The OK handler keeps the
 * dialog open while the password option has an empty password, and otherwise copies the control
 * values into Meta.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.CommUtilities.Showmore;
using Zenvitor.ScreenRecorder.Controls;

namespace Zenvitor.ScreenRecorder
{
    public class ShowMoreUploadForm : PopupFrameForm
    {
        /// <summary>
        /// Gives true and the meta only for OK; cancel or closing the window gives false and a null
        /// meta. Meta is read before the using block disposes the form.
        /// </summary>
        internal static bool Show(Form callerForm, string filePath, out ShowMoreVideoMeta meta)
        {
            using (var form = new ShowMoreUploadForm
            {
                FilePath = filePath,
                Owner = callerForm
            })
            {
                form.CenterToOwnerOrScreen();

                if (form.ShowDialog() == DialogResult.OK)
                {
                    meta = form.Meta;
                    return true;
                }
                meta = null;
                return false;
            }
        }

        public string FilePath { get; set; }

        /// <summary>
        /// Set only by SaveMetaInfo, so it stays null until OK passes validation.
        /// </summary>
        internal ShowMoreVideoMeta Meta { get; private set; }

        /// <summary>
        /// Private, so the dialog is opened only through Show.
        /// </summary>
        private ShowMoreUploadForm()
        {
            InitializeComponent();

            LoadVisualStyles();
            OnLanguageChanged();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // A null or empty path leaves the title box blank.
            if (!string.IsNullOrEmpty(FilePath))
            {
                txtTitle.Text = FileDirectoryProcessor.GetFileTitle(FilePath);
            }

            InitCategoryAndPrivacy();
        }

        /// <summary>
        /// Field initializers run before the constructor body, so categories are fetched once per
        /// form in the current app language. The array may be null, which InitCategoryAndPrivacy
        /// tolerates.
        /// </summary>
        Zenvitor.CommUtilities.Showmore.CategoryInfo[] categories = Zenvitor.CommUtilities.Showmore.ShowmoreUploader.GetCategries(AppConfig.AppLanguage);
        /// <summary>
        /// Stays null when no category is named "Others".
        /// </summary>
        Zenvitor.CommUtilities.Showmore.CategoryInfo defaultCategoryInfo = null;

        private void InitCategoryAndPrivacy()
        {
            // Stays 0 unless "Others" is found. With no categories the combo is empty, Count 0 is
            // not greater than 0, and nothing is selected.
            int selectedIndex = 0;

            var strItems = new List<string>();
            if (categories != null)
            {
                for (int i = 0; i < categories.Length; i++)
                {
                    // "Others" shows a localized label instead of its display name and becomes the
                    // preselection. If several match, the last one wins because the loop
                    // overwrites.
                    if (categories[i].Name == "Others")
                    {
                        selectedIndex = i;
                        defaultCategoryInfo = categories[i];

                        strItems.Add(LangEx.Get("Others"));
                    }
                    else
                    {
                        strItems.Add(categories[i].DisplayName);
                    }
                }
            }

            // Items keep the array's order, so SaveMetaInfo can index categories directly with the
            // combo's selected index.
            cboCategory.Items.AddRange(strItems.ToArray());
            if (cboCategory.Items.Count > selectedIndex)
            {
                cboCategory.SelectedIndex = selectedIndex;
            }

            // SaveMetaInfo and the handlers depend on this order: 0 password, 1 public, 2
            // unlisted, 3 private.
            string[] items = new string[]
            {
                LangEx.Get("UploadProtected"),
                LangEx.Get("Public"),
                LangEx.Get("UploadUnPublic"),
                LangEx.Get("Private")
            };
            this.cboPrivacy.Items.AddRange(items);
            // Setting the index raises cboPrivacy_SelectedIndexChanged, which hides the password
            // panel for the preselected private option.
            this.cboPrivacy.SelectedIndex = 3;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only the password option requires text. The warning is shown and the dialog stays
            // open.
            if (cboPrivacy.SelectedIndex == 0 && string.IsNullOrEmpty(txtPassword.Text))
            {
                lblPasswordNeeded.Visible = true;
                return;
            }

            SaveMetaInfo();
            // Assigning DialogResult closes the modal form and makes ShowDialog return OK.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Static, so one pen is shared by all instances.
        /// </summary>
        static readonly Pen pnlBorderPen = new Pen(Color.FromArgb(122, 122, 122));
        private void pnlPrivacy_Paint(object sender, PaintEventArgs e)
        {
            // Width - 1 and Height - 1 keep the right and bottom edges inside the panel.
            e.Graphics.DrawRectangle(pnlBorderPen, 0, 0, pnlPirvacy.Width - 1, pnlPirvacy.Height - 1);
        }

        private void cboPrivacy_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Leaving the password option also hides the warning, so it doesn't linger.
            pnlPirvacy.Visible = cboPrivacy.SelectedIndex == 0;
            if (!pnlPirvacy.Visible)
            {
                lblPasswordNeeded.Visible = false;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnShowPass_Click(object sender, EventArgs e)
        {
            // A PasswordChar of '\0' shows plain text. Each click toggles between that and '*'.
            var noMask = '\0';
            if (txtPassword.PasswordChar == noMask)
            {
                txtPassword.PasswordChar = '*';
            }
            else
            {
                txtPassword.PasswordChar = noMask;
            }
        }

        private void SaveMetaInfo()
        {
            // A new object on every save, so a meta handed out earlier is left unchanged.
            Meta = new ShowMoreVideoMeta();
            Meta.FilePath = FilePath;

            Meta.Title = txtTitle.Text;
            Meta.Desc = txtDesc.Text;
            // With no category to pick, the default one (none without an "Others" entry) is sent.
            Meta.Category = cboCategory.SelectedIndex < 0 ? defaultCategoryInfo : categories[cboCategory.SelectedIndex];

            // Any index other than 0, 1 or 2 falls to the default and gives Private.
            switch (cboPrivacy.SelectedIndex)
            {
                case 0:
                    Meta.Permission = enumVideoPermission.Password;
                    Meta.Password = txtPassword.Text;
                    break;

                case 1:
                    Meta.Permission = enumVideoPermission.Public;
                    // Non-password options send an empty password, discarding any text typed
                    // earlier.
                    Meta.Password = "";
                    break;

                case 2:
                    Meta.Permission = enumVideoPermission.Unlisted;
                    Meta.Password = "";
                    break;

                default:
                    Meta.Permission = enumVideoPermission.Private;
                    Meta.Password = "";
                    break;
            }
        }

        private void LoadVisualStyles()
        {
            this.Font = Zenvitor.ScreenRecorder.Controls.Fonts.Font12;
            this.txtPassword.Font = Zenvitor.ScreenRecorder.Controls.Fonts.Font12;
            this.txtPassword.BorderStyle = BorderStyle.None;
            this.ctTag.Image = ResMgr.Table.CommonTipImage;
            this.btnShowPass.ImageSize = DpiProcessor.GetScaledSize(28, 20);
        }

        private void OnLanguageChanged()
        {
            this.Text = LangEx.Get("UploadVideoInfo");

            // The "*" marks fields as required, but only the password is checked in btnOK_Click.
            this.lblTitle.Text = LangEx.Get("UploadTitle1") + "*";
            this.lblCategory.Text = LangEx.Get("UploadCategory") + "*";
            this.lblPrivacy.Text = LangEx.Get("UploadPrivacy") + "*";
            this.lblDesc.Text = LangEx.Get("UploadDesc");
            this.lblPasswordNeeded.Text = LangEx.Get("FieldRequired");

            this.btnOK.Text = LangEx.Get("ButtonOK");
            this.btnCancel.Text = LangEx.Get("ButtonCancel");

            // Builds the tooltip as each privacy option's name and tip, separated by blank lines.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append(LangEx.Get("Public"));
            sb.Append("\n");
            sb.Append(LangEx.Get("PrivacyPublicTip"));
            sb.Append("\n\n");
            sb.Append(LangEx.Get("UploadUnPublic"));
            sb.Append("\n");
            sb.Append(LangEx.Get("PrivacyUnPublicTip"));
            sb.Append("\n\n");
            sb.Append(LangEx.Get("UploadProtected"));
            sb.Append("\n");
            sb.Append(LangEx.Get("PrivacyProtectTip"));
            sb.Append("\n\n");
            sb.Append(LangEx.Get("Private"));
            sb.Append("\n");
            sb.Append(LangEx.Get("PrivacyPrivateTip"));
            this.ctTag.TipText = sb.ToString();

            // Rescales the description box's designer height of 181 on the vertical axis for the
            // current DPI.
            this.txtDesc.Height = DpiProcessor.GetScaledValue(181, ScaleXY.Y);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It wires the panel's Paint, the privacy combo's SelectedIndexChanged
        /// and the button Click handlers, and caps the password at 16 characters.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowMoreUploadForm));
            this.lblPasswordNeeded = new System.Windows.Forms.Label();
            this.picShowMore = new System.Windows.Forms.PictureBox();
            this.pnlPirvacy = new System.Windows.Forms.Panel();
            this.btnShowPass = new Zenvitor.ScreenRecorder.Controls.ImageButton();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.cboPrivacy = new System.Windows.Forms.ComboBox();
            this.btnCancel = new Zenvitor.ScreenRecorder.Controls.CustomButton();
            this.ctTag = new Zenvitor.ScreenRecorder.Controls.CommonTip();
            this.btnOK = new Zenvitor.ScreenRecorder.Controls.CustomButton();
            this.cboCategory = new System.Windows.Forms.ComboBox();
            this.lblCategory = new System.Windows.Forms.Label();
            this.lblPrivacy = new System.Windows.Forms.Label();
            this.txtDesc = new System.Windows.Forms.TextBox();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.lblDesc = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picShowMore)).BeginInit();
            this.pnlPirvacy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctTag)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPasswordNeeded
            // 
            this.lblPasswordNeeded.AutoSize = true;
            this.lblPasswordNeeded.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(106)))), ((int)(((byte)(116)))));
            this.lblPasswordNeeded.Location = new System.Drawing.Point(30, 396);
            this.lblPasswordNeeded.Name = "lblPasswordNeeded";
            this.lblPasswordNeeded.Size = new System.Drawing.Size(137, 15);
            this.lblPasswordNeeded.TabIndex = 50;
            this.lblPasswordNeeded.Text = "This could not be empty";
            this.lblPasswordNeeded.Visible = false;
            // 
            // picShowMore
            // 
            this.picShowMore.Location = new System.Drawing.Point(214, 54);
            this.picShowMore.Name = "picShowMore";
            this.picShowMore.Size = new System.Drawing.Size(96, 96);
            this.picShowMore.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picShowMore.TabIndex = 49;
            this.picShowMore.TabStop = false;
            // 
            // pnlPirvacy
            // 
            this.pnlPirvacy.Controls.Add(this.btnShowPass);
            this.pnlPirvacy.Controls.Add(this.txtPassword);
            this.pnlPirvacy.Location = new System.Drawing.Point(30, 361);
            this.pnlPirvacy.Name = "pnlPirvacy";
            this.pnlPirvacy.Size = new System.Drawing.Size(198, 30);
            this.pnlPirvacy.TabIndex = 48;
            this.pnlPirvacy.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlPrivacy_Paint);
            // 
            // btnShowPass
            // 
            this.btnShowPass.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnShowPass.ImageDown = null;
            this.btnShowPass.ImageHover = null;
            this.btnShowPass.ImageNormal = null;
            this.btnShowPass.Location = new System.Drawing.Point(164, 5);
            this.btnShowPass.Name = "btnShowPass";
            this.btnShowPass.Size = new System.Drawing.Size(28, 20);
            this.btnShowPass.TabIndex = 49;
            this.btnShowPass.ToolTipText = "";
            this.btnShowPass.Click += new System.EventHandler(this.btnShowPass_Click);
            // 
            // txtPassword
            // 
            this.txtPassword.BackColor = System.Drawing.Color.White;
            this.txtPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPassword.Location = new System.Drawing.Point(5, 7);
            this.txtPassword.MaxLength = 16;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(134, 21);
            this.txtPassword.TabIndex = 33;
            // 
            // cboPrivacy
            // 
            this.cboPrivacy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPrivacy.FormattingEnabled = true;
            this.cboPrivacy.ItemHeight = 15;
            this.cboPrivacy.Location = new System.Drawing.Point(30, 333);
            this.cboPrivacy.Name = "cboPrivacy";
            this.cboPrivacy.Size = new System.Drawing.Size(198, 23);
            this.cboPrivacy.TabIndex = 47;
            this.cboPrivacy.SelectedIndexChanged += new System.EventHandler(this.cboPrivacy_SelectedIndexChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.DownColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(87)))), ((int)(((byte)(189)))));
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.btnCancel.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(123)))), ((int)(((byte)(244)))));
            this.btnCancel.IsCancel = true;
            this.btnCancel.Location = new System.Drawing.Point(414, 425);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(156)))), ((int)(((byte)(255)))));
            this.btnCancel.Size = new System.Drawing.Size(80, 26);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ctTag
            // 
            this.ctTag.BackColor = System.Drawing.Color.Transparent;
            this.ctTag.ImageSize = new System.Drawing.Size(16, 16);
            this.ctTag.Location = new System.Drawing.Point(212, 311);
            this.ctTag.Name = "ctTag";
            this.ctTag.Size = new System.Drawing.Size(16, 16);
            this.ctTag.TabIndex = 46;
            this.ctTag.TabStop = false;
            this.ctTag.TipText = "";
            // 
            // btnOK
            // 
            this.btnOK.DownColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(87)))), ((int)(((byte)(189)))));
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(123)))), ((int)(((byte)(244)))));
            this.btnOK.IsCancel = false;
            this.btnOK.Location = new System.Drawing.Point(314, 425);
            this.btnOK.Name = "btnOK";
            this.btnOK.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(156)))), ((int)(((byte)(255)))));
            this.btnOK.Size = new System.Drawing.Size(80, 26);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // cboCategory
            // 
            this.cboCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCategory.FormattingEnabled = true;
            this.cboCategory.ItemHeight = 15;
            this.cboCategory.Location = new System.Drawing.Point(30, 271);
            this.cboCategory.Name = "cboCategory";
            this.cboCategory.Size = new System.Drawing.Size(198, 23);
            this.cboCategory.TabIndex = 35;
            // 
            // lblCategory
            // 
            this.lblCategory.AutoSize = true;
            this.lblCategory.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCategory.Location = new System.Drawing.Point(28, 249);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(59, 15);
            this.lblCategory.TabIndex = 34;
            this.lblCategory.Text = "Category:";
            // 
            // lblPrivacy
            // 
            this.lblPrivacy.AutoSize = true;
            this.lblPrivacy.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPrivacy.Location = new System.Drawing.Point(28, 311);
            this.lblPrivacy.Name = "lblPrivacy";
            this.lblPrivacy.Size = new System.Drawing.Size(45, 15);
            this.lblPrivacy.TabIndex = 32;
            this.lblPrivacy.Text = "Privacy";
            // 
            // txtDesc
            // 
            this.txtDesc.Location = new System.Drawing.Point(286, 209);
            this.txtDesc.Multiline = true;
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.Size = new System.Drawing.Size(204, 181);
            this.txtDesc.TabIndex = 31;
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(30, 209);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(198, 21);
            this.txtTitle.TabIndex = 30;
            // 
            // lblDesc
            // 
            this.lblDesc.AutoSize = true;
            this.lblDesc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDesc.Location = new System.Drawing.Point(286, 187);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(39, 15);
            this.lblDesc.TabIndex = 29;
            this.lblDesc.Text = "Desc:";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTitle.Location = new System.Drawing.Point(30, 187);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(33, 15);
            this.lblTitle.TabIndex = 28;
            this.lblTitle.Text = "Title:";
            // 
            // ShowMoreUploadForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(524, 480);
            this.Controls.Add(this.lblPasswordNeeded);
            this.Controls.Add(this.picShowMore);
            this.Controls.Add(this.pnlPirvacy);
            this.Controls.Add(this.cboPrivacy);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.ctTag);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cboCategory);
            this.Controls.Add(this.lblCategory);
            this.Controls.Add(this.lblPrivacy);
            this.Controls.Add(this.txtDesc);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.lblDesc);
            this.Controls.Add(this.lblTitle);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ShowMoreUploadForm";
            this.Padding = new System.Windows.Forms.Padding(0, 30, 0, 0);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ShowMore";
            ((System.ComponentModel.ISupportInitialize)(this.picShowMore)).EndInit();
            this.pnlPirvacy.ResumeLayout(false);
            this.pnlPirvacy.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctTag)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components;
        internal Label lblPasswordNeeded;
        private PictureBox picShowMore;
        private Panel pnlPirvacy;
        private CustomButton btnCancel;
        internal ComboBox cboPrivacy;
        private CommonTip ctTag;
        private CustomButton btnOK;
        internal ComboBox cboCategory;
        internal Label lblCategory;
        internal Label lblPrivacy;
        internal TextBox txtDesc;
        internal TextBox txtTitle;
        internal Label lblDesc;
        internal Label lblTitle;
        private ImageButton btnShowPass;
        internal TextBox txtPassword;
    }
}
