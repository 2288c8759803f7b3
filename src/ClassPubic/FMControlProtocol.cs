/*
 * Sends short byte commands to a device on a serial port and records all traffic to a daily log
 * file. Init builds the port at 9600-8-N-1, hooks the receive handler and starts a separate
 * log-writer thread; the port itself is opened by the first command. Each command method builds a
 * frame that starts with 0x55 and ends with a sum byte, and passes it to baseControl; searchRate
 * sends its own frame the same way. Both hold a monitor on the port object, clear the shared reply
 * text, write, then sleep while the receive handler fills DataReceived. Sent and received bytes
 * are queued as timestamped lines that the writer thread flushes to disk, and UnInit closes the
 * port and aborts the writer.
 */
using System;

using System.Collections.Generic;

using System.Text;



using System.IO;

using System.IO.Ports;

using System.Collections;

using System.Threading;

using System.Windows.Forms;



namespace SLASAR20004FM.ClassPubic
{
    /// <summary>
    /// One instance owns one port and one log thread; Init must succeed before any command, and
    /// UnInit ends both.
    /// </summary>
    public class FMControlProtocol
    {
        /// <summary>
        /// Created in Init but opened only when the first command runs; it also serves as the
        /// monitor object that makes baseControl and searchRate calls take turns.
        /// </summary>
        private SerialPort m_serialPort;
        /// <summary>
        /// Reply accumulator: each received byte is appended as two uppercase hex digits plus '*',
        /// so bytes E0 01 give "E0*01*". It is emptied before every send, so it holds only bytes
        /// that arrived after the latest command.
        /// </summary>
        private string m_DataReceived = string.Empty;
        /// <summary>
        /// Guards m_DataReceived between the port's event thread, which appends, and the send
        /// methods, which clear it.
        /// </summary>
        private object m_DataReceivedLock = new object();
        /// <summary>
        /// Becomes true once Init has constructed the SerialPort; baseControl and searchRate refuse
        /// to send while false, and UnInit resets it.
        /// </summary>
        private bool m_bInited;
        /// <summary>
        /// Set on each failure path and never cleared on success, so it is meaningful only right
        /// after a call returned false.
        /// </summary>
        private string m_errMsg;
        /// <summary>
        /// Lines waiting for the writer thread, already timestamped; the synchronized wrapper lets
        /// callers, the receive event and the writer thread share it.
        /// </summary>
        private Queue MessageInfo = Queue.Synchronized(new Queue());
        /// <summary>
        /// Started by Init; its loop never exits on its own, so UnInit's Abort is what ends it.
        /// </summary>
        private Thread thread_WriteLogInFile;
        //不同厂家的一些控制定义：
        private bool is_SYRERIA;//是否为特定厂家

        /// <summary>
        /// Read after a command returns; it holds whatever the receive handler appended during that
        /// command's wait, in the "XX*" form.
        /// </summary>
        public string DataReceived
        {
            get { return m_DataReceived; }
        }

        public string ErrorMessage
        {
            get { return m_errMsg; }
        }

