using System.Windows.Forms;
using Zenvitor.ScreenRecorder.Controls;
namespace Zenvitor.ScreenRecorder
{
    partial class RecBackgroundForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.countDownTimer = new System.Windows.Forms.Timer(this.components);
            this.cameraShowBox = new Zenvitor.ScreenRecorder.Controls.CameraShowBox();
            ((System.ComponentModel.ISupportInitialize)(this.cameraShowBox)).BeginInit();
            this.SuspendLayout();
            // 
            // countDownTimer
            // 
            this.countDownTimer.Interval = 1000;
            this.countDownTimer.Tick += new System.EventHandler(this.countDownTimer_Tick);
            // 
            // cameraShowBox
            // 
            this.cameraShowBox.BackColor = System.Drawing.Color.Black;
            this.cameraShowBox.Location = new System.Drawing.Point(436, 88);
            this.cameraShowBox.Margin = new System.Windows.Forms.Padding(0);
            this.cameraShowBox.Name = "cameraShowBox";
            this.cameraShowBox.ParentBounds = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.cameraShowBox.Size = new System.Drawing.Size(200, 150);
            this.cameraShowBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.cameraShowBox.TabIndex = 0;
            this.cameraShowBox.TabStop = false;
            this.cameraShowBox.Visible = false;
            // 
            // RecBackgroundForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(719, 262);
            this.Controls.Add(this.cameraShowBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "RecBackgroundForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "RecordingForm";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.cameraShowBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Timer countDownTimer;
        private Zenvitor.ScreenRecorder.Controls.CameraShowBox cameraShowBox;
    }
}
