namespace SLASAR20004FM
{
    partial class MainForm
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.cmbPort = new System.Windows.Forms.ComboBox();
            this.btnOpen = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.rdoChannel1 = new System.Windows.Forms.RadioButton();
            this.rdoChannel2 = new System.Windows.Forms.RadioButton();
            this.rdoChannel3 = new System.Windows.Forms.RadioButton();
            this.rdoChannel4 = new System.Windows.Forms.RadioButton();
            this.btnNormalUp = new System.Windows.Forms.Button();
            this.btnNormalDown = new System.Windows.Forms.Button();
            this.btnMicroUp = new System.Windows.Forms.Button();
            this.btnMicroDown = new System.Windows.Forms.Button();
            this.btnSoundUp = new System.Windows.Forms.Button();
            this.btnSoundDown = new System.Windows.Forms.Button();
            this.btnSoundMin = new System.Windows.Forms.Button();
            this.btnSoundNor = new System.Windows.Forms.Button();
            this.btnQuery = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lblRate = new System.Windows.Forms.Label();
            this.txtRate = new System.Windows.Forms.TextBox();
            this.btnSetRate = new System.Windows.Forms.Button();
            this.lblSound = new System.Windows.Forms.Label();
            this.txtSound = new System.Windows.Forms.TextBox();
            this.btnSetSound = new System.Windows.Forms.Button();
            this.txtResult = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // picLogo
            // 
            this.picLogo.Image = global::SLASAR20004FM.Properties.Resources.sllog;
            this.picLogo.Location = new System.Drawing.Point(12, 12);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(64, 64);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picLogo.TabIndex = 0;
            this.picLogo.TabStop = false;
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(88, 16);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(41, 12);
            this.lblPort.TabIndex = 1;
            this.lblPort.Text = "串口:";
            // 
            // cmbPort
            // 
            this.cmbPort.Location = new System.Drawing.Point(135, 12);
            this.cmbPort.Name = "cmbPort";
            this.cmbPort.Size = new System.Drawing.Size(150, 20);
            this.cmbPort.TabIndex = 2;
            // 
            // btnOpen
            // 
            this.btnOpen.Image = global::SLASAR20004FM.Properties.Resources.ic_receive_add;
            this.btnOpen.Location = new System.Drawing.Point(295, 10);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(90, 25);
            this.btnOpen.TabIndex = 3;
            this.btnOpen.Text = "连接";
            this.btnOpen.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnClose
            // 
            this.btnClose.Image = global::SLASAR20004FM.Properties.Resources.ic_receive_del;
            this.btnClose.Location = new System.Drawing.Point(391, 10);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 25);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "断开";
            this.btnClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // rdoChannel1
            // 
            this.rdoChannel1.Checked = true;
            this.rdoChannel1.Image = global::SLASAR20004FM.Properties.Resources.ic_receive_one;
            this.rdoChannel1.Location = new System.Drawing.Point(88, 46);
            this.rdoChannel1.Name = "rdoChannel1";
            this.rdoChannel1.Size = new System.Drawing.Size(90, 24);
            this.rdoChannel1.TabIndex = 5;
            this.rdoChannel1.Text = "通道1";
            this.rdoChannel1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // rdoChannel2
            // 
            this.rdoChannel2.Image = global::SLASAR20004FM.Properties.Resources.ic_receive_two;
            this.rdoChannel2.Location = new System.Drawing.Point(184, 46);
            this.rdoChannel2.Name = "rdoChannel2";
            this.rdoChannel2.Size = new System.Drawing.Size(90, 24);
            this.rdoChannel2.TabIndex = 6;
            this.rdoChannel2.Text = "通道2";
            this.rdoChannel2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // rdoChannel3
            // 
            this.rdoChannel3.Image = global::SLASAR20004FM.Properties.Resources.ic_receive_three;
            this.rdoChannel3.Location = new System.Drawing.Point(280, 46);
            this.rdoChannel3.Name = "rdoChannel3";
            this.rdoChannel3.Size = new System.Drawing.Size(90, 24);
            this.rdoChannel3.TabIndex = 7;
            this.rdoChannel3.Text = "通道3";
            this.rdoChannel3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // rdoChannel4
            // 
            this.rdoChannel4.Image = global::SLASAR20004FM.Properties.Resources.ic_receive_four;
            this.rdoChannel4.Location = new System.Drawing.Point(376, 46);
            this.rdoChannel4.Name = "rdoChannel4";
            this.rdoChannel4.Size = new System.Drawing.Size(90, 24);
            this.rdoChannel4.TabIndex = 8;
            this.rdoChannel4.Text = "通道4";
            this.rdoChannel4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // btnNormalUp
            // 
            this.btnNormalUp.Image = global::SLASAR20004FM.Properties.Resources.ic_receive_up;
            this.btnNormalUp.Location = new System.Drawing.Point(12, 84);
            this.btnNormalUp.Name = "btnNormalUp";
            this.btnNormalUp.Size = new System.Drawing.Size(115, 28);
            this.btnNormalUp.TabIndex = 9;
            this.btnNormalUp.Text = "上行频率开";
            this.btnNormalUp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNormalUp.Click += new System.EventHandler(this.btnNormalUp_Click);
            // 
            // btnNormalDown
            // 
            this.btnNormalDown.Image = global::SLASAR20004FM.Properties.Resources.ic_receive_down;
            this.btnNormalDown.Location = new System.Drawing.Point(133, 84);
            this.btnNormalDown.Name = "btnNormalDown";
            this.btnNormalDown.Size = new System.Drawing.Size(115, 28);
            this.btnNormalDown.TabIndex = 10;
            this.btnNormalDown.Text = "上行频率关";
            this.btnNormalDown.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNormalDown.Click += new System.EventHandler(this.btnNormalDown_Click);
            // 
            // btnMicroUp
            // 
            this.btnMicroUp.Image = global::SLASAR20004FM.Properties.Resources.ic_receive_up;
            this.btnMicroUp.Location = new System.Drawing.Point(254, 84);
            this.btnMicroUp.Name = "btnMicroUp";
            this.btnMicroUp.Size = new System.Drawing.Size(115, 28);
            this.btnMicroUp.TabIndex = 11;
            this.btnMicroUp.Text = "极小频率开";
            this.btnMicroUp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnMicroUp.Click += new System.EventHandler(this.btnMicroUp_Click);
            // 
            // btnMicroDown
            // 
            this.btnMicroDown.Image = global::SLASAR20004FM.Properties.Resources.ic_receive_down;
            this.btnMicroDown.Location = new System.Drawing.Point(375, 84);
            this.btnMicroDown.Name = "btnMicroDown";
            this.btnMicroDown.Size = new System.Drawing.Size(115, 28);
            this.btnMicroDown.TabIndex = 12;
            this.btnMicroDown.Text = "极小频率关";
            this.btnMicroDown.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnMicroDown.Click += new System.EventHandler(this.btnMicroDown_Click);
            // 
            // btnSoundUp
            // 
            this.btnSoundUp.Image = global::SLASAR20004FM.Properties.Resources.ic_receive_up;
            this.btnSoundUp.Location = new System.Drawing.Point(12, 118);
            this.btnSoundUp.Name = "btnSoundUp";
            this.btnSoundUp.Size = new System.Drawing.Size(115, 28);
            this.btnSoundUp.TabIndex = 13;
            this.btnSoundUp.Text = "声音上行开";
            this.btnSoundUp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSoundUp.Click += new System.EventHandler(this.btnSoundUp_Click);
            // 
            // btnSoundDown
            // 
            this.btnSoundDown.Image = global::SLASAR20004FM.Properties.Resources.ic_receive_down;
            this.btnSoundDown.Location = new System.Drawing.Point(133, 118);
            this.btnSoundDown.Name = "btnSoundDown";
            this.btnSoundDown.Size = new System.Drawing.Size(115, 28);
            this.btnSoundDown.TabIndex = 14;
            this.btnSoundDown.Text = "声音上行关";
            this.btnSoundDown.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSoundDown.Click += new System.EventHandler(this.btnSoundDown_Click);
            // 
            // btnSoundMin
            // 
            this.btnSoundMin.Image = global::SLASAR20004FM.Properties.Resources.ic_receive_jing;
            this.btnSoundMin.Location = new System.Drawing.Point(254, 118);
            this.btnSoundMin.Name = "btnSoundMin";
            this.btnSoundMin.Size = new System.Drawing.Size(115, 28);
            this.btnSoundMin.TabIndex = 15;
            this.btnSoundMin.Text = "声音最小";
            this.btnSoundMin.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSoundMin.Click += new System.EventHandler(this.btnSoundMin_Click);
            // 
            // btnSoundNor
            // 
            this.btnSoundNor.Image = global::SLASAR20004FM.Properties.Resources.ic_receive_sheng;
            this.btnSoundNor.Location = new System.Drawing.Point(375, 118);
            this.btnSoundNor.Name = "btnSoundNor";
            this.btnSoundNor.Size = new System.Drawing.Size(115, 28);
            this.btnSoundNor.TabIndex = 16;
            this.btnSoundNor.Text = "声音最大";
            this.btnSoundNor.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSoundNor.Click += new System.EventHandler(this.btnSoundNor_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.Image = global::SLASAR20004FM.Properties.Resources.ic_receive_kuang;
            this.btnQuery.Location = new System.Drawing.Point(12, 152);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(115, 28);
            this.btnQuery.TabIndex = 17;
            this.btnQuery.Text = "查询状态";
            this.btnQuery.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Image = global::SLASAR20004FM.Properties.Resources.ic_receive_baijia;
            this.btnSearch.Location = new System.Drawing.Point(133, 152);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(115, 28);
            this.btnSearch.TabIndex = 18;
            this.btnSearch.Text = "查询频率";
            this.btnSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lblRate
            // 
            this.lblRate.AutoSize = true;
            this.lblRate.Location = new System.Drawing.Point(12, 192);
            this.lblRate.Name = "lblRate";
            this.lblRate.Size = new System.Drawing.Size(65, 12);
            this.lblRate.TabIndex = 19;
            this.lblRate.Text = "频率(0.1):";
            // 
            // txtRate
            // 
            this.txtRate.Location = new System.Drawing.Point(83, 188);
            this.txtRate.Name = "txtRate";
            this.txtRate.Size = new System.Drawing.Size(60, 21);
            this.txtRate.TabIndex = 20;
            // 
            // btnSetRate
            // 
            this.btnSetRate.Image = global::SLASAR20004FM.Properties.Resources.ic_receive_shezhi;
            this.btnSetRate.Location = new System.Drawing.Point(149, 186);
            this.btnSetRate.Name = "btnSetRate";
            this.btnSetRate.Size = new System.Drawing.Size(95, 25);
            this.btnSetRate.TabIndex = 21;
            this.btnSetRate.Text = "设置频率";
            this.btnSetRate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSetRate.Click += new System.EventHandler(this.btnSetRate_Click);
            // 
            // lblSound
            // 
            this.lblSound.AutoSize = true;
            this.lblSound.Location = new System.Drawing.Point(254, 192);
            this.lblSound.Name = "lblSound";
            this.lblSound.Size = new System.Drawing.Size(71, 12);
            this.lblSound.TabIndex = 22;
            this.lblSound.Text = "音量(00-3F):";
            // 
            // txtSound
            // 
            this.txtSound.Location = new System.Drawing.Point(331, 188);
            this.txtSound.Name = "txtSound";
            this.txtSound.Size = new System.Drawing.Size(60, 21);
            this.txtSound.TabIndex = 23;
            // 
            // btnSetSound
            // 
            this.btnSetSound.Image = global::SLASAR20004FM.Properties.Resources.ic_receive_shezhi;
            this.btnSetSound.Location = new System.Drawing.Point(397, 186);
            this.btnSetSound.Name = "btnSetSound";
            this.btnSetSound.Size = new System.Drawing.Size(95, 25);
            this.btnSetSound.TabIndex = 24;
            this.btnSetSound.Text = "设置音量";
            this.btnSetSound.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSetSound.Click += new System.EventHandler(this.btnSetSound_Click);
            // 
            // txtResult
            // 
            this.txtResult.Location = new System.Drawing.Point(12, 220);
            this.txtResult.Multiline = true;
            this.txtResult.Name = "txtResult";
            this.txtResult.ReadOnly = true;
            this.txtResult.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtResult.Size = new System.Drawing.Size(478, 200);
            this.txtResult.TabIndex = 25;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(502, 432);
            this.Controls.Add(this.txtResult);
            this.Controls.Add(this.btnSetSound);
            this.Controls.Add(this.txtSound);
            this.Controls.Add(this.lblSound);
            this.Controls.Add(this.btnSetRate);
            this.Controls.Add(this.txtRate);
            this.Controls.Add(this.lblRate);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.btnQuery);
            this.Controls.Add(this.btnSoundNor);
            this.Controls.Add(this.btnSoundMin);
            this.Controls.Add(this.btnSoundDown);
            this.Controls.Add(this.btnSoundUp);
            this.Controls.Add(this.btnMicroDown);
            this.Controls.Add(this.btnMicroUp);
            this.Controls.Add(this.btnNormalDown);
            this.Controls.Add(this.btnNormalUp);
            this.Controls.Add(this.rdoChannel4);
            this.Controls.Add(this.rdoChannel3);
            this.Controls.Add(this.rdoChannel2);
            this.Controls.Add(this.rdoChannel1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.cmbPort);
            this.Controls.Add(this.lblPort);
            this.Controls.Add(this.picLogo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "四路电台控制";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.ComboBox cmbPort;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.RadioButton rdoChannel1;
        private System.Windows.Forms.RadioButton rdoChannel2;
        private System.Windows.Forms.RadioButton rdoChannel3;
        private System.Windows.Forms.RadioButton rdoChannel4;
        private System.Windows.Forms.Button btnNormalUp;
        private System.Windows.Forms.Button btnNormalDown;
        private System.Windows.Forms.Button btnMicroUp;
        private System.Windows.Forms.Button btnMicroDown;
        private System.Windows.Forms.Button btnSoundUp;
        private System.Windows.Forms.Button btnSoundDown;
        private System.Windows.Forms.Button btnSoundMin;
        private System.Windows.Forms.Button btnSoundNor;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label lblRate;
        private System.Windows.Forms.TextBox txtRate;
        private System.Windows.Forms.Button btnSetRate;
        private System.Windows.Forms.Label lblSound;
        private System.Windows.Forms.TextBox txtSound;
        private System.Windows.Forms.Button btnSetSound;
        private System.Windows.Forms.TextBox txtResult;
    }
}