        #region 操作日志记录
        /// <summary>
        /// 定时将日志信息写入文件
        /// </summary>
        private void writeLogInFile()
        {
            // Polls every 5 ms while the queue is empty; otherwise it drains the whole queue in
            // one open, write and close of the log file.
            while (true)
            {
                if (MessageInfo.Count <= 0)//当显示信息为0时，则线程睡眠5ms
                {
                    Thread.Sleep(5);
                }
                else
                {
                    // Log files go to a LogInfo folder beside the executable, created the first
                    // time there is something to write.
                    string fileDir = Application.StartupPath;//exe运行根目录

                    if (!fileDir.EndsWith("\\")) fileDir += "\\";

                    fileDir += "LogInfo";

                    if (!Directory.Exists(fileDir))
                    {
                        Directory.CreateDirectory(fileDir);
                    }
                    // The name comes from the clock at flush time, as yyyyMMdd.log, so a line
                    // queued just before midnight and flushed after it lands in the next day's
                    // file.
                    string fileName = DateTime.Now.ToString("yyyyMMdd") + ".log";
                    FileStream fileStream;
                    // Append keeps earlier batches from the same day; Create starts the file on
                    // the first batch of a day.
                    if (File.Exists(fileDir + "\\" + fileName))
                    {
                        fileStream = new FileStream(fileDir + "\\" + fileName, FileMode.Append, FileAccess.Write);
                    }
                    else
                    {
                        fileStream = new FileStream(fileDir + "\\" + fileName, FileMode.Create, FileAccess.Write);
                    }

                    StreamWriter streamWriter = new StreamWriter(fileStream);

                    string strInfo;
                    // Keeps dequeuing until the queue is empty, including lines added while this
                    // batch is being written, before the file is closed.
                    while (MessageInfo.Count > 0)
                    {
                        strInfo = MessageInfo.Dequeue().ToString();//将队列元素出列
                        streamWriter.WriteLine(strInfo);
                    }

                    // Closing the writer flushes its buffer; the file is reopened for every batch,
                    // so no handle is held between flushes.
                    streamWriter.Close();

                    fileStream.Close();
                }
            }
        }
        /// <summary>
        /// 将日志信息写入到队列中
        /// </summary>
        /// <param name="funMessage"></param>
        public void writeLog(string funMessage)
        {
            // Only enqueues, so callers never wait on disk I/O. The stamp has ten-thousandths of a
            // second after a colon, then four spaces before the text.
            MessageInfo.Enqueue(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:ffff") + "    " + funMessage);//将操作信息添加到履历队列中
        }
        #endregion

        /// <summary>
        /// Leaves the object uninitialized; every command returns false with the not-initialized
        /// message until Init succeeds.
        /// </summary>
        public FMControlProtocol()
        {
            m_serialPort = null;
            m_bInited = false;
            m_errMsg = string.Empty;
        }

        /// <summary>
        /// 模块初始化.
        /// 串口默认配置:9600-8-N-1
        /// <param name="funSerialPortName">串口名称,例:COM1</param>
        /// </summary>
        /// <returns></returns>
        public bool Init(string funSerialPortName)
        {
            // Only construction of the SerialPort object is guarded here; errors from actually
            // opening the port show up later, when the first command opens it.
            try
            {
                m_serialPort = new SerialPort(funSerialPortName);
            }
            catch (Exception e)
            {
                m_bInited = false;
                m_errMsg = "初始化端口失败," + e.Message;
                return false;
            }
            // Set before the settings and event hookup below, which sit outside the try.
            m_bInited = true;

            m_serialPort.ReadTimeout = 20000;
            m_serialPort.BaudRate = 9600;
            m_serialPort.Parity = System.IO.Ports.Parity.None;
            m_serialPort.DataBits = 8;
            m_serialPort.StopBits = System.IO.Ports.StopBits.One;

            // The handler runs on the port's own event thread and fills m_DataReceived for
            // whichever command is currently waiting.
            m_serialPort.DataReceived += new SerialDataReceivedEventHandler(m_serialPort_DataReceived);

            #region 履历功能
            //启动消息履历记录线程
            thread_WriteLogInFile = new Thread(new ThreadStart(this.writeLogInFile));
            // The thread is created with default settings, so it is a foreground thread and keeps
            // running until UnInit aborts it.
            thread_WriteLogInFile.Start();
            #endregion

            return m_bInited;
        }

        /// <summary>
        /// Reads exactly the bytes buffered when the event fires; a reply that arrives in several
        /// chunks raises several events, each appending its part.
        /// </summary>
        private void m_serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            SerialPort funCOMPort = (SerialPort)sender;
            // Sized from BytesToRead; if it is zero the array is empty, nothing is appended, and
            // an empty log entry is still queued.
            Byte[] funReceivedData = new byte[funCOMPort.BytesToRead];

            funCOMPort.Read(funReceivedData, 0, funReceivedData.Length);

            string tempstr = string.Empty;
            lock (m_DataReceivedLock)
            {
                // Builds two forms at once: '*'-separated for DataReceived and space-separated for
                // the log, so 0x0A, 0xFF give "0A*FF*" and "0A FF ".
                foreach (byte funData in funReceivedData)
                {
                    m_DataReceived += funData.ToString("X2") + "*";
                    tempstr += funData.ToString("X2") + " ";
                }
            }

            #region 履历记录
            // Logged after the lock is released, so queueing never holds up a sender that is
            // waiting to clear the reply text.
            writeLog("接收事件[" + tempstr + "]");
            #endregion
        }

