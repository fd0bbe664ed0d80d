/*
 * Provides a modal dialog for creating, listing, stopping and deleting scheduled recording tasks.
 * ShowForm keeps one open instance at a time. The constructor sets localized texts, lays out the
 * controls and fills the task grid from ScheduleTaskProcessor, and OnLoad then seeds default times
 * and a free task name. Input handlers keep the warning icons in sync as the user edits. Create
 * runs ValidateNewTask, then CreateNewTask, then hands the task to ScheduleTaskProcessor before
 * adding a grid row. Each row stores its ScheduledTask in Tag, and a PropertyChanged handler keeps
 * the row's status cell current until the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Zenvitor.CommUtilities;
using Zenvitor.Utils.Record;
using Zenvitor.Utils.CommUtilities;
using Zenvitor.ScreenRecorder.Controls;
using System.Timers;

namespace Zenvitor.ScreenRecorder
{
    public class ScheduleForm : PopupFrameForm
    {
       
        /// <summary>
        /// Instance logger used by btnCreate_Click. ShowForm is static, so its catch block fetches
        /// its own logger.
        /// </summary>
        private log4net.ILog log = log4net.LogManager.GetLogger(typeof(ScheduleForm));

       #region 静态实例,方法

        /// <summary>
        /// Holds the dialog while ShowDialog blocks. A call to ShowForm made while the dialog is
        /// open only brings this instance forward. It is reset to null once the dialog returns.
        /// </summary>
        private static ScheduleForm showingInstance;
        
        /// <summary>
        /// Opens the dialog modally and does not return until it closes. When the owner is missing,
        /// hidden or minimized, the dialog is shown without an owner and centred on the screen,
        /// because centring on a parent that cannot be seen would place it badly. Whether the
        /// dialog closes normally or throws, the finally block disposes it and clears
        /// showingInstance, so the next call builds a new one.
        /// </summary>
        public static void ShowForm(Form owner)
        {
            if (showingInstance != null)
            {
                showingInstance.BringToFront();
                return;
            }
            try
            {
                showingInstance = new ScheduleForm();
                showingInstance.Owner = owner;
                if (showingInstance.Owner == null || !showingInstance.Owner.Visible || showingInstance.Owner.WindowState == FormWindowState.Minimized)
                {
                    showingInstance.StartPosition = FormStartPosition.CenterScreen;
                    showingInstance.ShowDialog();
                }
                else
                {
                    showingInstance.StartPosition = FormStartPosition.CenterParent;
                    showingInstance.ShowDialog(owner);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so the caller never sees an exception from the
                // dialog.
                log4net.LogManager.GetLogger(typeof(ScheduleForm)).Error("The scheduler dialog failed.", ex);
            }
            finally
            {
                showingInstance?.Dispose();
                showingInstance = null;
            }
        }

        #endregion
        
        #region 属性,事件

        /// <summary>
        /// Region captured for a custom-area task. Changing it only through SelectedRect keeps the
        /// area label and the region warning in step.
        /// </summary>
        private Rectangle selectedRect;

        /// <summary>
        /// The setter does nothing when the new rectangle equals the current one, so
        /// OnSelectedRectChanged only runs on a real change.
        /// </summary>
        private Rectangle SelectedRect
        {
            get => this.selectedRect;
            set
            {
                if (!this.selectedRect.Equals(value))
                {
                    this.selectedRect = value;
                    OnSelectedRectChanged();
                }
            }
        }

        /// <summary>
        /// Screen used for full-screen tasks. LoadScreens' radio buttons update it, and
        /// CreateNewTask stores its device name. It starts as the primary screen.
        /// </summary>
        private Screen lastChoosenScreen = Screen.PrimaryScreen;

        #endregion


        #region 构造方法

        /// <summary>
        /// Order matters here. The controls must exist before they are styled. OnLanguageChanged
        /// sets the texts before it calls UpdateLayout, because auto-sized labels only know their
        /// final widths once their text is set. Assigning 100x100 differs from the default empty
        /// rectangle, so it fills the area label straight away.
        /// </summary>
        private ScheduleForm()
        {
            InitializeComponent();
            LoadVisualStyle();
            OnLanguageChanged();
            SelectedRect = new Rectangle(0, 0, 100, 100);
        }
        #endregion
        #region 重写函数

        /// <summary>
        /// Runs after the constructor, so the size set here replaces the one set in
        /// LoadVisualStyle.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            Size = DpiProcessor.GetScaledSize(636, 692);

            // Redraws the grid on scroll so that the border drawn in dgvTasks_Paint is painted
            // again at the new client edges.
            dgvTasks.Scroll += (a, b) =>
            {
                dgvTasks.Invalidate();

            };

            // Cuts off the milliseconds, because the pickers show whole seconds. For example,
            // 10:15:42.567 becomes 10:15:42, which gives a start of 10:16:42 and a stop of
            // 11:16:42.
            DateTime currentTime = DateTime.Now;
            currentTime = new DateTime(currentTime.Year, currentTime.Month, currentTime.Day, currentTime.Hour, currentTime.Minute,
                                      currentTime.Second);
            dtpStart.Value = currentTime + new TimeSpan(0, 1, 0);
            dtpStop.Value = currentTime + new TimeSpan(1, 1, 0);
            // The query is evaluated lazily and stops at the first name not yet in use. If "Task
            // 1" and "Task 2" already exist, the result is "Task 3".
            txtTaskName.Text = (from i in Enumerable.Range(1, int.MaxValue)
                                select string.Format(CultureInfo.InvariantCulture, "Task {0:D}", i)).First(s => !ScheduleTaskProcessor.TaskExist(s));

            // The screen picker only makes sense with more than one monitor.
            lblScreens.Visible = Screen.AllScreens.Length > 1;
            LoadWebcams();
        }

        #endregion
        #region 事件处理函数

        /// <summary>
        /// Any change to the trigger settings hides the overlap warning, because that warning was
        /// computed from the earlier values.
        /// </summary>
        private void rbtnTimes_CheckedChanged(object sender, EventArgs e)
        {
            numTimes.Enabled = rbtnTimes.Checked;
            warnOverlapped.Visible = false;
        }

        private void rbtnDuration_CheckedChanged(object sender, EventArgs e)
        {
            // The repeat options only apply to duration mode. The repeat panel needs both duration
            // mode and the repeat check box to be on.
            this.chkRepeatRec.Enabled = this.dtpDuration.Enabled = rbtnDuration.Checked;
            pnlRepeatStop.Enabled = chkRepeatRec.Checked && rbtnDuration.Checked;
            warnOverlapped.Visible = false;
        }

        private void rbtnStopTime_CheckedChanged(object sender, EventArgs e)
        {
            dtpStop.Enabled = rbtnStopTime.Checked;
            // Checks the stop time against the start time as soon as stop-time mode is selected,
            // not only when the task is created.
            warnStopTime.Visible = rbtnStopTime.Checked && dtpStop.Value <= dtpStart.Value;
            warnOverlapped.Visible = false;
        }

        private void rbtnCustomArea_CheckedChanged(object sender, EventArgs e)
        {
            btnSelectRegion.Enabled = lblArea.Enabled = rbtnRecRegion.Checked;
        }

        /// <summary>
        /// Hides this dialog, and the main window if it is showing, so that neither covers the
        /// screen while the user draws the region.
        /// </summary>
        private void btnSelectRegion_Click(object sender, EventArgs e)
        {
            this.Hide();

            //hide the recorder main frame temporarily
            bool mainFormWasVisible = false;
            if (RecorderMainForm.Instance.Visible)
            {
                RecorderMainForm.Instance.Hide();
                RecorderMainForm.Instance.ShowDisableMask(false);
                mainFormWasVisible = true;
            }

            // A selection with zero width or height, such as a cancelled one, is ignored and the
            // earlier region is kept.
            var cr = CaptureRegionProcessor.SelectScreenRegion(this, true);
            if (cr.Width > 0 && cr.Height > 0)
            {
                SelectedRect = cr;
            }

            if (mainFormWasVisible)
            {
                RecorderMainForm.Instance.Show();
                RecorderMainForm.Instance.ShowDisableMask(true);
            }
            // AutoDisableMask stays off only while this dialog is shown again and brought to the
            // front, and is then switched back on.
            RecorderMainForm.Instance.AutoDisableMask = false;
            base.Show();
            this.BringToFront();
            RecorderMainForm.Instance.AutoDisableMask = true;
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            // An unregistered user always gets the trial warning. Creation continues for them only
            // when App.IsVelreDexVersion is set.
            if (!RegisterMgr.IsRegistered)
            {
                RegisterMgr.HideTrial = true;
                RegisterMgr.WarnTrial(this);
            }

            if (!RegisterMgr.IsRegistered && !App.IsVelreDexVersion)
            {
                return;
            }

            // Only reached by registered users, or by unregistered ones when App.IsVelreDexVersion
            // is set. Validation shows its own warning icon and stops here on the first problem it
            // finds.
            if (!ValidateNewTask())
            {
                return;
            }

            var task = CreateNewTask();
            // When the processor rejects the task, the failure is logged and no grid row is added.
            if (!ScheduleTaskProcessor.AddTask(task))
            {
                this.log.ErrorFormat("Failed to add new task {0}.", task.Name);
                return;
            }
            this.log.Info("Task created: " + task.ToString());

            AddTaskIntoList(task);

            // Offers the next free "Task N" name, because the name just used now exists.
            txtTaskName.Text = (from i in Enumerable.Range(1, int.MaxValue)
                                select string.Format(CultureInfo.InvariantCulture, "Task {0:D}", i)).First(s => !ScheduleTaskProcessor.TaskExist(s));
        }

        private void txtTaskName_TextChanged(object sender, EventArgs e)
        {
            // Only blank names are flagged while typing. Duplicate names are caught later, in
            // ValidateNewTask.
            warnTaskName.Visible = string.IsNullOrEmpty(txtTaskName.Text);
        }

        private void dtpStart_ValueChanged(object sender, EventArgs e)
        {
            warnStartTime.Visible = !StartTimeValid();
            warnOverlapped.Visible = false;
        }

        private void dtpInterval_ValueChanged(object sender, EventArgs e)
        {
            // The duration picker only uses its time part, so 00:00:00 means a zero-length
            // recording. This check matches the one in ValidateNewTask.
            warnDuration.Visible = rbtnDuration.Checked && dtpDuration.Value.Hour == 0 && dtpDuration.Value.Minute == 0 && dtpDuration.Value.Second == 0;
            warnOverlapped.Visible = false;
        }

        private void dtpStop_ValueChanged(object sender, EventArgs e)
        {
            warnStopTime.Visible = rbtnStopTime.Checked && dtpStop.Value <= dtpStart.Value;
            warnOverlapped.Visible = false;
        }

        private void rbtnStopManual_CheckedChanged(object sender, EventArgs e)
        {
            // Shutting down after the task has no fixed end when repeats are stopped by hand, so
            // the option is cleared and disabled.
            chkShutdown.Enabled = !rbtnStopManual.Checked;
            if (rbtnStopManual.Checked)
            {
                chkShutdown.Checked = false;
            }
            warnOverlapped.Visible = false;
        }

        private void chkRepeatRec_CheckedChanged(object sender, EventArgs e)
        {
            pnlRepeatStop.Enabled = chkRepeatRec.Checked && rbtnDuration.Checked;
            // numTimes is refreshed only when the panel becomes enabled, so that it matches the
            // selected repeat-stop radio button.
            if (pnlRepeatStop.Enabled)
            {
                numTimes.Enabled = rbtnTimes.Checked;
            }
            warnOverlapped.Visible = false;
        }

        private void numTimes_ValueChanged(object sender, EventArgs e)
        {
            warnOverlapped.Visible = false;
        }

        /// <summary>
        /// Daily mode drops the date from both pickers and narrows them. The controls to their
        /// right are then moved along, and both time checks are run again because their rules
        /// differ between the two modes.
        /// </summary>
        private void chkDaily_CheckedChanged(object sender, EventArgs e)
        {
            this.SuspendLayout();

            if (chkDaily.Checked)
            {
                // In daily mode only the time of day matters, as StartTimeValid, StopTimeValid and
                // CreateNewTask show.
                dtpStop.CustomFormat = dtpStart.CustomFormat = "HH:mm:ss";
                dtpStop.Width = dtpStart.Width = DpiProcessor.GetScaledValue(80, ScaleXY.X);
            }
            else
            {
                dtpStop.CustomFormat = dtpStart.CustomFormat = "yyyy-MM-dd HH:mm:ss";
                dtpStop.Width = dtpStart.Width = DpiProcessor.GetScaledValue(152, ScaleXY.X);
            }


            pnlWeekdays.Left = lblWeekly.Left = dtpStart.Right + 1;
            warnStopTime.Left = dtpStop.Right + 1;

            lblWeekly.Visible = chkDaily.Checked;
            // The start-time warning sits after the Weekly link when that link is visible, and
            // otherwise straight after the start picker.
            warnStartTime.Left = lblWeekly.Visible ? lblWeekly.Right + 1 : dtpStart.Right + 1;

            warnStartTime.Visible = !StartTimeValid();
            warnStopTime.Visible = !StopTimeValid();
            warnOverlapped.Visible = false;

            this.ResumeLayout();
        }

        /// <summary>
        /// Toggles the popup that lists the weekdays. It is placed next to the link each time it
        /// opens.
        /// </summary>
        private void lblWeekly_Click(object sender, EventArgs e)
        {
            if (pnlWeekdays.Visible)
            {
                pnlWeekdays.Visible = false;
            }
            else
            {
                pnlWeekdays.Location = new Point(lblWeekly.Right + 1, lblWeekly.Top);
                pnlWeekdays.AnimateShow();
            }
        }

        private void btnWeeklyOk_Click(object sender, EventArgs e)
        {
            pnlWeekdays.Visible = false;
        }

        /// <summary>
        /// The screen list is rebuilt each time it opens, so it reflects the current monitors and
        /// the last choice.
        /// </summary>
        private void lblScreens_Click(object sender, EventArgs e)
        {
            if (pnlScreens.Visible)
            {
                pnlScreens.Visible = false;
            }
            else
            {
                LoadScreens();
                pnlScreens.Location = new Point(lblScreens.Right + 1, lblScreens.Top);
                pnlScreens.AnimateShow();
            }
        }

        private void btnScreensOK_Click(object sender, EventArgs e)
        {
            pnlScreens.Visible = false;
        }

        /// <summary>
        /// Setting DialogResult on a form shown with ShowDialog closes it, which lets ShowForm
        /// return.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Clicking empty space below the rows clears the selection. A right-click on a row that is
        /// not selected selects only that row, so the context menu acts on it. A right-click on a
        /// row that is already selected keeps a multi-row selection.
        /// </summary>
        private void listTasks_MouseDown(object sender, MouseEventArgs e)
        {
            int index = dgvTasks.GetRowIndexAt(e.Y);
            if (index < 0)
            {
                dgvTasks.ClearSelection();
                dgvTasks.EndEdit();
                return;
            }

            if (e.Button == MouseButtons.Right && index < dgvTasks.Rows.Count && !dgvTasks.Rows[index].Selected)
            {
                dgvTasks.ClearSelection();
                dgvTasks.Rows[index].Selected = true;
            }
        }

        private void dgvTasks_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvTasks.SelectedRows.Count < 1)
            {
                lblDetail.Text = "";
                return;
            }
            // Column 0 holds the task name, and the processor looks the task up by that name. A
            // name it no longer knows leaves the detail label empty.
            var task = ScheduleTaskProcessor.GetTask(dgvTasks.SelectedRows[0].Cells[0].Value.ToString());
            lblDetail.Text = task != null ? GetTaskDetails(task) : "";
        }

        /// <summary>
        /// Delete removes the selected tasks, and Ctrl+A selects every row.
        /// </summary>
        private void dgvTasks_HotKeyEvent(object sender, DataGridViewEx.HotKeyEventArgs e)
        {
            switch (e.KeyData)
            {
                case Keys.Delete:
                    DeleteSelectedTasks();
                    return;
                case Keys.Control | Keys.A:
                    dgvTasks.SelectAll();
                    return;
            }
        }

        /// <summary>
        /// Delete is enabled for any selection. Stop is enabled only when at least one selected
        /// task is running.
        /// </summary>
        private void menuTaskItem_Opening(object sender, CancelEventArgs e)
        {
            tsmiDelTask.Enabled = dgvTasks.SelectedRows.Count > 0;
            bool canStop = false;
            foreach (DataGridViewRow row in dgvTasks.SelectedRows)
            {
                if (ScheduleTaskProcessor.GetTaskStatus(row.Cells[0].Value.ToString()) ==
                    ScheduledTask.TaskStatus.Running)
                {
                    canStop = true;
                    break;
                }
            }
            tsmiStopTask.Enabled = canStop;
        }

        private void tsmiDelTask_Click(object sender, EventArgs e)
        {
            DeleteSelectedTasks();
        }

        private void tsmiStopTask_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dgvTasks.SelectedRows)
            {
                ScheduleTaskProcessor.StopTask(row.Cells[0].Value.ToString());
            }
        }

        /// <summary>
        /// The grid has no border style of its own, so this draws a one-pixel light grey frame.
        /// </summary>
        private void dgvTasks_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, dgvTasks.ClientRectangle,
                Color.FromArgb(221, 221, 221), ButtonBorderStyle.Solid);
        }

        private void rbtnRecWebcam_CheckedChanged(object sender, EventArgs e)
        {
            cboCameras.Enabled = chkHideWebcam.Enabled = rbtnRecWebcam.Checked;
        }

        /// <summary>
        /// One is taken off the width and height because DrawRectangle draws one pixel past the
        /// given size. Without it, the right and bottom edges would fall outside the panel.
        /// </summary>
        private void pnlWeekdays_Paint(object sender, PaintEventArgs e)
        {
            using (Pen p = new Pen(Color.FromArgb(220, 220, 220)))
            {
                e.Graphics.DrawRectangle(p, 0, 0, pnlWeekdays.Width - 1, pnlWeekdays.Height - 1);
            }
        }

        /// <summary>
        /// Repaints so the frame follows the new edges instead of leaving the old one behind.
        /// </summary>
        private void pnlWeekdays_SizeChanged(object sender, EventArgs e)
        {
            pnlWeekdays.Invalidate();
        }

        private void pnlScreens_Paint(object sender, PaintEventArgs e)
        {
            using (Pen p = new Pen(Color.FromArgb(220, 220, 220)))
            {
                e.Graphics.DrawRectangle(p, 0, 0, pnlScreens.Width - 1, pnlScreens.Height - 1);
            }
        }

        private void pnlScreens_SizeChanged(object sender, EventArgs e)
        {
            pnlScreens.Invalidate();
        }

        #endregion

        #region 自定义函数

        /// <summary>
        /// Collects the task names and removes the grid rows first, then removes the tasks from the
        /// processor by name.
        /// </summary>
        private void DeleteSelectedTasks()
        {
            List<string> taskList = new List<string>();
            foreach (DataGridViewRow row in dgvTasks.SelectedRows)
            {
                taskList.Add(row.Cells[0].Value.ToString());
                dgvTasks.Rows.RemoveAt(row.Index);
            }
            foreach (var taskName in taskList)
            {
                ScheduleTaskProcessor.RemoveTask(taskName);
            }
        }

        /// <summary>
        /// Clears every warning, then checks the inputs in a fixed order: start time, zero
        /// duration, stop time, overlap with existing tasks, and finally name and region. It shows
        /// the warning for the first failure and returns false. It returns true only when all
        /// checks pass.
        /// </summary>
        private bool ValidateNewTask()
        {
            warnTaskName.Visible = false;
            warnDuration.Visible = false;
            warnStartTime.Visible = false;
            warnStopTime.Visible = false;
            warnOverlapped.Visible = false;
            warnRegion.Visible = false;

            string taskName = txtTaskName.Text;
            if (!StartTimeValid())
            {
                warnStartTime.Warn();
                return false;
            }
            if (rbtnDuration.Checked && dtpDuration.Value.Hour == 0 && dtpDuration.Value.Minute == 0 && dtpDuration.Value.Second == 0)
            {
                warnDuration.Warn();
                return false;
            }
            if (rbtnStopTime.Checked && !StopTimeValid())
            {
                warnStopTime.Warn();
                return false;
            }

            // A daily span uses only the time of day, so with a stop of 10:30 and a start of 09:00
            // the span is 1:30:00. A duration comes from the picker's time part: the value minus
            // its midnight.
            TimeSpan duration;
            if (!rbtnDuration.Checked)
            {
                duration = chkDaily.Checked ? dtpStop.Value.TimeOfDay - dtpStart.Value.TimeOfDay : dtpStop.Value - dtpStart.Value;
            }
            else
            {
                duration = dtpDuration.Value - dtpDuration.Value.Date;
            }
            // Only repeat runs in duration mode with a fixed count pass that count on. Every other
            // setup is checked as a single run.
            int repeatCount = rbtnDuration.Checked && chkRepeatRec.Checked && !rbtnStopManual.Checked ? (int)numTimes.Value : 1;
            bool daily = chkDaily.Checked;
            List<int> daySelected = new List<int>();
            // The index in this array is the day number stored for the task: 0 is Sunday through 6
            // is Saturday. CreateNewTask and GetTaskDetails use the same order.
            CheckBox[] checkBoxes = new CheckBox[] { chkSunday, chkMonday, chkTuesday, chkWedesday, chkThursday, chkFriday, chkSaturday };
            for (int i = 0; i < checkBoxes.Length; i++)
            {
                if (checkBoxes[i].Checked)
                {
                    daySelected.Add(i);
                }
            }

            string overlap;
            // A result of 2 puts the overlap warning where the duration or stop-time warning sits,
            // and 1 puts it on the start-time warning. 0 means no overlap and moves on to the
            // remaining checks. Any other value fails quietly. The overlap string from the checker
            // is added to the tip text.
            switch (TaskOverlapChecker.IsOverlapped(dtpStart.Value, duration, repeatCount, daily, daySelected.ToArray(), out overlap))
            {
                case 2:
                    {
                        AnimateWarning conflict = rbtnDuration.Checked ? warnDuration : warnStopTime;
                        warnOverlapped.TipText = Lang.Get("SchedulerTaskOverlappedWarn")+string.Format(" ({0})",overlap);
                        warnOverlapped.Location = conflict.Location;
                        // The overlap warning only animates when the warning at that spot is not
                        // already showing, so two icons never stack. The grid selection is cleared
                        // so that the detail label is emptied.
                        if (!conflict.Visible)
                        {
                            warnOverlapped.Warn();
                            dgvTasks.ClearSelection();
                        }
                        return false;
                    }
                case 1:
                    {
                        AnimateWarning conflict = warnStartTime;
                        warnOverlapped.TipText = Lang.Get("SchedulerTaskOverlappedWarn")+string.Format(" ({0})", overlap);
                        warnOverlapped.Location = conflict.Location;
                        if (!conflict.Visible)
                        {
                            warnOverlapped.Warn();
                            dgvTasks.ClearSelection();
                        }
                        return false;
                    }
                case 0:
                    {
                        // A name that is empty, or already taken by an existing task, is rejected
                        // only after the timing checks have passed.
                        if (string.IsNullOrEmpty(taskName) || ScheduleTaskProcessor.TaskExist(taskName))
                        {
                            warnTaskName.Warn();
                            return false;
                        }
                        if (rbtnRecRegion.Checked)
                        {
                            if (this.selectedRect.Width <= 0 || this.selectedRect.Height <= 0)
                            {
                                warnRegion.Warn();
                                return false;
                            }
                        }
                        return true;
                    }
                default:
                    return false;
            }
        }

        /// <summary>
        /// In non-daily mode the start must be later than the current time. In daily mode the time
        /// itself is never checked, but at least one weekday must be ticked.
        /// </summary>
        private bool StartTimeValid()
        {
            if (!chkDaily.Checked)
            {
                return dtpStart.Value > DateTime.Now;
            }
            return chkSunday.Checked || chkMonday.Checked || chkTuesday.Checked || chkWedesday.Checked || chkThursday.Checked
                   || chkFriday.Checked || chkSaturday.Checked;
        }

        /// <summary>
        /// In daily mode the stop must be later in the same day as the start, so a span such as
        /// 22:00 to 01:00 fails. In non-daily mode the full date and time are compared.
        /// </summary>
        private bool StopTimeValid()
        {
            if (chkDaily.Checked)
            {
                if (dtpStop.Value.TimeOfDay <= dtpStart.Value.TimeOfDay)
                {
                    return false;
                }
            }
            else
            {
                //Check date
                if (dtpStop.Value <= dtpStart.Value)
                {
                    // This branch also shows the stop-time warning itself before it returns.
                    warnStopTime.Warn();
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Copies the form's state into a new ScheduledTask. It relies on ValidateNewTask having
        /// passed, so the values here are already known to be consistent.
        /// </summary>
        private ScheduledTask CreateNewTask()
        {
            var task = new ScheduledTask();
            task.Name = txtTaskName.Text;
            task.Daily = chkDaily.Checked;
            task.StartTime = dtpStart.Value;
            if (rbtnDuration.Checked)
            {
                // The duration is stored in seconds. For example, 01:30:15 gives 3600 + 1800 + 15
                // = 5415.
                task.Duration = dtpDuration.Value.Hour * 3600 + dtpDuration.Value.Minute * 60 + dtpDuration.Value.Second;
            }
            else
            {
                TimeSpan span = task.Daily ? dtpStop.Value.TimeOfDay - dtpStart.Value.TimeOfDay : dtpStop.Value - dtpStart.Value;
                // Any fraction of a second in the span is dropped by the int cast.
                task.Duration = (int)span.TotalSeconds;
            }
            task.RepeatEnabled = rbtnDuration.Checked && chkRepeatRec.Checked;
            if (task.RepeatEnabled)
            {
                if (rbtnStopManual.Checked)
                {
                    task.RepeatStopManually = true;
                    // Manual stopping is stored as a repeat count of 9999 together with the
                    // RepeatStopManually flag.
                    task.RepeatStopCount = 9999;
                }
                else
                {
                    task.RepeatStopManually = false;
                    // numTimes is limited to 1 through 99999 by its Minimum and Maximum.
                    task.RepeatStopCount = (int)numTimes.Value;
                }
            }
            else
            {
                task.RepeatStopCount = 1;
            }
            // The action radio buttons are checked in this order, and full screen is the fallback
            // when none of the others is checked.
            if (rbtnRecRegion.Checked)
            {
                task.Action = ScheduledTask.TaskAction.CustomArea;
                task.Region = SelectedRect;
            }
            else if (rbtnRecAudio.Checked)
            {
                task.Action = ScheduledTask.TaskAction.OnlyAudio;
            }
            else if (rbtnRecWebcam.Checked)
            {
                task.Action = ScheduledTask.TaskAction.Webcam;
                // Stores the camera's display name as shown in the combo box, or an empty string
                // when nothing is selected.
                task.ChosenWebcam = cboCameras.SelectedItem != null ? cboCameras.SelectedItem.ToString() : "";
                task.Hide = chkHideWebcam.Checked;
            }
            else
            {
                task.Action = ScheduledTask.TaskAction.FullScreen;
                task.ChosenScreen = ScreenProcessor.GetScreenDeviceName(lastChoosenScreen);
            }
            task.Shutdown = chkShutdown.Checked;

            // Weekdays are stored only for daily tasks, using the same 0 = Sunday indexing as
            // ValidateNewTask.
            if (task.Daily)
            {
                CheckBox[] checkBoxes = new CheckBox[] { chkSunday, chkMonday, chkTuesday, chkWedesday, chkThursday, chkFriday, chkSaturday };
                for (int i = 0; i < checkBoxes.Length && i < 7; i++)
                {
                    if (checkBoxes[i].Checked)
                    {
                        task.DaysOn.Add(i);
                    }
                }
            }
            return task;
        }

        /// <summary>
        /// Rebuilds every row from ScheduleTaskProcessor.TaskList. Clearing the selection
        /// afterwards leaves the detail label empty.
        /// </summary>
        private void RefreshTaskList()
        {
            dgvTasks.Rows.Clear();
            foreach (var task in ScheduleTaskProcessor.TaskList)
            {
                AddTaskIntoList(task);
            }
            dgvTasks.ClearSelection();
        }

        /// <summary>
        /// The cell order must match the grid's column order, because other code reads cell 0 as
        /// the task name and cell 1 as the status. The row's Tag keeps the task object, so the
        /// status handler can find the row by reference.
        /// </summary>
        private void AddTaskIntoList(ScheduledTask task)
        {
            if (task == null)
            {
                return;
            }
            // A daily task shows the localized template with "[#time#]" replaced by the long time
            // string. Other tasks show the full start date and time.
            var row = new[]
                        { 
                            task.Name,
                            GetTaskStatusText(task.Status),
                            task.Daily 
                                ? Lang.Get("SchedulerTaskDailyTime").Replace("[#time#]",task.StartTime.ToLongTimeString()) : task.StartTime.ToString(),
                            TimeProcessor.SecondToFormattedTime(task.Duration, true),
                            GetTaskActionText(task),
                            task.Shutdown ?  Lang.Get("ButtonYes"):"",
                            task.Daily ?  Lang.Get("ButtonYes"):""
                            
                        };
            int index = dgvTasks.Rows.Add(row);
            dgvTasks.Rows[index].Tag = task;

            // Reacts only to changes of the Status property. It rewrites the status cell of the
            // row whose Tag is this task. When the row has been deleted, no row matches and
            // nothing changes.
            PropertyChangedEventHandler handler = (sender, e) =>
                                    {
                                        var t = sender as ScheduledTask;
                                        if (t == null || e.PropertyName != "Status")
                                        {
                                            return;
                                        }
                                        foreach (DataGridViewRow tempRow in dgvTasks.Rows)
                                        {
                                            if (tempRow.Tag == t)
                                            {
                                                tempRow.Cells[1].Value = GetTaskStatusText(t.Status);
                                                return;
                                            }
                                        }
                                    };
            task.PropertyChanged += handler;
            // A closed dialog's grid must not be written to, so the handler goes when it closes.
            FormClosed += (sender, e) => task.PropertyChanged -= handler;
        }

        /// <summary>
        /// Writes the rectangle into the area label, and then resizes the label so that the region
        /// warning can be moved to its new right edge.
        /// </summary>
        private void OnSelectedRectChanged()
        {
            lblArea.Text = string.Format("x:{0}, y:{1}, w:{2}, h:{3}", selectedRect.X, selectedRect.Y, selectedRect.Width,
                                        selectedRect.Height);
            UpdateAreaLabel();
            warnRegion.Visible = selectedRect.Width <= 0 && selectedRect.Height <= 0;
        }

        /// <summary>
        /// Any status other than Waiting, Running or Stopped shows as an empty cell.
        /// </summary>
        private string GetTaskStatusText(ScheduledTask.TaskStatus status)
        {
            if (status == ScheduledTask.TaskStatus.Waiting)
            {
              return  Lang.Get("SchedulerTaskWaiting");
            }
            if (status == ScheduledTask.TaskStatus.Running)
            {
                return Lang.Get("SchedulerTaskRunning");
                    
            }
            if (status == ScheduledTask.TaskStatus.Stopped)
            {
                return Lang.Get("SchedulerTaskStopped");

            }
            return "";
        }

        /// <summary>
        /// A custom-area task shows its size next to the label, for example "(1280x720)". A webcam
        /// task shows the chosen camera name.
        /// </summary>
        private string GetTaskActionText(ScheduledTask task)
        {
            if (task == null)
            {
                return "";
            }

            if (task.Action == ScheduledTask.TaskAction.CustomArea)
            {
                return string.Format("{0}({1}x{2})", Lang.Get("SchedulerTaskRecRegion"), task.Region.Width, task.Region.Height);
            }
            if (task.Action == ScheduledTask.TaskAction.FullScreen)
            {
                return Lang.Get("SchedulerTaskRecFullscreen");
            }
            if (task.Action == ScheduledTask.TaskAction.OnlyAudio)
            {
                return Lang.Get("SchedulerTaskRecOnlyAudio");
            }
            if (task.Action == ScheduledTask.TaskAction.Webcam)
            {
                return string.Format("{0}: {1}", Lang.Get("SchedulerTaskRecWebcam"), task.ChosenWebcam);
            }
            return "";
        }

        /// <summary>
        /// Builds the text for the bottom detail label, one item per line. A daily task gets its
        /// weekday names in Sunday-to-Saturday order. A full-screen task gets its screen name, but
        /// only when more than one monitor is connected.
        /// </summary>
        private string GetTaskDetails(ScheduledTask task)
        {
            if (task == null)
            {
                return "";
            }
            StringBuilder builder = new StringBuilder();
            if (task.Daily)
            {
                builder.Append(Lang.Get("SchedulerTaskWeekly"));
                builder.Append("  ");
                string[] days = new []
                            {
                                Lang.Get("SchedulerTaskSunday"),
                                Lang.Get("SchedulerTaskMonday"),
                                Lang.Get("SchedulerTaskTuesday"),
                                Lang.Get("SchedulerTaskWednesday"),
                                Lang.Get("SchedulerTaskThursday"),
                                Lang.Get("SchedulerTaskFriday"),
                                Lang.Get("SchedulerTaskSaturday")
                            };
                for (int i = 0; i < days.Length; i++)
                {
                    if (task.DaysOn.Contains(i))
                    {
                        builder.Append(days[i]);
                        builder.Append(" ");
                    }
                }
                builder.Append("\n");
            }
            if (task.Action == ScheduledTask.TaskAction.FullScreen && Screen.AllScreens.Length > 1)
            {
                builder.Append(Lang.Get("SchedulerTaskRecFullscreen") + ":" + task.ChosenScreen);
                builder.Append("\n");
            }
            return builder.ToString();
        }

        /// <summary>
        /// Rebuilds one radio button per monitor, numbered from 1, and checks the button for
        /// lastChoosenScreen.
        /// </summary>
        private void LoadScreens()
        {
            int gap = DpiProcessor.GetScaledValue(8, ScaleXY.X);
            int top = 0;
            int maxWidth = DpiProcessor.GetScaledValue(120, ScaleXY.X);
            if (lastChoosenScreen == null)
            {
                lastChoosenScreen = Screen.PrimaryScreen;
            }
            // The old buttons are disposed before Clear, because Clear only detaches them from the
            // panel.
            foreach (Control old in pnlInnerScreens.Controls.OfType<Control>().ToArray())
            {
                old.Dispose();
            }
            pnlInnerScreens.Controls.Clear();
            // Each button is placed below the one before it. With two screens, preferred height 19
            // and a gap of 8, top ends at 54. The width is the widest button, but never less than
            // 120 scaled pixels.
            for (int i = 1; i <= Screen.AllScreens.Length; i++)
            {
                Screen s = Screen.AllScreens[i - 1];
                RadioButton rdo = new RadioButton();
                rdo.Text = Lang.Get("Screen") + i.ToString();
                rdo.Location = new Point(0, top);
                if (s == lastChoosenScreen)
                {
                    rdo.Checked = true;
                }
                rdo.Tag = s;
                rdo.CheckedChanged += (sender, ev) =>
                {
                    RadioButton source = sender as RadioButton;
                    if (source != null && source.Checked)
                    {
                        // Choosing a button updates lastChoosenScreen at once, so CreateNewTask
                        // sees the choice even if the popup is still open.
                        lastChoosenScreen = source.Tag as Screen;
                    }
                };
                pnlInnerScreens.Controls.Add(rdo);
                top += rdo.PreferredSize.Height + gap;
                if (maxWidth < rdo.PreferredSize.Width)
                {
                    maxWidth = rdo.PreferredSize.Width;
                }
            }
            pnlInnerScreens.Bounds = new Rectangle(gap, gap, maxWidth, top);
            // The outer panel adds a gap on each side of the list, and fits the OK button below
            // the list with a gap above and below it.
            pnlScreens.Size = new Size(pnlInnerScreens.Width + gap * 2, pnlInnerScreens.Height + btnScreensOK.Height + gap * 3);
            btnScreensOK.Location = new Point((pnlScreens.Width - btnScreensOK.Width) / 2, pnlInnerScreens.Bottom + gap);
        }

        /// <summary>
        /// The webcam action is enabled only when at least one camera is found. With no camera, the
        /// combo box and the Hide option are hidden. Otherwise the first camera is preselected.
        /// </summary>
        private void LoadWebcams()
        {
            WebCamDevice[] cams = RecordEnv.WebCamDevices;

            rbtnRecWebcam.Enabled = cboCameras.Visible = chkHideWebcam.Visible = cams.Length > 0;
            if (!rbtnRecWebcam.Enabled)
            {
                return;
            }
            cboCameras.Items.Clear();
            for (int i = 0; i < cams.Length; i++)
            {
                WebCamDevice cam = cams[i];
                cboCameras.Items.Add(cam.Name);
            }
            cboCameras.SelectedIndex = 0;
        }

        #endregion

        #region 界面更新

        /// <summary>
        /// Sets the fonts, the DPI-scaled form and menu icon sizes, and the bottom panel colour
        /// from the shared resource table.
        /// </summary>
        private void LoadVisualStyle()
        {
            
            this.lblTaskName.Font = Fonts.Font12Bold;
            this.lblWeekly.Font = this.lblScreens.Font = Fonts.Font12Underline;
            this.dgvTasks.Font = this.lblDetail.Font = Fonts.Font11;
            

            Size = DpiProcessor.GetScaledSize(636, 736);
            menuTaskItem.ImageScalingSize = DpiProcessor.GetScaledSize(16, 16);
            this.pnlBottom.BackColor = ResMgr.Table.PopupWinBottomBackColor;
        }

        /// <summary>
        /// Lines controls up from left to right, each one starting at the right edge of the control
        /// before it. It runs after the texts are set, because auto-sized controls take their width
        /// from their text.
        /// </summary>
        private void UpdateLayout()
        {
            this.SuspendLayout();

            int gap = DpiProcessor.GetScaledValue(6, ScaleXY.X);

            chkDaily.Left = lblTrigger.Right;
            // Centres the picker vertically on the label. A label 15 high and a picker 21 high
            // give an offset of (15 - 21) / 2 = -3.
            dtpStart.Location = new Point(lblStart.Right + gap, lblStart.Top + (lblStart.PreferredHeight - dtpStart.PreferredHeight) / 2);
            warnStartTime.Left = dtpStart.Right + 1;
            rbtnDuration.Left = lblStart.Left;
            dtpDuration.Location = new Point(rbtnDuration.Right + 1, rbtnDuration.Top + (rbtnDuration.PreferredSize.Height - dtpDuration.PreferredHeight) / 2);
            chkRepeatRec.Left = rbtnDuration.Left + gap * 2;
            pnlRepeatStop.Left = chkRepeatRec.Left + gap * 2;
            rbtnTimes.Left = rbtnStopManual.Right + gap;
            numTimes.Location = new Point(rbtnTimes.Right + gap, rbtnTimes.Top + (rbtnTimes.PreferredSize.Height - numTimes.PreferredHeight) / 2);
            warnDuration.Left = dtpDuration.Right + 1;

            rbtnStopTime.Left = rbtnDuration.Left;
            dtpStop.Location = new Point(rbtnStopTime.Right + gap, rbtnStopTime.Top + (rbtnStopTime.PreferredSize.Height - dtpStop.PreferredHeight) / 2);
            warnStopTime.Left = dtpStop.Right + 1;

            rbtnRecFullScreen.Left = rbtnStopTime.Left;
            rbtnRecRegion.Left = rbtnRecFullScreen.Left;
            btnSelectRegion.Left = rbtnRecRegion.Right + gap;
            UpdateAreaLabel();

            rbtnRecAudio.Left = rbtnRecRegion.Left;
            rbtnRecWebcam.Left = rbtnRecAudio.Left;
            cboCameras.Left = rbtnRecWebcam.Right + gap;
            cboCameras.Top = rbtnRecWebcam.Top + (rbtnRecWebcam.PreferredSize.Height - cboCameras.PreferredHeight) / 2;
            chkHideWebcam.Left = cboCameras.Right + gap;
            chkHideWebcam.Top = rbtnRecWebcam.Top + (rbtnRecWebcam.PreferredSize.Height - chkHideWebcam.Height) / 2;

            warnTaskName.Top = txtTaskName.Top + txtTaskName.PreferredHeight / 2 - warnTaskName.Height / 2;
            warnStartTime.Top = dtpStart.Top + dtpStart.PreferredHeight / 2 - warnStartTime.Height / 2;
            warnStopTime.Top = dtpStop.Top + dtpStop.PreferredHeight / 2 - warnStopTime.Height / 2;
            warnDuration.Top = dtpDuration.Top + dtpDuration.PreferredHeight / 2 - warnDuration.Height / 2;

            btnSelectRegion.Location = new Point(rbtnRecRegion.Right + gap, rbtnRecRegion.Top + (rbtnRecRegion.PreferredSize.Height - btnSelectRegion.Height) / 2);

            lblWeekly.Location = new Point(warnStartTime.Right + 1, lblStart.Top + (lblStart.PreferredHeight - lblWeekly.PreferredHeight) / 2);
            pnlWeekdays.Location = new Point(lblWeekly.Right + 1, lblWeekly.Top);

            lblScreens.Location = new Point(rbtnRecFullScreen.Right + 1, rbtnRecFullScreen.Top + (rbtnRecFullScreen.PreferredSize.Height - lblScreens.PreferredHeight) / 2);
            pnlScreens.Location = new Point(lblScreens.Right + 1, lblScreens.Top);
            lblDetail.Size = DpiProcessor.GetScaledSize(484, 32);

            btnCreate.UpdateWidth();
            btnOk.UpdateWidth();
            btnScreensOK.UpdateWidth();
            btnWeeklyOk.UpdateWidth();
            this.ResumeLayout();
        }

        /// <summary>
        /// The extra 10 pixels give the label some room, and the region warning is then moved just
        /// past the label's new right edge.
        /// </summary>
        private void UpdateAreaLabel()
        {
            lblArea.Width = lblArea.PreferredWidth + 10;
            warnRegion.Left = lblArea.Right + 1;
        }

        /// <summary>
        /// Applies the localized texts, then lays the controls out again and reloads the task rows,
        /// because both depend on those texts.
        /// </summary>
        private void OnLanguageChanged()
        {
            Text = Lang.Get("SchedulerTaskTitle");

            this.gpbCreateTask.Text = Lang.Get("SchedulerTaskCreateTask");
            this.gpbTaskList.Text = Lang.Get("SchedulerTaskTaskList");
            this.lblTaskName.Text = Lang.Get("SchedulerTaskTaskName");
            this.lblTrigger.Text = Lang.Get("SchedulerTaskTrigger");
            this.chkDaily.Text = Lang.Get("SchedulerTaskDaily");
            this.lblStart.Text = Lang.Get("SchedulerTaskStartTime");
            this.lblWeekly.Text = Lang.Get("SchedulerTaskWeekly");
            this.rbtnDuration.Text = Lang.Get("SchedulerTaskDuration");
            this.chkRepeatRec.Text = Lang.Get("SchedulerTaskRepeatRec");
            this.rbtnStopManual.Text = Lang.Get("SchedulerTaskStopManually");
            this.rbtnStopTime.Text = Lang.Get("SchedulerTaskStopTime");
            this.rbtnTimes.Text = Lang.Get("SchedulerTaskRepeatTimes");
            this.gpbAction.Text = Lang.Get("SchedulerTaskAction");
            this.rbtnRecRegion.Text = Lang.Get("SchedulerTaskRecRegion");
            this.rbtnRecFullScreen.Text = Lang.Get("SchedulerTaskRecFullscreen");
            this.btnSelectRegion.Text = Lang.Get("SchedulerTaskSelectRegion");
            this.rbtnRecAudio.Text = Lang.Get("SchedulerTaskRecOnlyAudio");
            this.rbtnRecWebcam.Text = Lang.Get("SchedulerTaskRecWebcam");
            this.chkHideWebcam.Text = Lang.Get("Hide");
            this.chkShutdown.Text = Lang.Get("SchedulerTaskShutdownAfterFinish");
            this.btnCreate.Text = Lang.Get("SchedulerTaskCreate");
            this.btnOk.Text = Lang.Get("ButtonOK");
            this.warnTaskName.TipText = Lang.Get("SchedulerTaskTaskNameWarn");
            this.warnStartTime.TipText = Lang.Get("SchedulerTaskStartTimeWarn");
            this.warnDuration.TipText = Lang.Get("SchedulerTaskIntervalWarn");
            this.warnStopTime.TipText = Lang.Get("SchedulerTaskStopTimeWarn");
            this.warnOverlapped.TipText = Lang.Get("SchedulerTaskOverlappedWarn");
            this.warnRegion.TipText = Lang.Get("SchedulerTaskRegionWarn");

            this.btnWeeklyOk.Text = Lang.Get("ButtonOK");
            this.chkSunday.Text = Lang.Get("SchedulerTaskSunday");
            this.chkMonday.Text = Lang.Get("SchedulerTaskMonday");
            this.chkTuesday.Text = Lang.Get("SchedulerTaskTuesday");
            this.chkWedesday.Text = Lang.Get("SchedulerTaskWednesday");
            this.chkThursday.Text = Lang.Get("SchedulerTaskThursday");
            this.chkFriday.Text = Lang.Get("SchedulerTaskFriday");
            this.chkSaturday.Text = Lang.Get("SchedulerTaskSaturday");

            var texts = new[]
            {
                Lang.Get("SchedulerTaskTaskName"),
                Lang.Get("CommStatus"),
                Lang.Get("SchedulerTaskStartTime"),
                Lang.Get("SchedulerTaskDuration"),
                Lang.Get("SchedulerTaskAction"),
                Lang.Get("SchedulerTaskShutdown"),
                Lang.Get("SchedulerTaskDaily")
            };
            // The header texts are matched to columns by index, and only up to the shorter of the
            // two counts.
            for (int i = 0; i < dgvTasks.Columns.Count && i < texts.Length; i++)
            {
                dgvTasks.Columns[i].HeaderText = texts[i];
            }

            this.tsmiStopTask.Text = Lang.Get("SchedulerTaskStop");
            this.tsmiDelTask.Text = Lang.Get("SchedulerTaskDelete");

            lblScreens.Text = Lang.Get("Screen");
            btnScreensOK.Text = Lang.Get("ButtonOK");
            UpdateLayout();
            RefreshTaskList();
        }

        #endregion
        #region IDisposable接口方法


        /// <summary>
        /// The components container owns the context menu created with it, so disposing the
        /// container also disposes that menu.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        
        #endregion

        #region 控件初始化
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlRepeatStop = new System.Windows.Forms.Panel();
            this.numTimes = new System.Windows.Forms.NumericUpDown();
            this.rbtnStopManual = new System.Windows.Forms.RadioButton();
            this.rbtnTimes = new System.Windows.Forms.RadioButton();
            this.chkRepeatRec = new System.Windows.Forms.CheckBox();
            this.rbtnDuration = new System.Windows.Forms.RadioButton();
            this.warnStopTime = new Zenvitor.ScreenRecorder.Controls.AnimateWarning();
            this.pnlWeekdays = new Zenvitor.ScreenRecorder.Controls.AnimatePanel();
            this.chkSaturday = new System.Windows.Forms.CheckBox();
            this.chkFriday = new System.Windows.Forms.CheckBox();
            this.chkThursday = new System.Windows.Forms.CheckBox();
            this.chkWedesday = new System.Windows.Forms.CheckBox();
            this.chkTuesday = new System.Windows.Forms.CheckBox();
            this.chkMonday = new System.Windows.Forms.CheckBox();
            this.chkSunday = new System.Windows.Forms.CheckBox();
            this.btnWeeklyOk = new Zenvitor.ScreenRecorder.Controls.CustomButton();
            this.warnOverlapped = new Zenvitor.ScreenRecorder.Controls.AnimateWarning();
            this.rbtnRecFullScreen = new System.Windows.Forms.RadioButton();
            this.rbtnRecAudio = new System.Windows.Forms.RadioButton();
            this.warnRegion = new Zenvitor.ScreenRecorder.Controls.AnimateWarning();
            this.lblArea = new System.Windows.Forms.Label();
            this.btnSelectRegion = new System.Windows.Forms.Button();
            this.rbtnRecRegion = new System.Windows.Forms.RadioButton();
            this.btnCreate = new Zenvitor.ScreenRecorder.Controls.CustomButton();
            this.chkShutdown = new System.Windows.Forms.CheckBox();
            this.gpbAction = new System.Windows.Forms.GroupBox();
            this.pnlScreens = new Zenvitor.ScreenRecorder.Controls.AnimatePanel();
            this.pnlInnerScreens = new System.Windows.Forms.Panel();
            this.btnScreensOK = new Zenvitor.ScreenRecorder.Controls.CustomButton();
            this.chkHideWebcam = new System.Windows.Forms.CheckBox();
            this.cboCameras = new System.Windows.Forms.ComboBox();
            this.rbtnRecWebcam = new System.Windows.Forms.RadioButton();
            this.lblScreens = new System.Windows.Forms.Label();
            this.gpbCreateTask = new System.Windows.Forms.GroupBox();
            this.warnTaskName = new Zenvitor.ScreenRecorder.Controls.AnimateWarning();
            this.gpbTrigger = new System.Windows.Forms.GroupBox();
            this.lblTrigger = new System.Windows.Forms.Label();
            this.warnDuration = new Zenvitor.ScreenRecorder.Controls.AnimateWarning();
            this.warnStartTime = new Zenvitor.ScreenRecorder.Controls.AnimateWarning();
            this.dtpStop = new System.Windows.Forms.DateTimePicker();
            this.rbtnStopTime = new System.Windows.Forms.RadioButton();
            this.dtpDuration = new System.Windows.Forms.DateTimePicker();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.lblStart = new System.Windows.Forms.Label();
            this.chkDaily = new System.Windows.Forms.CheckBox();
            this.lblWeekly = new System.Windows.Forms.Label();
            this.txtTaskName = new System.Windows.Forms.TextBox();
            this.lblTaskName = new System.Windows.Forms.Label();
            this.gpbTaskList = new System.Windows.Forms.GroupBox();
            this.dgvTasks = new Zenvitor.ScreenRecorder.Controls.DataGridViewEx();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStartTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDuration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAction = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colShutdown = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDaily = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.menuTaskItem = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiStopTask = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDelTask = new System.Windows.Forms.ToolStripMenuItem();
            this.lblDetail = new System.Windows.Forms.Label();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnOk = new Zenvitor.ScreenRecorder.Controls.CustomButton();
            this.pnlRepeatStop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTimes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.warnStopTime)).BeginInit();
            this.pnlWeekdays.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.warnOverlapped)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.warnRegion)).BeginInit();
            this.gpbAction.SuspendLayout();
            this.pnlScreens.SuspendLayout();
            this.gpbCreateTask.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.warnTaskName)).BeginInit();
            this.gpbTrigger.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.warnDuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.warnStartTime)).BeginInit();
            this.gpbTaskList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTasks)).BeginInit();
            this.menuTaskItem.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlRepeatStop
            // 
            this.pnlRepeatStop.Controls.Add(this.numTimes);
            this.pnlRepeatStop.Controls.Add(this.rbtnStopManual);
            this.pnlRepeatStop.Controls.Add(this.rbtnTimes);
            this.pnlRepeatStop.Enabled = false;
            this.pnlRepeatStop.Location = new System.Drawing.Point(43, 112);
            this.pnlRepeatStop.Name = "pnlRepeatStop";
            this.pnlRepeatStop.Size = new System.Drawing.Size(510, 33);
            this.pnlRepeatStop.TabIndex = 25;
            // 
            // numTimes
            // 
            this.numTimes.Location = new System.Drawing.Point(266, 4);
            this.numTimes.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.numTimes.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numTimes.Name = "numTimes";
            this.numTimes.Size = new System.Drawing.Size(86, 21);
            this.numTimes.TabIndex = 17;
            this.numTimes.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // rbtnStopManual
            // 
            this.rbtnStopManual.AutoSize = true;
            this.rbtnStopManual.Checked = true;
            this.rbtnStopManual.Location = new System.Drawing.Point(0, 4);
            this.rbtnStopManual.Name = "rbtnStopManual";
            this.rbtnStopManual.Size = new System.Drawing.Size(103, 19);
            this.rbtnStopManual.TabIndex = 13;
            this.rbtnStopManual.TabStop = true;
            this.rbtnStopManual.Text = "Stop manually";
            this.rbtnStopManual.UseVisualStyleBackColor = true;
            this.rbtnStopManual.CheckedChanged += new System.EventHandler(this.rbtnStopManual_CheckedChanged);
            // 
            // rbtnTimes
            // 
            this.rbtnTimes.AutoSize = true;
            this.rbtnTimes.Location = new System.Drawing.Point(135, 4);
            this.rbtnTimes.Name = "rbtnTimes";
            this.rbtnTimes.Size = new System.Drawing.Size(102, 19);
            this.rbtnTimes.TabIndex = 14;
            this.rbtnTimes.Text = "Repeat times:";
            this.rbtnTimes.UseVisualStyleBackColor = true;
            this.rbtnTimes.CheckedChanged += new System.EventHandler(this.rbtnTimes_CheckedChanged);
            // 
            // chkRepeatRec
            // 
            this.chkRepeatRec.AutoSize = true;
            this.chkRepeatRec.Location = new System.Drawing.Point(43, 87);
            this.chkRepeatRec.Name = "chkRepeatRec";
            this.chkRepeatRec.Size = new System.Drawing.Size(121, 19);
            this.chkRepeatRec.TabIndex = 24;
            this.chkRepeatRec.Text = "Repeat recording";
            this.chkRepeatRec.UseVisualStyleBackColor = true;
            this.chkRepeatRec.CheckedChanged += new System.EventHandler(this.chkRepeatRec_CheckedChanged);
            // 
            // rbtnDuration
            // 
            this.rbtnDuration.AutoSize = true;
            this.rbtnDuration.Checked = true;
            this.rbtnDuration.Location = new System.Drawing.Point(21, 55);
            this.rbtnDuration.Name = "rbtnDuration";
            this.rbtnDuration.Size = new System.Drawing.Size(75, 19);
            this.rbtnDuration.TabIndex = 8;
            this.rbtnDuration.TabStop = true;
            this.rbtnDuration.Text = "Duration:";
            this.rbtnDuration.UseVisualStyleBackColor = true;
            this.rbtnDuration.CheckedChanged += new System.EventHandler(this.rbtnDuration_CheckedChanged);
            // 
            // warnStopTime
            // 
            this.warnStopTime.ImageSize = new System.Drawing.Size(16, 16);
            this.warnStopTime.Location = new System.Drawing.Point(383, 156);
            this.warnStopTime.Name = "warnStopTime";
            this.warnStopTime.Size = new System.Drawing.Size(16, 16);
            this.warnStopTime.TabIndex = 21;
            this.warnStopTime.TabStop = false;
            this.warnStopTime.TipText = "Stop time should be greater than start time";
            this.warnStopTime.Visible = false;
            // 
            // pnlWeekdays
            // 
            this.pnlWeekdays.BackColor = System.Drawing.Color.FromArgb(236, 240, 241);
            this.pnlWeekdays.Controls.Add(this.chkSaturday);
            this.pnlWeekdays.Controls.Add(this.chkFriday);
            this.pnlWeekdays.Controls.Add(this.chkThursday);
            this.pnlWeekdays.Controls.Add(this.chkWedesday);
            this.pnlWeekdays.Controls.Add(this.chkTuesday);
            this.pnlWeekdays.Controls.Add(this.chkMonday);
            this.pnlWeekdays.Controls.Add(this.chkSunday);
            this.pnlWeekdays.Controls.Add(this.btnWeeklyOk);
            this.pnlWeekdays.Location = new System.Drawing.Point(345, 1);
            this.pnlWeekdays.Name = "pnlWeekdays";
            this.pnlWeekdays.Size = new System.Drawing.Size(208, 110);
            this.pnlWeekdays.TabIndex = 23;
            this.pnlWeekdays.Visible = false;
            this.pnlWeekdays.SizeChanged += new System.EventHandler(this.pnlWeekdays_SizeChanged);
            this.pnlWeekdays.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlWeekdays_Paint);
            // 
            // chkSaturday
            // 
            this.chkSaturday.AutoSize = true;
            this.chkSaturday.Checked = true;
            this.chkSaturday.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSaturday.Location = new System.Drawing.Point(12, 74);
            this.chkSaturday.Name = "chkSaturday";
            this.chkSaturday.Size = new System.Drawing.Size(74, 19);
            this.chkSaturday.TabIndex = 7;
            this.chkSaturday.Text = "Staurday";
            this.chkSaturday.UseVisualStyleBackColor = true;
            // 
            // chkFriday
            // 
            this.chkFriday.AutoSize = true;
            this.chkFriday.Checked = true;
            this.chkFriday.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFriday.Location = new System.Drawing.Point(112, 52);
            this.chkFriday.Name = "chkFriday";
            this.chkFriday.Size = new System.Drawing.Size(59, 19);
            this.chkFriday.TabIndex = 6;
            this.chkFriday.Text = "Friday";
            this.chkFriday.UseVisualStyleBackColor = true;
            // 
            // chkThursday
            // 
            this.chkThursday.AutoSize = true;
            this.chkThursday.Checked = true;
            this.chkThursday.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkThursday.Location = new System.Drawing.Point(12, 52);
            this.chkThursday.Name = "chkThursday";
            this.chkThursday.Size = new System.Drawing.Size(77, 19);
            this.chkThursday.TabIndex = 5;
            this.chkThursday.Text = "Thursday";
            this.chkThursday.UseVisualStyleBackColor = true;
            // 
            // chkWedesday
            // 
            this.chkWedesday.AutoSize = true;
            this.chkWedesday.Checked = true;
            this.chkWedesday.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkWedesday.Location = new System.Drawing.Point(112, 30);
            this.chkWedesday.Name = "chkWedesday";
            this.chkWedesday.Size = new System.Drawing.Size(91, 19);
            this.chkWedesday.TabIndex = 4;
            this.chkWedesday.Text = "Wednesday";
            this.chkWedesday.UseVisualStyleBackColor = true;
            // 
            // chkTuesday
            // 
            this.chkTuesday.AutoSize = true;
            this.chkTuesday.Checked = true;
            this.chkTuesday.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTuesday.Location = new System.Drawing.Point(12, 30);
            this.chkTuesday.Name = "chkTuesday";
            this.chkTuesday.Size = new System.Drawing.Size(73, 19);
            this.chkTuesday.TabIndex = 3;
            this.chkTuesday.Text = "Tuesday";
            this.chkTuesday.UseVisualStyleBackColor = true;
            // 
            // chkMonday
            // 
            this.chkMonday.AutoSize = true;
            this.chkMonday.Checked = true;
            this.chkMonday.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMonday.Location = new System.Drawing.Point(112, 8);
            this.chkMonday.Name = "chkMonday";
            this.chkMonday.Size = new System.Drawing.Size(68, 19);
            this.chkMonday.TabIndex = 2;
            this.chkMonday.Text = "Monday";
            this.chkMonday.UseVisualStyleBackColor = true;
            // 
            // chkSunday
            // 
            this.chkSunday.AutoSize = true;
            this.chkSunday.Checked = true;
            this.chkSunday.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSunday.Location = new System.Drawing.Point(12, 8);
            this.chkSunday.Name = "chkSunday";
            this.chkSunday.Size = new System.Drawing.Size(67, 19);
            this.chkSunday.TabIndex = 1;
            this.chkSunday.Text = "Sunday";
            this.chkSunday.UseVisualStyleBackColor = true;
            // 
            // btnWeeklyOk
            // 
            this.btnWeeklyOk.DownColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(87)))), ((int)(((byte)(189)))));
            this.btnWeeklyOk.ForeColor = System.Drawing.Color.White;
            this.btnWeeklyOk.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(123)))), ((int)(((byte)(244)))));
            this.btnWeeklyOk.IsCancel = false;
            this.btnWeeklyOk.Location = new System.Drawing.Point(117, 79);
            this.btnWeeklyOk.Name = "btnWeeklyOk";
            this.btnWeeklyOk.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(156)))), ((int)(((byte)(255)))));
            this.btnWeeklyOk.Size = new System.Drawing.Size(32, 26);
            this.btnWeeklyOk.TabIndex = 0;
            this.btnWeeklyOk.Text = "OK";
            this.btnWeeklyOk.ToolTipText = "";
            this.btnWeeklyOk.Click += new System.EventHandler(this.btnWeeklyOk_Click);
            // 
            // warnOverlapped
            // 
            this.warnOverlapped.ImageSize = new System.Drawing.Size(16, 16);
            this.warnOverlapped.Location = new System.Drawing.Point(269, 58);
            this.warnOverlapped.Name = "warnOverlapped";
            this.warnOverlapped.Size = new System.Drawing.Size(16, 16);
            this.warnOverlapped.TabIndex = 22;
            this.warnOverlapped.TabStop = false;
            this.warnOverlapped.TipText = "The specified time period has a conflict with the existing task";
            this.warnOverlapped.Visible = false;
            // 
            // rbtnRecFullScreen
            // 
            this.rbtnRecFullScreen.AutoSize = true;
            this.rbtnRecFullScreen.Checked = true;
            this.rbtnRecFullScreen.Location = new System.Drawing.Point(31, 22);
            this.rbtnRecFullScreen.Name = "rbtnRecFullScreen";
            this.rbtnRecFullScreen.Size = new System.Drawing.Size(125, 19);
            this.rbtnRecFullScreen.TabIndex = 0;
            this.rbtnRecFullScreen.TabStop = true;
            this.rbtnRecFullScreen.Text = "Record full screen";
            this.rbtnRecFullScreen.UseVisualStyleBackColor = true;
            // 
            // rbtnRecAudio
            // 
            this.rbtnRecAudio.AutoSize = true;
            this.rbtnRecAudio.Location = new System.Drawing.Point(31, 131);
            this.rbtnRecAudio.Name = "rbtnRecAudio";
            this.rbtnRecAudio.Size = new System.Drawing.Size(124, 19);
            this.rbtnRecAudio.TabIndex = 11;
            this.rbtnRecAudio.Text = "Record only audio";
            this.rbtnRecAudio.UseVisualStyleBackColor = true;
            // 
            // warnRegion
            // 
            this.warnRegion.ImageSize = new System.Drawing.Size(16, 16);
            this.warnRegion.Location = new System.Drawing.Point(212, 77);
            this.warnRegion.Name = "warnRegion";
            this.warnRegion.Size = new System.Drawing.Size(16, 16);
            this.warnRegion.TabIndex = 10;
            this.warnRegion.TabStop = false;
            this.warnRegion.TipText = "Custom region should not be empty";
            this.warnRegion.Visible = false;
            // 
            // lblArea
            // 
            this.lblArea.AutoSize = true;
            this.lblArea.Enabled = false;
            this.lblArea.Location = new System.Drawing.Point(57, 76);
            this.lblArea.Name = "lblArea";
            this.lblArea.Size = new System.Drawing.Size(135, 15);
            this.lblArea.TabIndex = 3;
            this.lblArea.Text = "x=0, y=0, w=100, h=100";
            // 
            // btnSelectRegion
            // 
            this.btnSelectRegion.Enabled = false;
            this.btnSelectRegion.Location = new System.Drawing.Point(201, 47);
            this.btnSelectRegion.Name = "btnSelectRegion";
            this.btnSelectRegion.Size = new System.Drawing.Size(117, 24);
            this.btnSelectRegion.TabIndex = 2;
            this.btnSelectRegion.Text = "Select region";
            this.btnSelectRegion.UseVisualStyleBackColor = true;
            this.btnSelectRegion.Click += new System.EventHandler(this.btnSelectRegion_Click);
            // 
            // rbtnRecRegion
            // 
            this.rbtnRecRegion.AutoSize = true;
            this.rbtnRecRegion.Location = new System.Drawing.Point(31, 47);
            this.rbtnRecRegion.Name = "rbtnRecRegion";
            this.rbtnRecRegion.Size = new System.Drawing.Size(147, 19);
            this.rbtnRecRegion.TabIndex = 1;
            this.rbtnRecRegion.Text = "Record custom region";
            this.rbtnRecRegion.UseVisualStyleBackColor = true;
            this.rbtnRecRegion.CheckedChanged += new System.EventHandler(this.rbtnCustomArea_CheckedChanged);
            // 
            // btnCreate
            // 
            this.btnCreate.DownColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(87)))), ((int)(((byte)(189)))));
            this.btnCreate.ForeColor = System.Drawing.Color.White;
            this.btnCreate.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(123)))), ((int)(((byte)(244)))));
            this.btnCreate.IsCancel = false;
            this.btnCreate.Location = new System.Drawing.Point(518, 412);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(156)))), ((int)(((byte)(255)))));
            this.btnCreate.Size = new System.Drawing.Size(57, 26);
            this.btnCreate.TabIndex = 7;
            this.btnCreate.Text = "Create";
            this.btnCreate.ToolTipText = "";
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // chkShutdown
            // 
            this.chkShutdown.AutoSize = true;
            this.chkShutdown.Location = new System.Drawing.Point(13, 412);
            this.chkShutdown.Name = "chkShutdown";
            this.chkShutdown.Size = new System.Drawing.Size(158, 19);
            this.chkShutdown.TabIndex = 9;
            this.chkShutdown.Text = "Shut down after finished";
            this.chkShutdown.UseVisualStyleBackColor = true;
            // 
            // gpbAction
            // 
            this.gpbAction.Controls.Add(this.pnlScreens);
            this.gpbAction.Controls.Add(this.chkHideWebcam);
            this.gpbAction.Controls.Add(this.cboCameras);
            this.gpbAction.Controls.Add(this.rbtnRecWebcam);
            this.gpbAction.Controls.Add(this.lblScreens);
            this.gpbAction.Controls.Add(this.rbtnRecAudio);
            this.gpbAction.Controls.Add(this.warnRegion);
            this.gpbAction.Controls.Add(this.btnSelectRegion);
            this.gpbAction.Controls.Add(this.rbtnRecRegion);
            this.gpbAction.Controls.Add(this.rbtnRecFullScreen);
            this.gpbAction.Controls.Add(this.lblArea);
            this.gpbAction.Location = new System.Drawing.Point(11, 244);
            this.gpbAction.Name = "gpbAction";
            this.gpbAction.Size = new System.Drawing.Size(590, 160);
            this.gpbAction.TabIndex = 8;
            this.gpbAction.TabStop = false;
            this.gpbAction.Text = "Action";
            // 
            // pnlScreens
            // 
            this.pnlScreens.BackColor = System.Drawing.Color.FromArgb(236, 240, 241);
            this.pnlScreens.Controls.Add(this.pnlInnerScreens);
            this.pnlScreens.Controls.Add(this.btnScreensOK);
            this.pnlScreens.Location = new System.Drawing.Point(457, 14);
            this.pnlScreens.Name = "pnlScreens";
            this.pnlScreens.Size = new System.Drawing.Size(120, 110);
            this.pnlScreens.TabIndex = 24;
            this.pnlScreens.Visible = false;
            this.pnlScreens.SizeChanged += new System.EventHandler(this.pnlScreens_SizeChanged);
            this.pnlScreens.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlScreens_Paint);
            // 
            // pnlInnerScreens
            // 
            this.pnlInnerScreens.Location = new System.Drawing.Point(8, 8);
            this.pnlInnerScreens.Name = "pnlInnerScreens";
            this.pnlInnerScreens.Size = new System.Drawing.Size(88, 70);
            this.pnlInnerScreens.TabIndex = 1;
            // 
            // btnScreensOK
            // 
            this.btnScreensOK.DownColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(87)))), ((int)(((byte)(189)))));
            this.btnScreensOK.ForeColor = System.Drawing.Color.White;
            this.btnScreensOK.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(123)))), ((int)(((byte)(244)))));
            this.btnScreensOK.IsCancel = false;
            this.btnScreensOK.Location = new System.Drawing.Point(7, 80);
            this.btnScreensOK.Name = "btnScreensOK";
            this.btnScreensOK.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(156)))), ((int)(((byte)(255)))));
            this.btnScreensOK.Size = new System.Drawing.Size(32, 26);
            this.btnScreensOK.TabIndex = 0;
            this.btnScreensOK.Text = "OK";
            this.btnScreensOK.ToolTipText = "";
            this.btnScreensOK.Click += new System.EventHandler(this.btnScreensOK_Click);
            // 
            // chkHideWebcam
            // 
            this.chkHideWebcam.AutoSize = true;
            this.chkHideWebcam.Enabled = false;
            this.chkHideWebcam.Location = new System.Drawing.Point(371, 133);
            this.chkHideWebcam.Name = "chkHideWebcam";
            this.chkHideWebcam.Size = new System.Drawing.Size(52, 19);
            this.chkHideWebcam.TabIndex = 26;
            this.chkHideWebcam.Text = "Hide";
            this.chkHideWebcam.UseVisualStyleBackColor = true;
            // 
            // cboCameras
            // 
            this.cboCameras.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCameras.Enabled = false;
            this.cboCameras.FormattingEnabled = true;
            this.cboCameras.Location = new System.Drawing.Point(178, 104);
            this.cboCameras.Name = "cboCameras";
            this.cboCameras.Size = new System.Drawing.Size(240, 23);
            this.cboCameras.TabIndex = 28;
            // 
            // rbtnRecWebcam
            // 
            this.rbtnRecWebcam.AutoSize = true;
            this.rbtnRecWebcam.Enabled = false;
            this.rbtnRecWebcam.Location = new System.Drawing.Point(31, 104);
            this.rbtnRecWebcam.Name = "rbtnRecWebcam";
            this.rbtnRecWebcam.Size = new System.Drawing.Size(115, 19);
            this.rbtnRecWebcam.TabIndex = 27;
            this.rbtnRecWebcam.Text = "Record webcam";
            this.rbtnRecWebcam.UseVisualStyleBackColor = true;
            this.rbtnRecWebcam.CheckedChanged += new System.EventHandler(this.rbtnRecWebcam_CheckedChanged);
            // 
            // lblScreens
            // 
            this.lblScreens.AutoSize = true;
            this.lblScreens.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblScreens.ForeColor = System.Drawing.Color.Blue;
            this.lblScreens.Location = new System.Drawing.Point(168, 25);
            this.lblScreens.Name = "lblScreens";
            this.lblScreens.Size = new System.Drawing.Size(62, 15);
            this.lblScreens.TabIndex = 26;
            this.lblScreens.Text = "Screens...";
            this.lblScreens.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblScreens.Click += new System.EventHandler(this.lblScreens_Click);
            // 
            // gpbCreateTask
            // 
            this.gpbCreateTask.Controls.Add(this.warnTaskName);
            this.gpbCreateTask.Controls.Add(this.btnCreate);
            this.gpbCreateTask.Controls.Add(this.chkShutdown);
            this.gpbCreateTask.Controls.Add(this.gpbAction);
            this.gpbCreateTask.Controls.Add(this.gpbTrigger);
            this.gpbCreateTask.Controls.Add(this.txtTaskName);
            this.gpbCreateTask.Controls.Add(this.lblTaskName);
            this.gpbCreateTask.Location = new System.Drawing.Point(12, 43);
            this.gpbCreateTask.Name = "gpbCreateTask";
            this.gpbCreateTask.Size = new System.Drawing.Size(612, 448);
            this.gpbCreateTask.TabIndex = 9;
            this.gpbCreateTask.TabStop = false;
            this.gpbCreateTask.Text = "Create task";
            // 
            // warnTaskName
            // 
            this.warnTaskName.ImageSize = new System.Drawing.Size(16, 16);
            this.warnTaskName.Location = new System.Drawing.Point(580, 31);
            this.warnTaskName.Name = "warnTaskName";
            this.warnTaskName.Size = new System.Drawing.Size(16, 16);
            this.warnTaskName.TabIndex = 10;
            this.warnTaskName.TabStop = false;
            this.warnTaskName.TipText = "Task name can not be blank or same with an existing task";
            this.warnTaskName.Visible = false;
            // 
            // gpbTrigger
            // 
            this.gpbTrigger.Controls.Add(this.pnlWeekdays);
            this.gpbTrigger.Controls.Add(this.lblTrigger);
            this.gpbTrigger.Controls.Add(this.pnlRepeatStop);
            this.gpbTrigger.Controls.Add(this.chkRepeatRec);
            this.gpbTrigger.Controls.Add(this.rbtnDuration);
            this.gpbTrigger.Controls.Add(this.warnOverlapped);
            this.gpbTrigger.Controls.Add(this.warnStopTime);
            this.gpbTrigger.Controls.Add(this.warnDuration);
            this.gpbTrigger.Controls.Add(this.warnStartTime);
            this.gpbTrigger.Controls.Add(this.dtpStop);
            this.gpbTrigger.Controls.Add(this.rbtnStopTime);
            this.gpbTrigger.Controls.Add(this.dtpDuration);
            this.gpbTrigger.Controls.Add(this.dtpStart);
            this.gpbTrigger.Controls.Add(this.lblStart);
            this.gpbTrigger.Controls.Add(this.chkDaily);
            this.gpbTrigger.Controls.Add(this.lblWeekly);
            this.gpbTrigger.Location = new System.Drawing.Point(11, 57);
            this.gpbTrigger.Name = "gpbTrigger";
            this.gpbTrigger.Size = new System.Drawing.Size(590, 184);
            this.gpbTrigger.TabIndex = 7;
            this.gpbTrigger.TabStop = false;
            // 
            // lblTrigger
            // 
            this.lblTrigger.AutoSize = true;
            this.lblTrigger.BackColor = System.Drawing.Color.White;
            this.lblTrigger.Location = new System.Drawing.Point(7, -2);
            this.lblTrigger.Name = "lblTrigger";
            this.lblTrigger.Size = new System.Drawing.Size(46, 15);
            this.lblTrigger.TabIndex = 18;
            this.lblTrigger.Text = "Trigger";
            this.lblTrigger.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // warnDuration
            // 
            this.warnDuration.ImageSize = new System.Drawing.Size(16, 16);
            this.warnDuration.Location = new System.Drawing.Point(201, 58);
            this.warnDuration.Name = "warnDuration";
            this.warnDuration.Size = new System.Drawing.Size(16, 16);
            this.warnDuration.TabIndex = 20;
            this.warnDuration.TabStop = false;
            this.warnDuration.TipText = "Capture interval must be 1 second at least.";
            this.warnDuration.Visible = false;
            // 
            // warnStartTime
            // 
            this.warnStartTime.ImageSize = new System.Drawing.Size(16, 16);
            this.warnStartTime.Location = new System.Drawing.Point(269, 25);
            this.warnStartTime.Name = "warnStartTime";
            this.warnStartTime.Size = new System.Drawing.Size(16, 16);
            this.warnStartTime.TabIndex = 19;
            this.warnStartTime.TabStop = false;
            this.warnStartTime.TipText = "The start time must be greater than now";
            this.warnStartTime.Visible = false;
            // 
            // dtpStop
            // 
            this.dtpStop.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpStop.Enabled = false;
            this.dtpStop.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStop.Location = new System.Drawing.Point(214, 151);
            this.dtpStop.Name = "dtpStop";
            this.dtpStop.ShowUpDown = true;
            this.dtpStop.Size = new System.Drawing.Size(152, 21);
            this.dtpStop.TabIndex = 16;
            this.dtpStop.ValueChanged += new System.EventHandler(this.dtpStop_ValueChanged);
            // 
            // rbtnStopTime
            // 
            this.rbtnStopTime.AutoSize = true;
            this.rbtnStopTime.Location = new System.Drawing.Point(31, 151);
            this.rbtnStopTime.Name = "rbtnStopTime";
            this.rbtnStopTime.Size = new System.Drawing.Size(80, 19);
            this.rbtnStopTime.TabIndex = 15;
            this.rbtnStopTime.Text = "Stop time:";
            this.rbtnStopTime.UseVisualStyleBackColor = true;
            this.rbtnStopTime.CheckedChanged += new System.EventHandler(this.rbtnStopTime_CheckedChanged);
            // 
            // dtpDuration
            // 
            this.dtpDuration.CustomFormat = "HH:mm:ss";
            this.dtpDuration.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDuration.Location = new System.Drawing.Point(124, 56);
            this.dtpDuration.Name = "dtpDuration";
            this.dtpDuration.ShowUpDown = true;
            this.dtpDuration.Size = new System.Drawing.Size(80, 21);
            this.dtpDuration.TabIndex = 12;
            this.dtpDuration.Value = new System.DateTime(2014, 12, 20, 0, 10, 0, 0);
            this.dtpDuration.ValueChanged += new System.EventHandler(this.dtpInterval_ValueChanged);
            // 
            // dtpStart
            // 
            this.dtpStart.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStart.Location = new System.Drawing.Point(124, 23);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.ShowUpDown = true;
            this.dtpStart.Size = new System.Drawing.Size(152, 21);
            this.dtpStart.TabIndex = 9;
            this.dtpStart.ValueChanged += new System.EventHandler(this.dtpStart_ValueChanged);
            // 
            // lblStart
            // 
            this.lblStart.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lblStart.AutoSize = true;
            this.lblStart.Location = new System.Drawing.Point(28, 27);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new System.Drawing.Size(62, 15);
            this.lblStart.TabIndex = 8;
            this.lblStart.Text = "Start time:";
            this.lblStart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkDaily
            // 
            this.chkDaily.AutoSize = true;
            this.chkDaily.BackColor = System.Drawing.Color.White;
            this.chkDaily.Location = new System.Drawing.Point(70, -2);
            this.chkDaily.Name = "chkDaily";
            this.chkDaily.Size = new System.Drawing.Size(53, 19);
            this.chkDaily.TabIndex = 7;
            this.chkDaily.Text = "Daily";
            this.chkDaily.UseVisualStyleBackColor = false;
            this.chkDaily.CheckedChanged += new System.EventHandler(this.chkDaily_CheckedChanged);
            // 
            // lblWeekly
            // 
            this.lblWeekly.AutoSize = true;
            this.lblWeekly.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblWeekly.ForeColor = System.Drawing.Color.Blue;
            this.lblWeekly.Location = new System.Drawing.Point(269, 23);
            this.lblWeekly.Name = "lblWeekly";
            this.lblWeekly.Size = new System.Drawing.Size(54, 15);
            this.lblWeekly.TabIndex = 22;
            this.lblWeekly.Text = "Weekly...";
            this.lblWeekly.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblWeekly.Visible = false;
            this.lblWeekly.Click += new System.EventHandler(this.lblWeekly_Click);
            // 
            // txtTaskName
            // 
            this.txtTaskName.Location = new System.Drawing.Point(124, 24);
            this.txtTaskName.MaxLength = 64;
            this.txtTaskName.Name = "txtTaskName";
            this.txtTaskName.Size = new System.Drawing.Size(456, 21);
            this.txtTaskName.TabIndex = 1;
            this.txtTaskName.TextChanged += new System.EventHandler(this.txtTaskName_TextChanged);
            // 
            // lblTaskName
            // 
            this.lblTaskName.AutoSize = true;
            this.lblTaskName.BackColor = System.Drawing.Color.White;
            this.lblTaskName.Location = new System.Drawing.Point(12, 24);
            this.lblTaskName.Name = "lblTaskName";
            this.lblTaskName.Size = new System.Drawing.Size(68, 15);
            this.lblTaskName.TabIndex = 0;
            this.lblTaskName.Text = "Task name";
            this.lblTaskName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gpbTaskList
            // 
            this.gpbTaskList.Controls.Add(this.dgvTasks);
            this.gpbTaskList.Location = new System.Drawing.Point(12, 500);
            this.gpbTaskList.Name = "gpbTaskList";
            this.gpbTaskList.Size = new System.Drawing.Size(612, 136);
            this.gpbTaskList.TabIndex = 10;
            this.gpbTaskList.TabStop = false;
            this.gpbTaskList.Text = "Task list";
            // 
            // dgvTasks
            // 
            this.dgvTasks.AllowUserToAddRows = false;
            this.dgvTasks.AllowUserToDeleteRows = false;
            this.dgvTasks.AllowUserToResizeRows = false;
            this.dgvTasks.BackgroundColor = System.Drawing.Color.White;
            this.dgvTasks.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvTasks.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvTasks.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvTasks.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvTasks.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTasks.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colStatus,
            this.colStartTime,
            this.colDuration,
            this.colAction,
            this.colShutdown,
            this.colDaily});
            this.dgvTasks.ContextMenuStrip = this.menuTaskItem;
            this.dgvTasks.Location = new System.Drawing.Point(11, 25);
            this.dgvTasks.Name = "dgvTasks";
            this.dgvTasks.ReadOnly = true;
            this.dgvTasks.RowHeadersVisible = false;
            this.dgvTasks.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgvTasks.RowTemplate.DefaultCellStyle.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.dgvTasks.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(244)))), ((int)(((byte)(255)))));
            this.dgvTasks.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvTasks.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvTasks.RowTemplate.Height = 23;
            this.dgvTasks.RowTemplate.ReadOnly = true;
            this.dgvTasks.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvTasks.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTasks.Size = new System.Drawing.Size(590, 100);
            this.dgvTasks.StandardTab = true;
            this.dgvTasks.TabIndex = 0;
            this.dgvTasks.HotKeyEvent += new Zenvitor.ScreenRecorder.Controls.DataGridViewEx.HotKeyEventHandler(this.dgvTasks_HotKeyEvent);
            this.dgvTasks.SelectionChanged += new System.EventHandler(this.dgvTasks_SelectionChanged);
            this.dgvTasks.Paint += new System.Windows.Forms.PaintEventHandler(this.dgvTasks_Paint);
            this.dgvTasks.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listTasks_MouseDown);
            // 
            // colName
            // 
            this.colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colName.FillWeight = 12F;
            this.colName.HeaderText = "Name";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            // 
            // colStatus
            // 
            this.colStatus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colStatus.FillWeight = 14F;
            this.colStatus.HeaderText = "Status";
            this.colStatus.Name = "colStatus";
            this.colStatus.ReadOnly = true;
            // 
            // colStartTime
            // 
            this.colStartTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colStartTime.FillWeight = 20F;
            this.colStartTime.HeaderText = "Start time";
            this.colStartTime.Name = "colStartTime";
            this.colStartTime.ReadOnly = true;
            // 
            // colDuration
            // 
            this.colDuration.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDuration.FillWeight = 11F;
            this.colDuration.HeaderText = "Duration";
            this.colDuration.Name = "colDuration";
            this.colDuration.ReadOnly = true;
            // 
            // colAction
            // 
            this.colAction.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colAction.FillWeight = 22F;
            this.colAction.HeaderText = "Action";
            this.colAction.Name = "colAction";
            this.colAction.ReadOnly = true;
            // 
            // colShutdown
            // 
            this.colShutdown.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colShutdown.FillWeight = 13F;
            this.colShutdown.HeaderText = "Shutdown";
            this.colShutdown.Name = "colShutdown";
            this.colShutdown.ReadOnly = true;
            // 
            // colDaily
            // 
            this.colDaily.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDaily.FillWeight = 8F;
            this.colDaily.HeaderText = "Daily";
            this.colDaily.Name = "colDaily";
            this.colDaily.ReadOnly = true;
            // 
            // menuTaskItem
            // 
            this.menuTaskItem.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.menuTaskItem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiStopTask,
            this.tsmiDelTask});
            this.menuTaskItem.Name = "menuTaskItem";
            this.menuTaskItem.Size = new System.Drawing.Size(130, 80);
            this.menuTaskItem.Opening += new System.ComponentModel.CancelEventHandler(this.menuTaskItem_Opening);
            // 
            // tsmiStopTask
            // 
            this.tsmiStopTask.Enabled = false;
            this.tsmiStopTask.Image = global::Zenvitor.ScreenRecorder.Properties.Resources.stop;
            this.tsmiStopTask.Name = "tsmiStopTask";
            this.tsmiStopTask.Size = new System.Drawing.Size(129, 38);
            this.tsmiStopTask.Text = "Stop";
            this.tsmiStopTask.Click += new System.EventHandler(this.tsmiStopTask_Click);
            // 
            // tsmiDelTask
            // 
            this.tsmiDelTask.Enabled = false;
            this.tsmiDelTask.Image = global::Zenvitor.ScreenRecorder.Properties.Resources.delete;
            this.tsmiDelTask.Name = "tsmiDelTask";
            this.tsmiDelTask.Size = new System.Drawing.Size(129, 38);
            this.tsmiDelTask.Text = "Delete";
            this.tsmiDelTask.Click += new System.EventHandler(this.tsmiDelTask_Click);
            // 
            // lblDetail
            // 
            this.lblDetail.AutoEllipsis = true;
            this.lblDetail.BackColor = System.Drawing.Color.Transparent;
            this.lblDetail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(31)))), ((int)(((byte)(31)))));
            this.lblDetail.Location = new System.Drawing.Point(12, 2);
            this.lblDetail.Name = "lblDetail";
            this.lblDetail.Size = new System.Drawing.Size(484, 32);
            this.lblDetail.TabIndex = 7;
            this.lblDetail.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = System.Drawing.SystemColors.Control;
            this.pnlBottom.Controls.Add(this.btnOk);
            this.pnlBottom.Controls.Add(this.lblDetail);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 650);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(636, 42);
            this.pnlBottom.TabIndex = 11;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOk.DownColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(87)))), ((int)(((byte)(189)))));
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(123)))), ((int)(((byte)(244)))));
            this.btnOk.IsCancel = false;
            this.btnOk.Location = new System.Drawing.Point(529, 8);
            this.btnOk.Name = "btnOk";
            this.btnOk.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(156)))), ((int)(((byte)(255)))));
            this.btnOk.Size = new System.Drawing.Size(32, 26);
            this.btnOk.TabIndex = 6;
            this.btnOk.Text = "OK";
            this.btnOk.ToolTipText = "";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // ScheduleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(636, 692);
            this.Controls.Add(this.gpbCreateTask);
            this.Controls.Add(this.gpbTaskList);
            this.Controls.Add(this.pnlBottom);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Margin = new System.Windows.Forms.Padding(9);
            this.Name = "ScheduleForm";
            this.Padding = new System.Windows.Forms.Padding(0, 72, 0, 0);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ScheduleForm";
            this.pnlRepeatStop.ResumeLayout(false);
            this.pnlRepeatStop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTimes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.warnStopTime)).EndInit();
            this.pnlWeekdays.ResumeLayout(false);
            this.pnlWeekdays.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.warnOverlapped)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.warnRegion)).EndInit();
            this.gpbAction.ResumeLayout(false);
            this.gpbAction.PerformLayout();
            this.pnlScreens.ResumeLayout(false);
            this.gpbCreateTask.ResumeLayout(false);
            this.gpbCreateTask.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.warnTaskName)).EndInit();
            this.gpbTrigger.ResumeLayout(false);
            this.gpbTrigger.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.warnDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.warnStartTime)).EndInit();
            this.gpbTaskList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTasks)).EndInit();
            this.menuTaskItem.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnlRepeatStop;
        private System.Windows.Forms.NumericUpDown numTimes;
        private System.Windows.Forms.RadioButton rbtnStopManual;
        private System.Windows.Forms.RadioButton rbtnTimes;
        private System.Windows.Forms.CheckBox chkRepeatRec;
        private System.Windows.Forms.RadioButton rbtnDuration;
        private Zenvitor.ScreenRecorder.Controls.AnimateWarning warnStopTime;
        private Zenvitor.ScreenRecorder.Controls.AnimatePanel pnlWeekdays;
        private System.Windows.Forms.CheckBox chkSaturday;
        private System.Windows.Forms.CheckBox chkFriday;
        private System.Windows.Forms.CheckBox chkThursday;
        /// <summary>
        /// Third entry in the weekday arrays, so its index stands for Wednesday.
        /// </summary>
        private System.Windows.Forms.CheckBox chkWedesday;
        private System.Windows.Forms.CheckBox chkTuesday;
        private System.Windows.Forms.CheckBox chkMonday;
        private System.Windows.Forms.CheckBox chkSunday;
        private Zenvitor.ScreenRecorder.Controls.CustomButton btnWeeklyOk;
        private Zenvitor.ScreenRecorder.Controls.AnimateWarning warnOverlapped;
        private System.Windows.Forms.RadioButton rbtnRecFullScreen;
        private System.Windows.Forms.RadioButton rbtnRecAudio;
        private Zenvitor.ScreenRecorder.Controls.AnimateWarning warnRegion;
        private System.Windows.Forms.Label lblArea;
        private System.Windows.Forms.Button btnSelectRegion;
        private System.Windows.Forms.RadioButton rbtnRecRegion;
        private Zenvitor.ScreenRecorder.Controls.CustomButton btnCreate;
        private System.Windows.Forms.CheckBox chkShutdown;
        private System.Windows.Forms.GroupBox gpbAction;
        private System.Windows.Forms.GroupBox gpbCreateTask;
        private Zenvitor.ScreenRecorder.Controls.AnimateWarning warnTaskName;
        private System.Windows.Forms.GroupBox gpbTrigger;
        private Zenvitor.ScreenRecorder.Controls.AnimateWarning warnDuration;
        private Zenvitor.ScreenRecorder.Controls.AnimateWarning warnStartTime;
        private System.Windows.Forms.Label lblTrigger;
        private System.Windows.Forms.DateTimePicker dtpStop;
        private System.Windows.Forms.RadioButton rbtnStopTime;
        private System.Windows.Forms.DateTimePicker dtpDuration;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.Label lblStart;
        private System.Windows.Forms.CheckBox chkDaily;
        private System.Windows.Forms.Label lblWeekly;
        private System.Windows.Forms.TextBox txtTaskName;
        private System.Windows.Forms.Label lblTaskName;
        private System.Windows.Forms.GroupBox gpbTaskList;
        /// <summary>
        /// Columns.AddRange sets the column order: name, status, start time, duration, action,
        /// shutdown, daily. The order of these field declarations does not.
        /// </summary>
        private Zenvitor.ScreenRecorder.Controls.DataGridViewEx dgvTasks;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStartTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDuration;
        private System.Windows.Forms.DataGridViewTextBoxColumn colShutdown;
        private System.Windows.Forms.ContextMenuStrip menuTaskItem;
        private System.Windows.Forms.ToolStripMenuItem tsmiStopTask;
        private System.Windows.Forms.ToolStripMenuItem tsmiDelTask;
        private System.Windows.Forms.Label lblDetail;
        private System.Windows.Forms.Panel pnlBottom;
        private Zenvitor.ScreenRecorder.Controls.CustomButton btnOk;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAction;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDaily;
        private System.Windows.Forms.Label lblScreens;
        private Zenvitor.ScreenRecorder.Controls.AnimatePanel pnlScreens;
        private Zenvitor.ScreenRecorder.Controls.CustomButton btnScreensOK;
        /// <summary>
        /// Holds the per-monitor radio buttons that LoadScreens builds and sizes each time the
        /// popup opens.
        /// </summary>
        private System.Windows.Forms.Panel pnlInnerScreens;
        private System.Windows.Forms.ComboBox cboCameras;
        private System.Windows.Forms.RadioButton rbtnRecWebcam;
        private System.Windows.Forms.CheckBox chkHideWebcam;

        #endregion
    }
}
