/*
 * Checks FMControlProtocol's channel and volume checks, its checksum rule, its error for a missing
 * device and how it collects replies. The Radio helper reads the log of sent frames and raises
 * DataReceived on the protocol's private port. Every test gets a fresh protocol object, and
 * Dispose calls UnInit, so no port or log thread outlives a test.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

using SLASAR20004FM.ClassPubic;
using Xunit;

namespace SLASAR20004FM.Tests
{
    /// <summary>
    /// The rules and error paths of FMControlProtocol, against the radio module's stand-in.
    /// </summary>
    public class FMControlProtocolTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so no test starts with another test's
        /// connection.
        /// </summary>
        private readonly FMControlProtocol m_FMControl = new FMControlProtocol();
        /// <summary>
        /// Shared out target, so the lambdas below can pass a field where a local variable is not
        /// allowed.
        /// </summary>
        private int[] m_ReturnData;

        public void Dispose()
        {
            m_FMControl.UnInit();
        }

        [Fact]
        public void CommandsBeforeInitFail()
        {
            // Without Init, every command fails with the port message.
            Assert.False(m_FMControl.queryState(out m_ReturnData));
            Assert.Equal("端口未能初始化.", m_FMControl.ErrorMessage);
            // A second object that was never initialised checks searchRate, which has no out
            // array.
            var funSearch = new FMControlProtocol();
            Assert.False(funSearch.searchRate());
            Assert.Equal("端口未能初始化.", funSearch.ErrorMessage);
        }

        [Fact]
        public void ChannelOutsideOneToFourFails()
        {
            var funCommands = new Func<int, bool>[]
            {
                c => m_FMControl.rateNormalUp(c, out m_ReturnData), c => m_FMControl.rateNormalDown(c, out m_ReturnData),
                c => m_FMControl.rateMicroUp(c, out m_ReturnData), c => m_FMControl.rateMicroDown(c, out m_ReturnData),
                c => m_FMControl.rateSoundUp(c, out m_ReturnData), c => m_FMControl.rateSoundDown(c, out m_ReturnData),
                c => m_FMControl.rateSoundMin(c, out m_ReturnData), c => m_FMControl.rateSoundNor(c, out m_ReturnData),
                c => m_FMControl.setRate(c, 1318, out m_ReturnData), c => m_FMControl.rateSoundSet(c, 0x20, out m_ReturnData),
            };
            foreach (var funCommand in funCommands)
            {
                // 0 and 5 lie just outside 1–4. No Init ran here, so the channel check comes
                // before the port check.
                foreach (int funChannelID in new[] { 0, 5 })
                {
                    Assert.False(funCommand(funChannelID));
                    Assert.Equal("通道号错误.", m_FMControl.ErrorMessage);
                }
            }
        }

        [Fact]
        public void VolumeOutside00To3FFailsAndSendsNothing()
        {
            Assert.True(m_FMControl.Init(Radio.Port));
            // Reading the log from this offset keeps frames sent by earlier tests out of the
            // check.
            long offset = Radio.LogLength();
            foreach (int funSoundVol in new[] { 0x40, -1 })
            {
                Assert.False(m_FMControl.rateSoundSet(1, funSoundVol, out m_ReturnData));
                Assert.Equal("声音值错误.", m_FMControl.ErrorMessage);
            }
            // queryState sends a known frame after the refused volumes.
            Assert.True(m_FMControl.queryState(out m_ReturnData));
            string log = Radio.LogFrom(offset, "55 FE 54");
            Assert.Contains("发送数据[55 FE 54 ]", log);
            // Its frame must be the first 发送数据 entry after the offset, which proves the two
            // refused volumes wrote nothing.
            Assert.Equal(log.IndexOf("发送数据"), log.IndexOf("发送数据[55 FE 54 ]"));
        }

        [Fact]
        public void SumOver255IsLessenedBy255()
        {
            Assert.True(m_FMControl.Init(Radio.Port));
            long offset = Radio.LogLength();
            // 1747 is 0x06D3, and 0x55+0x41+0x06+0xD3 = 367. Subtracting 255 gives 112, which is
            // 0x70, the last byte.
            Assert.True(m_FMControl.setRate(1, 1747, out m_ReturnData));
            Assert.Contains("发送数据[55 41 06 D3 70 ]", Radio.LogFrom(offset, "70 ]"));
        }

        [Fact]
        public void AbsentPortFailsAtTheFirstCommand()
        {
            // Init accepts a path with no device behind it.
            Assert.True(m_FMControl.Init("/tmp/ttyFM-absent"));
            Assert.False(m_FMControl.queryState(out m_ReturnData));
            // The error carries the operating system's own text.
            Assert.Contains("No such file or directory", m_FMControl.ErrorMessage);
        }

        [Fact]
        public void ReplyIsCollectedAsHexAndLogged()
        {
            Assert.True(m_FMControl.Init(Radio.Port));
            Assert.True(m_FMControl.queryState(out m_ReturnData));
            var port = (System.IO.Ports.SerialPort)Radio.Field(m_FMControl, "m_serialPort");
            Radio.RaiseDataReceived(port);  // takes in what earlier tests left unread
            long offset = Radio.LogLength();
            Assert.True(m_FMControl.rateSoundSet(1, 0x20, out m_ReturnData));
            Radio.RaiseDataReceived(port);
            // Each received byte is stored as two hex digits followed by '*'.
            Assert.Equal("55*45*20*BA*", m_FMControl.DataReceived);
            string log = Radio.LogFrom(offset, "接收事件");
            Assert.Contains("发送数据[55 45 20 BA ]", log);
            Assert.Contains("接收事件[55 45 20 BA ]", log);

            // A second command waiting for the port leaves the reply of the first, still waiting, alone.
            var funFirst = Task.Run(() => m_FMControl.rateSoundSet(1, 0x20, out int[] funReturnData));
            // The pauses give the first task time to send and start waiting before the reply event
            // fires.
            Thread.Sleep(150);
            Radio.RaiseDataReceived(port);
            var funSecond = Task.Run(() => m_FMControl.queryState(out int[] funReturnData));
            Thread.Sleep(150);
            Assert.Equal("55*45*20*BA*", m_FMControl.DataReceived);
            Assert.True(funFirst.Result && funSecond.Result);
        }
    }
}