        /// <summary>
        /// 释放端口
        /// </summary>
        public void UnInit()
        {
            // The null check lets UnInit run even when Init failed or was never called.
            if (m_serialPort != null)
            {
                m_serialPort.Close();
            }
            #region 履历释放
            if (thread_WriteLogInFile != null)
            {
                // Stops the writer loop, which has no other exit.
                thread_WriteLogInFile.Abort();
            }
            #endregion
            // Later commands return false until Init is called again, which builds a new
            // SerialPort and a new writer thread.
            m_bInited = false;
        }

        /// <summary>
        /// 基础操作
        /// </summary>
        /// <param name="funReturnData">返回数据</param>
        /// <returns>true:成功</returns>
        public bool baseControl(Byte[] funCmd, out int[] funReturnData)
        {
            // funReturnData is left null on every path; callers get the reply from the
            // DataReceived property instead.
            funReturnData = null;

            if (!m_bInited)
            {
                m_errMsg = "端口未能初始化.";
                return false;
            }

            try
            {
                // Opened on first use and left open between commands; a failure to open returns
                // false with the exception text in ErrorMessage.
                if (!m_serialPort.IsOpen)
                    m_serialPort.Open();
            }
            catch (System.Exception e)
            {
                m_errMsg = e.Message;
                return false;
            }
            try
            {
                // Holding the port object's monitor makes concurrent baseControl and searchRate
                // calls run one after another; the finally block releases it on every exit,
                // including a failed write.
                Monitor.Enter(m_serialPort);   //锁住串口操作
                // Cleared just before writing, so DataReceived collects everything received from
                // this point until the caller reads it.
                lock (m_DataReceivedLock) m_DataReceived = string.Empty;
                m_serialPort.Write(funCmd, 0, funCmd.Length);

                #region 履历记录
                string tempStr = string.Empty;
                foreach (byte oCmd in funCmd)
                {
                    tempStr += oCmd.ToString("X2") + " ";
                }
                writeLog("发送数据[" + tempStr + "]");
                #endregion

                // Fixed 500 ms wait while the event handler collects the reply, with the monitor
                // held throughout, so every command takes at least this long. A true result means
                // the bytes were written, not that a reply arrived.
                Thread.Sleep(500);  
                // 250,500,机器不同,可能有不一样的时间,Continue开发参数时,接收会处理不全  ========
            }
            catch (Exception Ex)
            {
                m_errMsg = Ex.Message;
                return false;
            }
            finally
            {
                Monitor.Exit(m_serialPort);
            }

            return true;
        }


        /// <summary>
        /// 查询当前状态.
        /// </summary>
        /// <param name="funReturnData">返回状态有误:
        /// 返回数据的第一个与第二个字节:0xE0:模块初始化完成 0xE1:模块初始化未完成
        /// 第三个与第四个字节  :加密机与模块通讯诊断 0x00回答第一/二个字节时转换数据盒的工作状态；0xFF回答第一/二个字节时加密机工作状态；
        /// 第五个字节:车用加密机温度
        /// 第六个:模块接口开关  0x01开启 0x00关闭
        /// 第七个:数据传送失败计数(0~255)
        /// 第八个:最后1次无线通讯信号的信号强弱程度,信号分为0~4档,2以下不能稳定接收
        /// </param>
        /// <returns>true:成功</returns>
        public bool queryState(out int[] funReturnData)
        {
            funReturnData = null;
            // Frame 55 FE 54 follows the same sum rule as setRate: 0x55 + 0xFE = 0x153 (339),
            // minus 255 gives 84 = 0x54.
            Byte[] funCmd = new Byte[3];
            funCmd[0] = 0x55;
            funCmd[1] = 0xFE;
            funCmd[2] = 0x54;
            return baseControl(funCmd, out funReturnData);
        }

