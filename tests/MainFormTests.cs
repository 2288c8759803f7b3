/*
 * Drives MainForm as a user would. Each test shows a new form, sets controls it finds by name,
 * clicks with PerformClick, and reads the result box or the Radio log of sent frames. Dispose
 * closes the form unless the test already did, and closing runs UnInit through FormClosed.
 */
using System;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

using Xunit;

namespace SLASAR20004FM.Tests
{
    /// <summary>
    /// Each job through the window, as a user clicks it, against the radio module's stand-in.
    /// </summary>
    public class MainFormTests : IDisposable
    {
        private readonly MainForm m_Form = new MainForm();

        public MainFormTests()
        {
            // PerformClick does nothing on a button that cannot be selected, and a hidden form's
            // buttons cannot be.
            m_Form.Show();
        }

        public void Dispose()
        {
            if (!m_Form.IsDisposed)
                m_Form.Close();
        }

        private T Find<T>(string name) where T : Control
        {
            // Searches all nested controls. Indexing [0] throws if no control has that name.
            return (T)m_Form.Controls.Find(name, true)[0];
        }

        private void Click(string name)
        {
            Find<Button>(name).PerformClick();
        }

        private void Connect(string port)
        {
            Find<ComboBox>("cmbPort").Text = port;
            Click("btnOpen");
        }

        [Fact]
        public void OpensWithItsControlsAndImages()
        {
            Assert.NotNull(Find<PictureBox>("picLogo").Image);
            Assert.NotNull(Find<RadioButton>("rdoChannel4").Image);
            Assert.True(Find<RadioButton>("rdoChannel1").Checked);
        }

        [Fact]
        public void EmptyPortShowsThePortsError()
        {
            // An empty port name passes Init, and the error shows only at the query.
            Connect("");
            Click("btnQuery");
            Assert.Contains("查询状态: No such file or directory", Find<TextBox>("txtResult").Text);
        }

        [Theory]
        [InlineData("btnQuery", 1, null, null, "55 FE 54")]
        [InlineData("btnNormalUp", 2, null, null, "55 03 58")]
        [InlineData("btnNormalDown", 2, null, null, "55 04 59")]
        [InlineData("btnMicroUp", 3, null, null, "55 15 6A")]
        [InlineData("btnMicroDown", 3, null, null, "55 16 6B")]
        [InlineData("btnSoundUp", 4, null, null, "55 27 7C")]
        [InlineData("btnSoundDown", 4, null, null, "55 28 7D")]
        [InlineData("btnSoundMin", 1, null, null, "55 31 86")]
        [InlineData("btnSoundNor", 2, null, null, "55 34 89")]
        [InlineData("btnSetRate", 1, "txtRate", "1318", "55 41 05 26 C1")]
        [InlineData("btnSetSound", 1, "txtSound", "20", "55 45 20 BA")]
        [InlineData("btnSearch", 1, null, null, "55 40 95")]
        public void ButtonSendsItsFrame(string button, int channel, string field, string text, string frame)
        {
            Connect(Radio.Port);
            // Checking one radio button unchecks the others.
            Find<RadioButton>("rdoChannel" + channel).Checked = true;
            if (field != null)
                Find<TextBox>(field).Text = text;
            long offset = Radio.LogLength();
            Click(button);
            // The log writes each byte followed by a space, hence the space before ']'.
            Assert.Contains("发送数据[" + frame + " ]", Radio.LogFrom(offset, frame));
            // The last line is the button's caption with nothing after the colon.
            Assert.EndsWith(Find<Button>(button).Text + ": " + Environment.NewLine, Find<TextBox>("txtResult").Text);
        }

        [Fact]
        public void DisconnectAndCloseLetThePortGo()
        {
            Connect(Radio.Port);
            Click("btnQuery");
            Click("btnClose");
            Click("btnQuery");
            // After disconnecting, commands fail until the next connect.
            Assert.EndsWith("查询状态: 端口未能初始化." + Environment.NewLine, Find<TextBox>("txtResult").Text);
            Connect(Radio.Port);
            Click("btnQuery");
            object funFMControl = Radio.Field(m_Form, "m_FMControl");
            var port = (SerialPort)Radio.Field(funFMControl, "m_serialPort");
            Assert.True(port.IsOpen);
            m_Form.Close();
            Assert.False(port.IsOpen);
            // The log thread must end within two seconds of the form closing.
            Assert.True(((Thread)Radio.Field(funFMControl, "thread_WriteLogInFile")).Join(2000));
        }
    }
}
