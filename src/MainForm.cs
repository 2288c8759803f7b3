/*
 * Turns clicks in the window into calls on one FMControlProtocol that lives as long as the form,
 * and reports each outcome as one line in the read-only result box. All per-channel commands go
 * through funRun, which reads the checked radio button and passes the bool outcome to
 * funShowResult. The frequency and volume handlers parse their text box first and call the
 * protocol only when parsing succeeds. Connecting always releases any earlier connection first,
 * and closing the form releases it as well.
 */
using System;
using System.Globalization;
using System.IO.Ports;
using System.Windows.Forms;

using SLASAR20004FM.ClassPubic;

namespace SLASAR20004FM
{
    /// <summary>
    /// 主窗体. Joins each button to one command of FMControlProtocol and writes the command's name
    /// with the reply (DataReceived) or the failure (ErrorMessage) into the result box.
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// funShowResult reads this object's DataReceived or ErrorMessage right after each command
        /// returns, so every handler must use this same instance.
        /// </summary>
        private FMControlProtocol m_FMControl = new FMControlProtocol();

        /// <summary>
        /// 按通道操作的命令, 如 rateNormalUp
        /// </summary>
        private delegate bool funChannelCommand(int funChannelID, out int[] funReturnData);

        public MainForm()
        {
            InitializeComponent();
            // The list is filled only once, at construction. The combo box keeps its default
            // editable style, so typed text, even an empty one, goes to Init unchanged.
            cmbPort.Items.AddRange(SerialPort.GetPortNames());
        }

        /// <summary>
        /// 当前选择的通道 1-4路
        /// </summary>
        private int funChannelID()
        {
            // The checks start at channel 2 and fall back to 1, so channel 1 is also used when no
            // button is checked.
            if (rdoChannel2.Checked) return 2;
            if (rdoChannel3.Checked) return 3;
            if (rdoChannel4.Checked) return 4;
            return 1;
        }

        private void funWriteResult(string funName, string funText)
        {
            txtResult.AppendText(funName + ": " + funText + Environment.NewLine);
        }

        /// <summary>
        /// 成功时显示接收数据, 失败时显示错误信息
        /// </summary>
        private void funShowResult(string funName, bool funResult)
        {
            // The bool only chooses which text is shown. For example, a successful queryState
            // writes "查询状态: " followed by DataReceived.
            funWriteResult(funName, funResult ? m_FMControl.DataReceived : m_FMControl.ErrorMessage);
        }

        private void funRun(object sender, funChannelCommand funCommand)
        {
            int[] funReturnData;
            // The button's caption labels the line, and sender must be a Button or the cast
            // throws. The returned data array is discarded.
            funShowResult(((Button)sender).Text, funCommand(funChannelID(), out funReturnData));
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            m_FMControl.UnInit();  //先释放, 再次连接时不会启动第二个履历线程
            bool funResult = m_FMControl.Init(cmbPort.Text);
            // Init can return true for a port that does not exist; the error then appears at the
            // first command.
            funWriteResult(btnOpen.Text, funResult ? cmbPort.Text : m_FMControl.ErrorMessage);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            m_FMControl.UnInit();
            // The port name is written whether or not a port was open.
            funWriteResult(btnClose.Text, cmbPort.Text);
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_FMControl.UnInit();  //结束履历线程, 程序才能退出
        }

        /// <summary>
        /// Each method group must match funChannelCommand's (int, out int[]) signature; funRun
        /// supplies the channel.
        /// </summary>
        private void btnNormalUp_Click(object sender, EventArgs e) { funRun(sender, m_FMControl.rateNormalUp); }

        private void btnNormalDown_Click(object sender, EventArgs e) { funRun(sender, m_FMControl.rateNormalDown); }

        private void btnMicroUp_Click(object sender, EventArgs e) { funRun(sender, m_FMControl.rateMicroUp); }

        private void btnMicroDown_Click(object sender, EventArgs e) { funRun(sender, m_FMControl.rateMicroDown); }

        private void btnSoundUp_Click(object sender, EventArgs e) { funRun(sender, m_FMControl.rateSoundUp); }

        private void btnSoundDown_Click(object sender, EventArgs e) { funRun(sender, m_FMControl.rateSoundDown); }

        private void btnSoundMin_Click(object sender, EventArgs e) { funRun(sender, m_FMControl.rateSoundMin); }

        private void btnSoundNor_Click(object sender, EventArgs e) { funRun(sender, m_FMControl.rateSoundNor); }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            int[] funReturnData;
            // queryState takes no channel, and its data array goes unused.
            funShowResult(btnQuery.Text, m_FMControl.queryState(out funReturnData));
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            funShowResult(btnSearch.Text, m_FMControl.searchRate());
        }

        /// <summary>
        /// 频率单位0.1, 如131.8输入1318
        /// </summary>
        private void btnSetRate_Click(object sender, EventArgs e)
        {
            int funRate;
            int[] funReturnData;
            // Takes a decimal integer in tenths. Text such as "131.8" or a blank field fails
            // TryParse, and nothing is sent.
            if (!int.TryParse(txtRate.Text, out funRate))
                funWriteResult(btnSetRate.Text, "频率输入有误.");
            else
                funShowResult(btnSetRate.Text, m_FMControl.setRate(funChannelID(), funRate, out funReturnData));
        }

        /// <summary>
        /// 声音为十六进制 00~3F
        /// </summary>
        private void btnSetSound_Click(object sender, EventArgs e)
        {
            int funSoundVol;
            int[] funReturnData;
            // Parses hex without a prefix: "20" gives 32 and "3F" gives 63, while "0x20" fails.
            // Values that parse but fall outside 00–3F are refused by rateSoundSet with 声音值错误.
            if (!int.TryParse(txtSound.Text, NumberStyles.HexNumber, null, out funSoundVol))
                funWriteResult(btnSetSound.Text, "声音值输入有误.");
            else
                funShowResult(btnSetSound.Text, m_FMControl.rateSoundSet(funChannelID(), funSoundVol, out funReturnData));
        }
    }
}