        /// <summary>
        /// 开启1-4路通道上行频率
        /// </summary>
        /// <param name="funChannelID">通道标识 1-4路</param>
        /// <param name="funReturnData">true:成功
        /// 电台通道初始化时默认为关闭状态(上下行频率处于正常模式);
        /// 电台通道初始化成功后发送00 09 00 55 01 56指令开启 1 号电台通道上行频率;
        /// 发送00 09 00 55 02 57指令关闭该通道的上行频率;
        /// 发送00 09 00 55 03 58指令开启 2 号电台通道上行频率;
        /// 发送00 09 00 55 04 59指令关闭该通道的上行频率;
        /// 发送00 09 00 55 05 5A指令开启 3 号电台通道上行频率;
        /// 发送00 09 00 55 06 5B指令关闭该通道的上行频率;
        /// 发送00 09 00 55 07 5C指令开启 4 号电台通道上行频率;
        /// 发送00 09 00 55 08 5D指令关闭该通道的上行频率;
        /// 此为初始化默认时(上下行频率处于正常模式)要求路公司的语音交换机 必须要有开启关闭的指令，语音因	由公司电话想办法实现。若实现不了，路公司请进行设备升级改造，没有特殊情况具体执行通知见通知文号:高速公路通函[2011]987 号;
        /// 我司目前电台是开启关闭 v00 11 00 55 01 56/ 00 11 00 55 02 57操作；
        /// </param>
        /// <returns>true:成功</returns>
        public bool rateNormalUp(int funChannelID, out int[] funReturnData)
        {
            funReturnData = null;
            // Out-of-range channels return before a frame is built, so the switch below always
            // matches one of its cases.
            if (funChannelID < 1 || funChannelID > 4)
            {
                m_errMsg = "通道号错误.";
                return false;
            }

            Byte[] funCmd = new Byte[3];
            funCmd[0] = 0x55;

            // The second byte is 2 × channel − 1 (01, 03, 05, 07) and the third is 0x55 plus it;
            // channel 3 gives 55 05 5A. rateNormalDown uses the next even value.
            switch (funChannelID)
            {
                case 1:
                    funCmd[1] = 0x01;
                    funCmd[2] = 0x56;
                    break;
                case 2:
                    funCmd[1] = 0x03;
                    funCmd[2] = 0x58;
                    break;
                case 3:
                    funCmd[1] = 0x05;
                    funCmd[2] = 0x5A;
                    break;
                case 4:
                    funCmd[1] = 0x07;
                    funCmd[2] = 0x5C;
                    break;
            }
            return baseControl(funCmd, out funReturnData);
        }

        /// <summary>
        /// 关闭1-4路通道上行频率
        /// </summary>
        /// <param name="funChannelID">通道标识1-4路</param>
        /// <param name="funReturnData">true:成功</param>
        /// <returns>true:成功</returns>
        public bool rateNormalDown(int funChannelID, out int[] funReturnData)
        {
            funReturnData = null;
            if (funChannelID < 1 || funChannelID > 4)
            {
                m_errMsg = "通道号错误.";
                return false;
            }

            Byte[] funCmd = new Byte[3];
            funCmd[0] = 0x55;

            // The second byte is 2 × channel (02, 04, 06, 08) and the third is 0x55 plus it;
            // channel 1 gives 55 02 57.
            switch (funChannelID)
            {
                case 1:
                    funCmd[1] = 0x02;
                    funCmd[2] = 0x57;
                    break;
                case 2:
                    funCmd[1] = 0x04;
                    funCmd[2] = 0x59;
                    break;
                case 3:
                    funCmd[1] = 0x06;
                    funCmd[2] = 0x5B;
                    break;
                case 4:
                    funCmd[1] = 0x08;
                    funCmd[2] = 0x5D;
                    break;
            }
            return baseControl(funCmd, out funReturnData);
        }

        //++++++++++++极小频率控制
        /// <summary>
        /// 开启1-4路通道上行极小频率
        /// </summary>
        /// <param name="funChannelID">通道标识 1-4路</param>
        /// <param name="funReturnData">true:成功
        /// 本产品无上不行 极小频率控制
        /// 此为初始化默认时(上下行频率处于极小频率模式)要求路
        /// 公司的语音交换机必须要有开启关闭的指令，语音因	由公司
        /// 电话想办法实现。若实现不了，路公司请进行设备升级改
        /// 造，没有特殊情况具体执行通知见通知文号:
        /// 高速公路通函[2011]987 号;
        /// </param>
        /// <returns>true:成功</returns>
        public bool rateMicroUp(int funChannelID, out int[] funReturnData)
        {
            funReturnData = null;
            if (funChannelID < 1 || funChannelID > 4)
            {
                m_errMsg = "通道号错误.";
                return false;
            }

            Byte[] funCmd = new Byte[3];
            funCmd[0] = 0x55;

            // Same odd-code scheme as rateNormalUp, shifted by 0x10; channel 2 gives 55 13 68, and
            // 0x55 + 0x13 = 0x68.
            switch (funChannelID)
            {
                case 1:
                    funCmd[1] = 0x11;
                    funCmd[2] = 0x66;
                    break;
                case 2:
                    funCmd[1] = 0x13;
                    funCmd[2] = 0x68;
                    break;
                case 3:
                    funCmd[1] = 0x15;
                    funCmd[2] = 0x6A;
                    break;
                case 4:
                    funCmd[1] = 0x17;
                    funCmd[2] = 0x6C;
                    break;
            }
            return baseControl(funCmd, out funReturnData);
        }

