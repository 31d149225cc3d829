/*
 * Shows a paged list of the logged-in user's trainings from a remote service, and on a row click
 * fetches that training's detail and shows it in an embedded TrainingOver form. Three clickable
 * picture-box tabs set pageType to 1, 2 or 3, reset the page label to "1" and call RefreshRecord
 * for index 0. RefreshRecord posts "get_history", rebuilds the shared DataTable, binds it to the
 * grid and writes index+1 into lblPage. The previous/next handlers read lblPage back, so its text
 * is the only page state. Form_Load builds the table and trainingOver1 before the first tab click,
 * and panelData and panelRecord share one location so that only one is visible at a time.
 */
namespace DeviceManage
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class MyHistory : FormBase
    {
        /// <summary>
        /// Rows requested per page; the constructor sets it to 15 and it is sent as "pageSize" in
        /// every history request.
        /// </summary>
        private int pageSize;
        /// <summary>
        /// Current tab, 1 to 3, set by the tab click handlers and reused when the page labels
        /// request another page of the same tab.
        /// </summary>
        private int pageType;
        /// <summary>
        /// Created in Form_Load and refilled by RefreshRecord; the grid columns find its columns
        /// through their DataPropertyName values.
        /// </summary>
        private DataTable table;
        /// <summary>
        /// Created in Form_Load rather than in InitializeComponent, and hosted in panelRecord as a
        /// non-top-level child form.
        /// </summary>
        private TrainingOver trainingOver1;
        private IContainer components;
        private PictureBox pictureTrain0Gamemode;
        private Label labelTrain0Gamemode;
        private PictureBox pictureTrain1;
        private Label labelTrain1;
        private PictureBox pictureTrain2;
        private Label labelTrain2;
        private DataGridView dataGridView;
        private DataGridViewTextBoxColumn opendIDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn hardwareModelDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn totalMoveDistanceDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn totalMoveCountDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn stopTimeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn trainIdDataGridViewTextBoxColumn;
        private Panel panelRecord;
        private ButtonEx buttonEx1;
        private Panel panelData;
        private Label lblNextPage;
        private Label lblLastPage;
        private Label lblPage;

        public MyHistory()
        {
            this.pageSize = 0xf;
            this.pageType = 1;
            this.InitializeComponent();
        }

        /// <summary>
        /// The tab labels sit inside the picture boxes and cover them, so their clicks are
        /// forwarded to the same handler as the picture box.
        /// </summary>
        private void _pictureTrain0Gamemode_Click(object sender, EventArgs e)
        {
            this.pictureTrain0Gamemode_Click(null, null);
        }

        private void _pictureTrain1_Click(object sender, EventArgs e)
        {
            this.pictureTrain1_Click(null, null);
        }

        private void _pictureTrain2_Click(object sender, EventArgs e)
        {
            this.pictureTrain2_Click(null, null);
        }

        /// <summary>
        /// Ignores header clicks (row or column index -1) and does nothing without a login. The
        /// trainId comes from the hidden column, and ids of 0 or less are skipped. On result code
        /// "000" the reply fills a TrainingHandle, which is handed to trainingOver1 before the list
        /// panel is swapped for the record panel. Any other code shows code_desc in a dialog.
        /// </summary>
        private void CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if ((e.RowIndex >= 0) && ((e.ColumnIndex >= 0) && !string.IsNullOrEmpty(AppData.LoginOpenID)))
            {
                int num = PubInstance.ToInt32(this.dataGridView.Rows[e.RowIndex].Cells["trainIdDataGridViewTextBoxColumn"].Value);
                if (num > 0)
                {
                    // Doubled braces are escapes for string.Format and become single literal
                    // braces. The openID is wrapped in single quotes, while trainID is a bare
                    // number.
                    string json = string.Format("{{ \"openID\": '{0}', \"trainID\": {1} }}", AppData.LoginOpenID, num);
                    NetServ.Net.Json.JsonObject objA = PubInstance.rPost("get_train_detail", json);
                    if ((objA != null) && (objA.ToString() != "null"))
                    {
                        if (objA["result_code"].ToString() == "000")
                        {
                            // RealTrainingTime multiplies seconds by 100 and then by 100000, which
                            // is 10,000,000 ticks per second. For example, 90 seconds becomes
                            // 900,000,000 ticks, which is 1 minute 30 seconds.
                            TrainingHandle handle = new TrainingHandle {
                                TotalMoveDistance = PubInstance.ToInt64(objA["move_distance"]),
                                MoveDistanceDetail = objA["move_distance_detail"].ToString(),
                                TotalMoveCount = PubInstance.ToInt32(objA["total_move_count"]),
                                MoveCountDetail = objA["move_count_detail"].ToString(),
                                MaxApm = PubInstance.ToInt32(objA["max_apm"]),
                                AvgApm = PubInstance.ToInt32(objA["avg_apm"]),
                                ApmDetail = objA["apm_detail"].ToString(),
                                MaxHeartRate = PubInstance.ToInt32(objA["heart_rate"]),
                                AvgHeartRate = PubInstance.ToInt32(objA["avg_heart_rate"]),
                                HeartDetail = objA["heart_detail"].ToString(),
                                MaxAcceleration = PubInstance.ToInt32(objA["max_accele"]),
                                AvgAcceleration = PubInstance.ToInt32(objA["avg_accele"]),
                                AcceDetail = objA["accele_detail"].ToString(),
                                ProScore = PubInstance.ToInt32(objA["score"]),
                                ProRank = objA["rank"].ToString(),
                                GameMode = (GameModeEnum) PubInstance.ToInt32(objA["game_mode"]),
                                RealTrainingTime = new TimeSpan(PubInstance.ToLong(objA["real_training_time_second"]) * 0x64L * 0x186a0L)
                            };
                            DateTime result = new DateTime();
                            // The stop time string was written by RefreshRecord in exactly this
                            // format. If parsing fails, StopTime keeps the handle's default value.
                            if (DateTime.TryParseExact(this.dataGridView.Rows[e.RowIndex].Cells["stopTimeDataGridViewTextBoxColumn"].Value.ToString(), "yyyy-MM-dd HH:mm:ss", null, System.Globalization.DateTimeStyles.None, out result))
                            {
                                handle.StopTime = result;
                            }
                            this.trainingOver1.TrainingData = handle;
                            this.panelData.Visible = false;
                            this.panelRecord.Visible = true;
                        }
                        else
                        {
                            AppData.CustomMessageBox.ShowDialog("prompt", "出现异常，错误码：" + objA["code_desc"].ToString());
                        }
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelData = new Panel();
            this.lblLastPage = new Label();
            this.lblNextPage = new Label();
            this.lblPage = new Label();
            this.pictureTrain0Gamemode = new PictureBox();
            this.labelTrain0Gamemode = new Label();
            this.dataGridView = new DataGridView();
            this.opendIDDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.hardwareModelDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.totalMoveDistanceDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.totalMoveCountDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.stopTimeDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.trainIdDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.pictureTrain1 = new PictureBox();
            this.labelTrain1 = new Label();
            this.pictureTrain2 = new PictureBox();
            this.labelTrain2 = new Label();
            this.panelRecord = new Panel();
            this.buttonEx1 = new ButtonEx();
            this.panelData.SuspendLayout();
            ((ISupportInitialize) this.pictureTrain0Gamemode).BeginInit();
            this.pictureTrain0Gamemode.SuspendLayout();
            ((ISupportInitialize) this.dataGridView).BeginInit();
            ((ISupportInitialize) this.pictureTrain1).BeginInit();
            this.pictureTrain1.SuspendLayout();
            ((ISupportInitialize) this.pictureTrain2).BeginInit();
            this.pictureTrain2.SuspendLayout();
            this.panelRecord.SuspendLayout();
            base.SuspendLayout();
            this.panelData.Controls.Add(this.lblLastPage);
            this.panelData.Controls.Add(this.lblNextPage);
            this.panelData.Controls.Add(this.lblPage);
            this.panelData.Controls.Add(this.pictureTrain1);
            this.panelData.Controls.Add(this.pictureTrain0Gamemode);
            this.panelData.Controls.Add(this.dataGridView);
            this.panelData.Controls.Add(this.pictureTrain2);
            this.panelData.Location = new Point(0, 0);
            this.panelData.Name = "panelData";
            this.panelData.Size = new Size(0x30b, 0x1dd);
            this.panelData.TabIndex = 0x55;
            this.lblLastPage.AutoSize = true;
            this.lblLastPage.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.lblLastPage.ForeColor = Color.FromArgb(0xcc, 0xcc, 0xcc);
            this.lblLastPage.Location = new Point(300, 0x1b7);
            this.lblLastPage.Name = "lblFirstPage";
            this.lblLastPage.Size = new Size(0x39, 0x11);
            this.lblLastPage.TabIndex = 0x26;
            this.lblLastPage.Text = "上一页";
            this.lblLastPage.Click += new EventHandler(this.lblLastPage_Click);
            this.lblLastPage.MouseEnter += new EventHandler(this.View_MouseEnter);
            this.lblLastPage.MouseLeave += new EventHandler(this.View_MouseLeave);
            this.lblNextPage.AutoSize = true;
            this.lblNextPage.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.lblNextPage.ForeColor = Color.FromArgb(0xcc, 0xcc, 0xcc);
            this.lblNextPage.Location = new Point(0x1a7, 0x1b7);
            this.lblNextPage.Name = "lblNextPage";
            this.lblNextPage.Size = new Size(0x39, 0x11);
            this.lblNextPage.TabIndex = 0x25;
            this.lblNextPage.Text = "下一页";
            this.lblNextPage.Click += new EventHandler(this.lblNextPage_Click);
            this.lblNextPage.MouseEnter += new EventHandler(this.View_MouseEnter);
            this.lblNextPage.MouseLeave += new EventHandler(this.View_MouseLeave);
            this.lblPage.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.lblPage.ForeColor = Color.FromArgb(0xcc, 0xcc, 0xcc);
            this.lblPage.Location = new Point(0x16f, 0x1b3);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new Size(0x2f, 0x17);
            this.lblPage.TabIndex = 0x24;
            this.lblPage.Text = "1";
            this.lblPage.TextAlign = ContentAlignment.MiddleCenter;
            this.pictureTrain0Gamemode.BackColor = Color.Transparent;
            this.pictureTrain0Gamemode.Controls.Add(this.labelTrain0Gamemode);
            this.pictureTrain0Gamemode.Location = new Point(7, 7);
            this.pictureTrain0Gamemode.Name = "pictureTrain0Gamemode";
            this.pictureTrain0Gamemode.Size = new Size(0x55, 0x2b);
            this.pictureTrain0Gamemode.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureTrain0Gamemode.TabIndex = 0x20;
            this.pictureTrain0Gamemode.TabStop = false;
            this.pictureTrain0Gamemode.Click += new EventHandler(this.pictureTrain0Gamemode_Click);
            this.labelTrain0Gamemode.BackColor = Color.Transparent;
            this.labelTrain0Gamemode.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.labelTrain0Gamemode.ForeColor = Color.FromArgb(0x56, 0x59, 0x65);
            this.labelTrain0Gamemode.Location = new Point(14, 2);
            this.labelTrain0Gamemode.Name = "labelTrain0Gamemode";
            this.labelTrain0Gamemode.Size = new Size(0x3a, 0x15);
            this.labelTrain0Gamemode.TabIndex = 0x1d;
            this.labelTrain0Gamemode.Text = "单手机";
            this.labelTrain0Gamemode.TextAlign = ContentAlignment.MiddleCenter;
            this.labelTrain0Gamemode.Click += new EventHandler(this._pictureTrain0Gamemode_Click);
            this.labelTrain0Gamemode.MouseEnter += new EventHandler(this.pictureTrain0Gamemode_MouseEnter);
            this.labelTrain0Gamemode.MouseLeave += new EventHandler(this.pictureTrain0Gamemode_MouseLeave);
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView.BackgroundColor = Color.FromArgb(0x16, 0x17, 0x1b);
            this.dataGridView.BorderStyle = BorderStyle.None;
            this.dataGridView.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            DataGridViewCellStyle style = new DataGridViewCellStyle {
                Alignment = DataGridViewContentAlignment.MiddleCenter,
                BackColor = Color.FromArgb(13, 13, 15),
                Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86),
                ForeColor = Color.White,
                SelectionBackColor = Color.White,
                SelectionForeColor = SystemColors.HighlightText,
                WrapMode = DataGridViewTriState.False
            };
            this.dataGridView.ColumnHeadersDefaultCellStyle = style;
            this.dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new DataGridViewColumn[] { this.opendIDDataGridViewTextBoxColumn, this.hardwareModelDataGridViewTextBoxColumn, this.totalMoveDistanceDataGridViewTextBoxColumn, this.totalMoveCountDataGridViewTextBoxColumn, this.stopTimeDataGridViewTextBoxColumn, this.trainIdDataGridViewTextBoxColumn });
            DataGridViewCellStyle style2 = new DataGridViewCellStyle {
                Alignment = DataGridViewContentAlignment.MiddleCenter,
                BackColor = SystemColors.Window,
                Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86),
                ForeColor = SystemColors.ControlText,
                SelectionBackColor = SystemColors.Highlight,
                SelectionForeColor = SystemColors.HighlightText,
                WrapMode = DataGridViewTriState.False
            };
            this.dataGridView.DefaultCellStyle = style2;
            this.dataGridView.EnableHeadersVisualStyles = false;
            this.dataGridView.Location = new Point(0x2c, 0x3b);
            this.dataGridView.Margin = new Padding(3, 2, 3, 2);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.ReadOnly = true;
            DataGridViewCellStyle style3 = new DataGridViewCellStyle {
                Alignment = DataGridViewContentAlignment.MiddleLeft,
                BackColor = Color.FromArgb(12, 12, 14),
                Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86),
                ForeColor = Color.FromArgb(0x56, 0x59, 0x65),
                SelectionBackColor = SystemColors.Highlight,
                SelectionForeColor = SystemColors.HighlightText,
                WrapMode = DataGridViewTriState.True
            };
            this.dataGridView.RowHeadersDefaultCellStyle = style3;
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView.RowTemplate.Height = 0x17;
            this.dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.Size = new Size(720, 370);
            this.dataGridView.TabIndex = 0x23;
            this.dataGridView.CellClick += new DataGridViewCellEventHandler(this.CellClick);
            this.opendIDDataGridViewTextBoxColumn.DataPropertyName = "opendID";
            this.opendIDDataGridViewTextBoxColumn.HeaderText = "openId";
            this.opendIDDataGridViewTextBoxColumn.Name = "opendIDDataGridViewTextBoxColumn";
            this.opendIDDataGridViewTextBoxColumn.ReadOnly = true;
            this.opendIDDataGridViewTextBoxColumn.Resizable = DataGridViewTriState.False;
            this.opendIDDataGridViewTextBoxColumn.Width = 130;
            this.hardwareModelDataGridViewTextBoxColumn.DataPropertyName = "hardwareModel";
            this.hardwareModelDataGridViewTextBoxColumn.HeaderText = "训练设备";
            this.hardwareModelDataGridViewTextBoxColumn.Name = "hardwareModelDataGridViewTextBoxColumn";
            this.hardwareModelDataGridViewTextBoxColumn.ReadOnly = true;
            this.hardwareModelDataGridViewTextBoxColumn.Resizable = DataGridViewTriState.False;
            this.hardwareModelDataGridViewTextBoxColumn.Width = 130;
            this.totalMoveDistanceDataGridViewTextBoxColumn.DataPropertyName = "totalMoveDistance";
            this.totalMoveDistanceDataGridViewTextBoxColumn.HeaderText = "训练距离(米)";
            this.totalMoveDistanceDataGridViewTextBoxColumn.Name = "totalMoveDistanceDataGridViewTextBoxColumn";
            this.totalMoveDistanceDataGridViewTextBoxColumn.ReadOnly = true;
            this.totalMoveDistanceDataGridViewTextBoxColumn.Resizable = DataGridViewTriState.False;
            this.totalMoveDistanceDataGridViewTextBoxColumn.Width = 130;
            this.totalMoveCountDataGridViewTextBoxColumn.DataPropertyName = "totalMoveCount";
            this.totalMoveCountDataGridViewTextBoxColumn.HeaderText = "训练次数";
            this.totalMoveCountDataGridViewTextBoxColumn.Name = "totalMoveCountDataGridViewTextBoxColumn";
            this.totalMoveCountDataGridViewTextBoxColumn.ReadOnly = true;
            this.totalMoveCountDataGridViewTextBoxColumn.Resizable = DataGridViewTriState.False;
            this.totalMoveCountDataGridViewTextBoxColumn.Width = 130;
            this.stopTimeDataGridViewTextBoxColumn.DataPropertyName = "stopTime";
            this.stopTimeDataGridViewTextBoxColumn.HeaderText = "训练结束时间";
            this.stopTimeDataGridViewTextBoxColumn.Name = "stopTimeDataGridViewTextBoxColumn";
            this.stopTimeDataGridViewTextBoxColumn.ReadOnly = true;
            this.stopTimeDataGridViewTextBoxColumn.Resizable = DataGridViewTriState.False;
            this.stopTimeDataGridViewTextBoxColumn.Width = 160;
            this.trainIdDataGridViewTextBoxColumn.DataPropertyName = "trainId";
            this.trainIdDataGridViewTextBoxColumn.HeaderText = "trainId";
            this.trainIdDataGridViewTextBoxColumn.Name = "trainIdDataGridViewTextBoxColumn";
            this.trainIdDataGridViewTextBoxColumn.ReadOnly = true;
            this.trainIdDataGridViewTextBoxColumn.Resizable = DataGridViewTriState.False;
            this.trainIdDataGridViewTextBoxColumn.Visible = false;
            this.pictureTrain1.BackColor = Color.Transparent;
            this.pictureTrain1.Controls.Add(this.labelTrain1);
            this.pictureTrain1.Location = new Point(0x5c, 7);
            this.pictureTrain1.Name = "pictureTrain1";
            this.pictureTrain1.Size = new Size(0x55, 0x2b);
            this.pictureTrain1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureTrain1.TabIndex = 0x21;
            this.pictureTrain1.TabStop = false;
            this.pictureTrain1.Click += new EventHandler(this.pictureTrain1_Click);
            this.labelTrain1.AutoSize = true;
            this.labelTrain1.BackColor = Color.Transparent;
            this.labelTrain1.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.labelTrain1.ForeColor = Color.FromArgb(0x56, 0x59, 0x65);
            this.labelTrain1.Location = new Point(13, 2);
            this.labelTrain1.Name = "labelTrain1";
            this.labelTrain1.Size = new Size(0x3c, 0x15);
            this.labelTrain1.TabIndex = 30;
            this.labelTrain1.Text = "双手机";
            this.labelTrain1.Click += new EventHandler(this._pictureTrain1_Click);
            this.labelTrain1.MouseEnter += new EventHandler(this.pictureTrain1_MouseEnter);
            this.labelTrain1.MouseLeave += new EventHandler(this.pictureTrain1_MouseLeave);
            this.pictureTrain2.BackColor = Color.Transparent;
            this.pictureTrain2.Controls.Add(this.labelTrain2);
            this.pictureTrain2.Location = new Point(0xb1, 7);
            this.pictureTrain2.Name = "pictureTrain2";
            this.pictureTrain2.Size = new Size(0x55, 0x2b);
            this.pictureTrain2.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureTrain2.TabIndex = 0x22;
            this.pictureTrain2.TabStop = false;
            this.pictureTrain2.Click += new EventHandler(this.pictureTrain2_Click);
            this.labelTrain2.BackColor = Color.Transparent;
            this.labelTrain2.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.labelTrain2.ForeColor = Color.FromArgb(0x56, 0x59, 0x65);
            this.labelTrain2.Location = new Point(12, 2);
            this.labelTrain2.Name = "labelTrain2";
            this.labelTrain2.Size = new Size(0x3a, 0x15);
            this.labelTrain2.TabIndex = 30;
            this.labelTrain2.Text = "三机位";
            this.labelTrain2.TextAlign = ContentAlignment.MiddleCenter;
            this.labelTrain2.Click += new EventHandler(this._pictureTrain2_Click);
            this.labelTrain2.MouseEnter += new EventHandler(this.pictureTrain2_MouseEnter);
            this.labelTrain2.MouseLeave += new EventHandler(this.pictureTrain2_MouseLeave);
            this.panelRecord.BackColor = Color.Transparent;
            this.panelRecord.Controls.Add(this.buttonEx1);
            this.panelRecord.Location = new Point(0, 0x1ec);
            this.panelRecord.Name = "panelRecord";
            this.panelRecord.Size = new Size(0x30b, 0x1dd);
            this.panelRecord.TabIndex = 0x54;
            this.panelRecord.Visible = false;
            this.buttonEx1.ButtonText = "返回";
            this.buttonEx1.EnterColor = Color.Transparent;
            this.buttonEx1.FontColor = Color.White;
            this.buttonEx1.Location = new Point(0x26f, 0x21);
            this.buttonEx1.Name = "buttononEx1";
            this.buttonEx1.NormalColor = Color.Transparent;
            this.buttonEx1.Radius = 15;
            this.buttonEx1.RectColor = Color.FromArgb(0xf8, 0x25, 0x46);
            this.buttonEx1.Size = new Size(0x51, 0x1b);
            this.buttonEx1.TabIndex = 1;
            this.buttonEx1.TextSize = 9f;
            this.buttonEx1.CommonButtonClick += new EventHandler(this.buttonEx1_CommonButtonClick);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0x16, 0x17, 0x1b);
            this.BackgroundImage = DeviceManage.Properties.Resources.背景_102;
            base.ClientSize = new Size(0x30a, 0x3a9);
            base.Controls.Add(this.panelData);
            base.Controls.Add(this.panelRecord);
            base.Name = "MyHistoryTraining";
            this.Text = "MyHistoryTraining";
            base.Load += new EventHandler(this.Form_Load);
            this.panelData.ResumeLayout(false);
            this.panelData.PerformLayout();
            ((ISupportInitialize) this.pictureTrain0Gamemode).EndInit();
            this.pictureTrain0Gamemode.ResumeLayout(false);
            ((ISupportInitialize) this.dataGridView).EndInit();
            ((ISupportInitialize) this.pictureTrain1).EndInit();
            this.pictureTrain1.ResumeLayout(false);
            this.pictureTrain1.PerformLayout();
            ((ISupportInitialize) this.pictureTrain2).EndInit();
            this.pictureTrain2.ResumeLayout(false);
            this.panelRecord.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Sets up the table schema, grid styling and the embedded detail form, then selects the
        /// first tab, which triggers the first history request. The table and trainingOver1 must
        /// exist before that call because RefreshRecord and CellClick use them.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            this.table = new DataTable();
            this.table.Columns.Add("opendID", Type.GetType("System.String"));
            this.table.Columns.Add("hardwareModel", Type.GetType("System.String"));
            this.table.Columns.Add("totalMoveDistance", Type.GetType("System.String"));
            this.table.Columns.Add("totalMoveCount", Type.GetType("System.String"));
            this.table.Columns.Add("stopTime", Type.GetType("System.Object"));
            this.table.Columns.Add("trainId", Type.GetType("System.Object"));
            // On a wide main form each column gets a fifth of the grid width minus 10. With the
            // 720-pixel grid that gives 134 each. Only five columns are visible, since trainId is
            // hidden.
            if (AppData.MAIN_FORM.Width > 900)
            {
                for (int i = 0; i < this.dataGridView.Columns.Count; i++)
                {
                    this.dataGridView.Columns[i].Width = (this.dataGridView.Width / 5) - 10;
                }
            }
            this.dataGridView.AutoGenerateColumns = false;
            this.dataGridView.RowsDefaultCellStyle.BackColor = Color.FromArgb(0x16, 0x17, 0x1b);
            this.dataGridView.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(0x20, 0x21, 0x25);
            this.dataGridView.RowsDefaultCellStyle.ForeColor = Color.White;
            this.dataGridView.RowsDefaultCellStyle.SelectionForeColor = Color.White;
            this.dataGridView.RowsDefaultCellStyle.SelectionBackColor = AppData.LABEL_ENTER_COLOR;
            // Moves panelRecord from its designer position onto panelData, so the two panels
            // overlap and are switched only by visibility.
            this.panelRecord.Location = new Point(this.panelData.Location.X, this.panelData.Location.Y);
            this.panelRecord.Visible = false;
            this.trainingOver1 = new TrainingOver();
            this.trainingOver1.TopLevel = false;
            this.panelRecord.Controls.Add(this.trainingOver1);
            this.trainingOver1.Location = new Point(0, 0);
            this.trainingOver1.Size = new Size(this.panelRecord.Width, this.panelRecord.Height);
            this.trainingOver1.Show();
            this.pictureTrain0Gamemode_Click(null, null);
        }

        /// <summary>
        /// lblPage holds the 1-based page number while RefreshRecord takes a 0-based index, so page
        /// N asks for index N-2, which is page N-1. For example, when "3" is shown it requests
        /// index 1, and on success the label becomes "2". Page 1 does nothing.
        /// </summary>
        private void lblLastPage_Click(object sender, EventArgs e)
        {
            int num = PubInstance.ToInt32(this.lblPage.Text);
            if (num > 1)
            {
                this.RefreshRecord(this.pageType, num - 2);
            }
        }

        /// <summary>
        /// Page N requests index N, which is page N+1. If the server returns no rows, the table and
        /// label are left as they were, so the current page stays on screen.
        /// </summary>
        private void lblNextPage_Click(object sender, EventArgs e)
        {
            int num = PubInstance.ToInt32(this.lblPage.Text);
            this.RefreshRecord(this.pageType, num);
        }

        /// <summary>
        /// Marks this tab as selected by giving it the tab image and a white label, and clears the
        /// other two. It then resets the page to 1. The grid is unbound first so the old tab's rows
        /// disappear even when the new request returns nothing.
        /// </summary>
        private void pictureTrain0Gamemode_Click(object sender, EventArgs e)
        {
            this.pictureTrain0Gamemode.Image = DeviceManage.Properties.Resources.标签页;
            this.pictureTrain1.Image = null;
            this.pictureTrain2.Image = null;
            this.labelTrain0Gamemode.ForeColor = Color.White;
            this.labelTrain1.ForeColor = AppData.LABEL_NORMAL_COLOR;
            this.labelTrain2.ForeColor = AppData.LABEL_NORMAL_COLOR;
            this.lblPage.Text = "1";
            this.pageType = 1;
            this.dataGridView.DataSource = null;
            this.RefreshRecord(this.pageType, 0);
        }

        /// <summary>
        /// Hover recoloring applies only while the picture has no image, that is, while the tab is
        /// not selected, so the selected tab's label stays white.
        /// </summary>
        private void pictureTrain0Gamemode_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
            if (this.pictureTrain0Gamemode.Image == null)
            {
                this.labelTrain0Gamemode.ForeColor = AppData.LABEL_ENTER_COLOR;
            }
        }

        private void pictureTrain0Gamemode_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
            if (this.pictureTrain0Gamemode.Image == null)
            {
                this.labelTrain0Gamemode.ForeColor = AppData.LABEL_NORMAL_COLOR;
            }
        }

        /// <summary>
        /// Same as the first tab's handler but selects pageType 2.
        /// </summary>
        private void pictureTrain1_Click(object sender, EventArgs e)
        {
            this.pictureTrain0Gamemode.Image = null;
            this.pictureTrain1.Image = DeviceManage.Properties.Resources.标签页;
            this.pictureTrain2.Image = null;
            this.labelTrain0Gamemode.ForeColor = AppData.LABEL_NORMAL_COLOR;
            this.labelTrain1.ForeColor = Color.White;
            this.labelTrain2.ForeColor = AppData.LABEL_NORMAL_COLOR;
            this.lblPage.Text = "1";
            this.pageType = 2;
            this.dataGridView.DataSource = null;
            this.RefreshRecord(this.pageType, 0);
        }

        private void pictureTrain1_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
            if (this.pictureTrain1.Image == null)
            {
                this.labelTrain1.ForeColor = AppData.LABEL_ENTER_COLOR;
            }
        }

        private void pictureTrain1_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
            if (this.pictureTrain1.Image == null)
            {
                this.labelTrain1.ForeColor = AppData.LABEL_NORMAL_COLOR;
            }
        }

        /// <summary>
        /// Same as the first tab's handler but selects pageType 3.
        /// </summary>
        private void pictureTrain2_Click(object sender, EventArgs e)
        {
            this.pictureTrain0Gamemode.Image = null;
            this.pictureTrain1.Image = null;
            this.pictureTrain2.Image = DeviceManage.Properties.Resources.标签页;
            this.labelTrain0Gamemode.ForeColor = AppData.LABEL_NORMAL_COLOR;
            this.labelTrain1.ForeColor = AppData.LABEL_NORMAL_COLOR;
            this.labelTrain2.ForeColor = Color.White;
            this.lblPage.Text = "1";
            this.pageType = 3;
            this.dataGridView.DataSource = null;
            this.RefreshRecord(this.pageType, 0);
        }

        private void pictureTrain2_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
            if (this.pictureTrain2.Image == null)
            {
                this.labelTrain2.ForeColor = AppData.LABEL_ENTER_COLOR;
            }
        }

        private void pictureTrain2_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
            if (this.pictureTrain2.Image == null)
            {
                this.labelTrain2.ForeColor = AppData.LABEL_NORMAL_COLOR;
            }
        }

        /// <summary>
        /// Does nothing without a login. It sends openID, the user's hardwareSerial, the tab type,
        /// the 0-based index and pageSize. The grid is rebound and the page label updated only when
        /// result code "000" comes with a non-empty "my_trains" array. Code "002" returns quietly,
        /// other codes show code_desc, and exceptions are caught and their message shown.
        /// </summary>
        private void RefreshRecord(int type, int index)
        {
            if (!string.IsNullOrEmpty(AppData.LoginOpenID))
            {
                NetServ.Net.Json.JsonObject objA = null;
                try
                {
                    string json = string.Format("{{ \"openID\": '{0}', \"hardwareSerial\": '{1}', \"pageType\": {2}, \"index\": {3}, \"pageSize\": {4} }}", new object[] { AppData.LoginOpenID, AppData.UserObject["hardwareSerial"], type, index, this.pageSize });
                    objA = PubInstance.rPost("get_history", json);
                    if ((objA != null) && (objA.ToString() != "null"))
                    {
                        if (objA["result_code"].ToString() == "000")
                        {
                            NetServ.Net.Json.JsonArray array = (NetServ.Net.Json.JsonArray) objA["my_trains"];
                            if ((array != null) && (array.Count > 0))
                            {
                                // The grid is unbound before the table rows are cleared and
                                // refilled, and rebound once all rows have been added.
                                this.dataGridView.DataSource = null;
                                this.table.Rows.Clear();
                                for (int i = 0; i < array.Count; i++)
                                {
                                    NetServ.Net.Json.JsonObject obj3 = (NetServ.Net.Json.JsonObject) array[i];
                                    DataRow row = this.table.NewRow();
                                    row["opendID"] = obj3["open_id"].ToString();
                                    row["hardwareModel"] = obj3["hardware_model"].ToString();
                                    row["totalMoveDistance"] = PubInstance.ToInt64(obj3["move_distance"]);
                                    row["totalMoveCount"] = PubInstance.ToInt32(obj3["total_move_count"]);
                                    // Stored as a fixed "yyyy-MM-dd HH:mm:ss" string because
                                    // CellClick parses this exact format back into a DateTime.
                                    row["stopTime"] = PubInstance.ToDateTime(obj3["submit_time"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                                    // The id is kept as a string here; CellClick converts it back
                                    // with ToInt32.
                                    row["trainId"] = obj3["traning_id"].ToString();
                                    this.table.Rows.Add(row);
                                }
                                this.dataGridView.DataSource = this.table;
                                this.lblPage.Text = (index + 1).ToString();
                            }
                        }
                        else
                        {
                            if (objA["result_code"].ToString() == "002")
                            {
                                return;
                            }
                            AppData.CustomMessageBox.ShowDialog("prompt", "出现异常，错误码：" + objA["code_desc"].ToString());
                        }
                    }
                }
                catch (Exception exception)
                {
                    AppData.CustomMessageBox.ShowDialog("prompt", exception.Message);
                }
            }
        }

        /// <summary>
        /// Shared by the previous/next page labels; it uses the sender so one handler serves both.
        /// </summary>
        private void View_MouseEnter(object sender, EventArgs e)
        {
            Label label = sender as Label;
            if (label != null)
            {
                label.ForeColor = Color.White;
            }
        }

        private void View_MouseLeave(object sender, EventArgs e)
        {
            Label label = sender as Label;
            if (label != null)
            {
                // Restores the same gray that InitializeComponent gives both page labels.
                label.ForeColor = Color.FromArgb(0xcc, 0xcc, 0xcc);
            }
        }

        /// <summary>
        /// Returns from the detail view to the list. The grid's data and the page label are not
        /// touched, so the same page reappears.
        /// </summary>
        private void buttonEx1_CommonButtonClick(object sender, EventArgs e)
        {
            this.panelRecord.Visible = false;
            this.panelData.Visible = true;
        }
    }
}