        /// <summary>
        /// 关闭1-4路通道上行极小频率
        /// </summary>
        /// <param name="funChannelID">通道标识1-4路</param>
        /// <param name="funReturnData">true:成功</param>
        /// <returns>true:成功</returns>
        public bool rateMicroDown(int funChannelID, out int[] funReturnData)
        {
            funReturnData = null;
            if (funChannelID < 1 || funChannelID > 4)
            {
                m_errMsg = "通道号错误.";
                return false;
            }

            Byte[] funCmd = new Byte[3];
            funCmd[0] = 0x55;

            // Even codes 0x12 to 0x18 pair with rateMicroUp; channel 4 gives 55 18 6D.
            switch (funChannelID)
            {
                case 1:
                    funCmd[1] = 0x12;
                    funCmd[2] = 0x67;
                    break;
                case 2:
                    funCmd[1] = 0x14;
                    funCmd[2] = 0x69;
                    break;
                case 3:
                    funCmd[1] = 0x16;
                    funCmd[2] = 0x6B;
                    break;
                case 4:
                    funCmd[1] = 0x18;
                    funCmd[2] = 0x6D;
                    break;
            }
            return baseControl(funCmd, out funReturnData);
        }




        //++++++++++++声音字段控制
        /// <summary>
        /// 开启1-4路通道声音上行关闭
        /// </summary>
        /// <param name="funChannelID">通道标识 1-4路</param>
        /// <param name="funReturnData">true:成功
        /// 本产品无上不行 极小频率控制
        /// </param>
        /// <returns>true:成功</returns>
        public bool rateSoundUp(int funChannelID, out int[] funReturnData)
        {
            funReturnData = null;
            if (funChannelID < 1 || funChannelID > 4)
            {
                m_errMsg = "通道号错误.";
                return false;
            }

            Byte[] funCmd = new Byte[3];
            funCmd[0] = 0x55;

            // Odd codes shifted by 0x20 from rateNormalUp; channel 1 gives 55 21 76.
            switch (funChannelID)
            {
                case 1:
                    funCmd[1] = 0x21;
                    funCmd[2] = 0x76;
                    break;
                case 2:
                    funCmd[1] = 0x23;
                    funCmd[2] = 0x78;
                    break;
                case 3:
                    funCmd[1] = 0x25;
                    funCmd[2] = 0x7A;
                    break;
                case 4:
                    funCmd[1] = 0x27;
                    funCmd[2] = 0x7C;
                    break;
            }
            return baseControl(funCmd, out funReturnData);
        }

        /// <summary>
        /// 关闭1-4路通道声音上行关闭
        /// </summary>
        /// <param name="funChannelID">通道标识1-4路</param>
        /// <param name="funReturnData">true:成功</param>
        /// <returns>true:成功</returns>
        public bool rateSoundDown(int funChannelID, out int[] funReturnData)
        {
            funReturnData = null;
            if (funChannelID < 1 || funChannelID > 4)
            {
                m_errMsg = "通道号错误.";
                return false;
            }

            Byte[] funCmd = new Byte[3];
            funCmd[0] = 0x55;

            // Even codes 0x22 to 0x28; channel 3 gives 55 26 7B.
            switch (funChannelID)
            {
                case 1:
                    funCmd[1] = 0x22;
                    funCmd[2] = 0x77;
                    break;
                case 2:
                    funCmd[1] = 0x24;
                    funCmd[2] = 0x79;
                    break;
                case 3:
                    funCmd[1] = 0x26;
                    funCmd[2] = 0x7B;
                    break;
                case 4:
                    funCmd[1] = 0x28;
                    funCmd[2] = 0x7D;
                    break;
            }
            return baseControl(funCmd, out funReturnData);
        }

        //++++++++++++声音最大与最小控制

        /// <summary>
        /// 开启1-4路通道声音最小
        /// </summary>
        /// <param name="funChannelID">通道标识 1-4路</param>
        /// <param name="funReturnData">true:成功
        /// 本产品无上不行 极小频率控制
        /// </param>
        /// <returns>true:成功</returns>
        public bool rateSoundMin(int funChannelID, out int[] funReturnData)
        {
            funReturnData = null;
            if (funChannelID < 1 || funChannelID > 4)
            {
                m_errMsg = "通道号错误.";
                return false;
            }

            Byte[] funCmd = new Byte[3];
            funCmd[0] = 0x55;

            // Odd codes shifted by 0x30; channel 4 gives 55 37 8C.
            switch (funChannelID)
            {
                case 1:
                    funCmd[1] = 0x31;
                    funCmd[2] = 0x86;
                    break;
                case 2:
                    funCmd[1] = 0x33;
                    funCmd[2] = 0x88;
                    break;
                case 3:
                    funCmd[1] = 0x35;
                    funCmd[2] = 0x8A;
                    break;
                case 4:
                    funCmd[1] = 0x37;
                    funCmd[2] = 0x8C;
                    break;
            }
            return baseControl(funCmd, out funReturnData);
        }

        /// <summary>
        /// 开启1-4路通道声音最大
        /// </summary>
        /// <param name="funChannelID">通道标识1-4路</param>
        /// <param name="funReturnData">true:成功</param>
        /// <returns>true:成功</returns>
        public bool rateSoundNor(int funChannelID, out int[] funReturnData)
        {
            funReturnData = null;
            if (funChannelID < 1 || funChannelID > 4)
            {
                m_errMsg = "通道号错误.";
                return false;
            }

            Byte[] funCmd = new Byte[3];
            funCmd[0] = 0x55;

            // Even codes 0x32 to 0x38 pair with rateSoundMin; channel 2 gives 55 34 89.
            switch (funChannelID)
            {
                case 1:
                    funCmd[1] = 0x32;
                    funCmd[2] = 0x87;
                    break;
                case 2:
                    funCmd[1] = 0x34;
                    funCmd[2] = 0x89;
                    break;
                case 3:
                    funCmd[1] = 0x36;
                    funCmd[2] = 0x8B;
                    break;
                case 4:
                    funCmd[1] = 0x38;
                    funCmd[2] = 0x8D;
                    break;
            }
            return baseControl(funCmd, out funReturnData);
        }


        /// <summary>
        /// 设置1-4路通道上行频率
        /// </summary>
        /// <param name="funChannelID">通道标识 1-4路</param>
        /// <param name="funRate">频率
        /// 设置范围:131.8~174.7(单位0.1Hz)
        /// 如设置某通道频率为131.8,则输入1318.注:电台出厂仅设置9个频点.
        /// </param>
        /// <param name="funReturnData">true:成功</param>
        /// <returns>true:成功</returns>
        public bool setRate(int funChannelID, int funRate, out int[] funReturnData)
        {
            funReturnData = null;
            if (funChannelID < 1 || funChannelID > 4)
            {
                m_errMsg = "通道号错误.";
                return false;
            }

            // The five-byte frame is 55, a channel code from 0x41 to 0x44, the rate's high byte,
            // its low byte, then the sum byte.
            Byte[] funCmd = new Byte[5];
            funCmd[0] = 0x55;

            switch (funChannelID)
            {
                case 1:
                    funCmd[1] = 0x41;
                    break;
                case 2:
                    funCmd[1] = 0x42;
                    break;
                case 3:
                    funCmd[1] = 0x43;
                    break;
                case 4:
                    funCmd[1] = 0x44;
                    break;
            }

            // BitConverter returns bytes in host order; on a little-endian host index 1 is the
            // high byte and index 0 the low byte of the lower 16 bits. For example 1318 = 0x0526
            // gives 26 05 00 00 and is sent as 05 26; bits above 0xFFFF are not sent.
            Byte[] funCmdData = BitConverter.GetBytes(funRate);
            if (funCmdData == null)
            {
                m_errMsg = "频率输入有误.";
                return false;
            }
            if (funCmdData.Length != 4)
            {
                m_errMsg = "频率输入有误.";
                return false;
            }
            funCmd[2] = funCmdData[1];
            funCmd[3] = funCmdData[0];

            // Sum of the four bytes.
            int funBCC = funCmd[0] + funCmd[1] + funCmd[2] + funCmd[3];
            // Wrap by subtracting 255 once. Channel 1 at 1318: 0x55 + 0x41 + 0x05 + 0x26 = 193 =
            // 0xC1, no wrap. Channel 4 at 1715 (0x06B3): 85 + 68 + 6 + 179 = 338, minus 255 gives
            // 83 = 0x53.
            if (funBCC > 255)
            {
                funBCC = funBCC - 255;
            }
            // Index 0 takes the low byte of the sum; if the sum is still above 255 after one
            // subtraction, the part above 256 is dropped, so 663 becomes 408 and then 152.
            funCmd[4] = BitConverter.GetBytes(funBCC)[0];
            return baseControl(funCmd, out funReturnData);
        }

        /// <summary>
        /// 设置1-4路通道声音
        /// </summary>
        /// <param name="funChannelID">通道标识 1-4路</param>
        /// <param name="funSoundVol">声音
        /// 设置范围:00~3F
        /// </param>
        /// <param name="funReturnData">true:成功</param>
        /// <returns>true:成功</returns>
        public bool rateSoundSet(int funChannelID, int funSoundVol, out int[] funReturnData)
        {
            funReturnData = null;
            if (funChannelID < 1 || funChannelID > 4)
            {
                m_errMsg = "通道号错误.";
                return false;
            }

            // The volume is checked to 0..0x3F first, so its low byte carries the whole value.
            if (funSoundVol < 0 || funSoundVol > 0X3F)
            {
                m_errMsg = "声音值错误.";
                return false;
            }

            Byte[] funCmd = new Byte[4];
            funCmd[0] = 0x55;

            switch (funChannelID)
            {
                case 1:
                    funCmd[1] = 0x45;
                    break;
                case 2:
                    funCmd[1] = 0x46;
                    break;
                case 3:
                    funCmd[1] = 0x47;
                    break;
                case 4:
                    funCmd[1] = 0x48;
                    break;
            }

            Byte[] funCmdData = BitConverter.GetBytes(funSoundVol);
            if (funCmdData == null)
            {
                m_errMsg = "声音值输入有误.";
                return false;
            }
            if (funCmdData.Length <= 0)
            {
                m_errMsg = "声音值输入有误.";
                return false;
            }
            funCmd[2] = funCmdData[0];

            // The largest possible sum is 0x55 + 0x48 + 0x3F = 220, so validated input never
            // reaches the wrap branch; channel 1 at volume 0x20 gives 55 45 20 BA.
            int funBCC = funCmd[0] + funCmd[1] + funCmd[2];
            if (funBCC > 255)
            {
                funBCC = funBCC - 255;
            }
            funCmd[3] = BitConverter.GetBytes(funBCC)[0];
            return baseControl(funCmd, out funReturnData);
        }

        /// <summary>
        /// 查询电台频率
        /// 15秒左右查询不到会自动返回,一般状态下都是二十秒左右
        /// 有自己的电台读取设置频率方式
        /// </summary>
        public bool searchRate()
        {
            is_SYRERIA = true;

            // Frame 55 40 95 follows the same sum rule, 0x55 + 0x40 = 0x95. Unlike the other
            // commands, it is sent here instead of through baseControl, so it can use a longer
            // wait.
            Byte[] funCmd = new Byte[3];
            funCmd[0] = 0x55;
            funCmd[1] = 0x40;
            funCmd[2] = 0x95;
            if (!m_bInited)
            {
                m_errMsg = "端口未能初始化.";
                return false;
            }

            try
            {
                if (!m_serialPort.IsOpen)
                    m_serialPort.Open();
            }
            catch (System.Exception e)
            {
                m_errMsg = e.Message;
                return false;
            }
            try
            {

                Monitor.Enter(m_serialPort);   //锁住串口操作
                lock (m_DataReceivedLock) m_DataReceived = string.Empty;
                m_serialPort.Write(funCmd, 0, funCmd.Length);

                #region 履历记录
                string tempStr = string.Empty;
                foreach (byte oCmd in funCmd)
                {
                    tempStr += oCmd.ToString("X2") + " ";
                }
                writeLog("发送数据[" + tempStr + "]");
                #endregion     
    
                // Waits 20 s, matching the ReadTimeout set in Init, while holding the port
                // monitor, so any other command on another thread blocks until this wait ends; the
                // reply is then in DataReceived.
                Thread.Sleep(20000);  

                // 250,500,机器不同,可能有不一样的时间,Continue开发参数时,接收会处理不全  ========
            }
            catch (Exception Ex)
            {
                m_errMsg = Ex.Message;
                return false;
            }
            finally
            {
                Monitor.Exit(m_serialPort);
            }
            return true;
        }
    }
}
