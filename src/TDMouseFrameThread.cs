/*
 * Runs a background loop that polls a TDMouseDrive for complete response frames, decodes each one
 * by its command byte into a MessageEventArgs and raises MessageSend with it. StartRecvThread
 * starts the loop on a background thread. StartRecv, EndRecv and ContinuousRecv gate the loop
 * through a manual-reset event and a flag, so a pause blocks the loop rather than ending the
 * thread. Index 3 of a frame holds the command, and payload bytes start at index 4. The payload
 * length is the frame length minus six, and multi-byte fields are read low byte first. A frame
 * whose length does not fit its command, or whose command is not recognised, is dropped without an
 * event.
 */
using System;
using System.Threading;
using DeviceManage.model;
using System.Text;
using System.Drawing;

namespace DeviceManage
{
    /// <summary>
    /// Owns one receive thread and the pause state it checks on every pass; decoded replies reach
    /// callers only through the MessageSend event.
    /// </summary>
    class TDMouseFrameThread
    {
        /// <summary>
        /// Starts unsignalled, so the first pass of the loop blocks until StartRecv is called or
        /// ContinuousRecv is set true.
        /// </summary>
        private ManualResetEvent _mre = new ManualResetEvent(false);
        /// <summary>
        /// When true, the loop never waits on _mre. EndRecv clears it so that a pause really
        /// blocks.
        /// </summary>
        private bool _continuousRecv;

        /// <summary>
        /// Written only by the receive thread, from a CMD_GET_SAMPLE_RATE_CHANGE reply: a data byte
        /// of 1 sets it true and any other value sets it false.
        /// </summary>
        private bool _touchStatus;//是否为开始发送实时id数据

        /// <summary>
        /// Set by StartRecvThread and used by EndRecvThread. It stays null until StartRecvThread
        /// has run, so EndRecvThread needs that call first.
        /// </summary>
        public Thread m_thread;

        //通用应答帧
        private const byte GeneralResponseCmd = 128;
        //设置类指令的应答帧，数据为1表示成功
        private static readonly byte[] AckCommands = { 130, 136, 138, 140, 142, 144, 146, 148, 150, 152, 154, 160, 176, 185, 186, 193, 224, 226, 230 };
        //DPI值应答帧
        private static readonly byte[] DpiValueCommands = { 145, 147 };
    
        /// <summary>
        /// Setting this true lets the loop run even after EndRecv reset the event. Setting it false
        /// alone does not pause the loop while the event is still set.
        /// </summary>
        public bool ContinuousRecv
        {
            get { return _continuousRecv; }
            set { _continuousRecv = value; }
        }

        /// <summary>
        /// Read-only from outside; it reflects the last sample-rate-change reply the loop decoded.
        /// </summary>
        public bool TouchStatus
        {
            get { return _touchStatus; }
        }

        public delegate void MessageEventHandler(object sender, MessageEventArgs e);
        /// <summary>
        /// Raised on the receive thread, so handlers run there and not on the thread that created
        /// this object.
        /// </summary>
        public event MessageEventHandler MessageSend;
        /// <summary>
        /// Invokes MessageSend only when at least one handler is attached.
        /// </summary>
        public void OnMessageSend(object sender, MessageEventArgs e)
        {
            if (MessageSend != null)
            {
                MessageSend(sender, e);
            }
        }

        //手动控制只是暂停或发送恢复而已,停止发送并不停止线程
        public void StartRecv()
        {
            // Once signalled, WaitOne returns at once on every pass until EndRecv resets it, so
            // one call resumes continuous polling.
            _mre.Set();
        }

        public void EndRecv()
        {
            // Resetting the event and clearing the flag together makes the next pass block; either
            // one alone leaves the loop running.
            _mre.Reset();
            _continuousRecv = false;
        }

        /// <summary>
        /// Fills in the DPI level and value from a three-byte payload, and returns false for any
        /// other length so the caller drops the frame. Example: bytes 4..6 of 2, 0x20, 0x03 give
        /// DpiLevel 2 and DpiValue 0x0320 = 800.
        /// </summary>
        private static bool ReadDpiValue(UartReceData recvData, int dataLength, byte result, MessageEventArgs messageInfo)
        {
            if (dataLength != 3)
                return false;
            messageInfo.DpiLevel = result;
            int value = recvData.UartFramePool[6];
            value = (value << 8) | recvData.UartFramePool[5];
            messageInfo.DpiValue = value;
            return true;
        }

        /// <summary>
        /// Thread body. It runs until an exception escapes, for example the InvalidCastException
        /// when data is not a TDMouseDrive. The outer catch then ends the method, and with it the
        /// thread.
        /// </summary>
        public void ReceiveFromMouse(object data)
        {
            try
            {
                TDMouseDrive tdMouse = (TDMouseDrive)data;
                // A null argument casts without error, so it is checked here and the thread ends
                // at once.
                if (tdMouse == null)
                    return;

                // Number of consecutive failed reads tolerated before the loop pauses itself.
                const Int16 numOfRetry = 40;
                Int16 _readErrorWithoutData = numOfRetry;

                tdMouse.hidComCtrWork();//_HidCom已经打开，可以操作HID

                while (true)
                {
                    // Blocks only while continuous mode is off and the event is reset; otherwise
                    // WaitOne returns at once.
                    if (_continuousRecv == false)
                    {
                        _mre.WaitOne();
                    }
                    // Paces polling to one attempt per 50 ms plus the time the driver calls take.
                    Thread.Sleep(50);
                    // The driver's receive step runs on every pass, before the open check.
                    tdMouse.uartReceWork();
                    if(!tdMouse.IsDeviceOpened())
                    {
                        // A closed device pauses the loop, which then stays blocked until
                        // StartRecv is called or ContinuousRecv is set true.
                        EndRecv();
                        continue;
                    }
                    else if (tdMouse.mouseReadFrame() == false)
                    {
                        // Trace: the counter drops from 40 to 1 over 39 failures, and the 40th
                        // consecutive failure restores 40 and pauses the loop. That is at least
                        // about two seconds of 50 ms sleeps with no frame. Any successful read
                        // resets the count to 40.
                        if(_readErrorWithoutData>1)
                            _readErrorWithoutData--;
                        else
                        {
                            _readErrorWithoutData = numOfRetry;
                            EndRecv();
                        }
                        continue;   //--接受失败，则返回到循环开始 true 表示读取到完整的帧数据
                    }
                    else
                        _readErrorWithoutData = numOfRetry;
                    // Fetched only after a successful read, so the pool holds one complete frame.
                    UartReceData recvData = tdMouse.GetUartReceFramePool();
                    // Payload length is the frame length minus six. Example: a 7-byte frame gives
                    // 1, which is the single byte at index 4.
                    int dataLength = recvData.UartFramePoolLength - 5 - 1;
                    // A new instance per frame, so fields that a case does not set keep their
                    // defaults.
                    MessageEventArgs messageInfo = new MessageEventArgs();

                    // The command byte is copied into every event so that handlers can tell the
                    // replies apart.
                    messageInfo.CmdResponse = recvData.UartFramePool[3];
                    byte cmdTemp = messageInfo.CmdResponse;
                    // First payload byte. Single-byte replies use it as their value, and
                    // multi-byte fields also start at this index.
                    byte result = recvData.UartFramePool[4];
                    // Inside this switch, continue jumps to the next loop pass and drops the frame
                    // without an event; break goes on to OnMessageSend.
                    switch (cmdTemp)
                    {
                        case (int)TDMouseDrive.UART_CMD.CMD_GET_BTADR:
                            // Payload bytes from index 4 are decoded with the system's default
                            // code page; an empty payload drops the frame.
                            if(dataLength>0)
                                messageInfo.BlueToothAddr = Encoding.Default.GetString(recvData.UartFramePool, 4, dataLength);//转换
                            else
                                continue;
                            break;
                        case (int)TDMouseDrive.UART_CMD.CMD_GET_VERSION:
                            // Only a payload of 1 to 64 bytes is accepted; anything else drops the
                            // frame.
                            if (dataLength > 0 && dataLength <= 64)
                                messageInfo.MouseVersion = Encoding.Default.GetString(recvData.UartFramePool, 4, dataLength); 
                            else
                                continue;
                            break;
                        case (int)TDMouseDrive.UART_CMD.CMD_GET_SAMPLE_RATE:
                            int rate;
                            // Two bytes, low byte first. Example: 0xE8, 0x03 give 0x03E8 = 1000.
                            if (dataLength == 2)
                            {
                                rate = recvData.UartFramePool[5];
                                rate = (rate << 8) | recvData.UartFramePool[4];
                                messageInfo.ReturnRate = rate;
                            }
                            else
                                continue;
                            break;
                        case (int)TDMouseDrive.UART_CMD.CMD_GET_SAMPLE_RATE_CHANGE://实时发送数据开始or结束
                            // Updates TouchStatus instead of a MessageEventArgs field, so the
                            // event still goes out, carrying just the command byte.
                            if (dataLength == 1)
                            {
                                _touchStatus = (result == 1) ? true : false;
                            }
                            else
                                continue;
                            break;
                        case (int)TDMouseDrive.UART_CMD.CMD_SET_LED_MODE:
                            // Single-byte replies like this copy the byte at index 4 unchanged.
                            if(dataLength == 1)
                            {
                                messageInfo.LedMode = result;
                            }
                            else
                                continue;
                            break;
                        // Red, green and blue come from bytes 4, 5 and 6, but the colour is used
                        // only for a three-byte payload. FromArgb with three arguments gives an
                        // opaque colour.
                        case (int)TDMouseDrive.UART_CMD.CMD_SET_LED:
                            int redLed =result;
                            int greenLed = recvData.UartFramePool[5];
                            int blueLed = recvData.UartFramePool[6];
                            if (dataLength == 3)
                            {
                                messageInfo.LedColor = Color.FromArgb(redLed, greenLed, blueLed);
                            }
                            else
                                continue;
                            break;
                        case (int)TDMouseDrive.UART_CMD.CMD_SET_LED_TIMER:
                            int timer;
                            // Two bytes, low byte first, as in the sample-rate case.
                            if (dataLength == 2)
                            {
                                timer = recvData.UartFramePool[5];
                                timer = (timer << 8) | recvData.UartFramePool[4];
                                messageInfo.LedTimer = timer;
                            }
                            else
                                continue;
                            break;
                        case (byte)TDMouseDrive.UART_CMD.CMD_LED_AUTO_CLOSE_FUNC_SET:
                            // Only a byte of 1 counts as on; 0 or any other value gives false.
                            if (dataLength == 1)
                            {
                                messageInfo.LedAutoSleepSwitch = ((result == 1) ? true : false);
                            }
                            else
                                continue;
                            break;
                        case (int)TDMouseDrive.UART_CMD.CMD_DPI_VALUE_SET:
                            // Same decoding as the DpiValueCommands replies handled in the default
                            // branch.
                            if (!ReadDpiValue(recvData, dataLength, result, messageInfo))
                                continue;
                            break;
                        case (int)TDMouseDrive.UART_CMD.CMD_TRACKING_HEIGHT_SET:
                            if(dataLength == 1)
                            {
                                messageInfo.MouseLiftHeight = result;
                            }
                            else
                                continue;
                            break;
                        case (int)TDMouseDrive.UART_CMD.CMD_LED_CTRL_TYPE_SET://LED控制方式
                            if (dataLength == 1)
                            {
                                messageInfo.LedControlType = result;
                            }
                            else
                                continue;
                            break;
                        case (int)TDMouseDrive.UART_CMD.CMD_DIRECTION_ADJUST_SET://直线修正
                            if (dataLength == 1)
                            {
                                messageInfo.StraightLineAdjust = result;
                            }
                            else
                                continue;
                            break;
                        case (int)TDMouseDrive.UART_CMD.CMD_DPI_MODE_SET://DPI阶梯模式
                            if (dataLength == 1)
                            {
                                messageInfo.DpiMode = result;
                            }
                            else
                                continue;
                            break;
                        case (int)TDMouseDrive.UART_CMD.CMD_DPI_START_VALUE_SET://DPI阶梯值
                            // Example: 0x90, 0x01 give a start value of 0x0190 = 400.
                            if (dataLength == 2)
                            {
                                int starValue = recvData.UartFramePool[5];
                                starValue = (starValue << 8) | recvData.UartFramePool[4];
                                messageInfo.DpiStarValue = starValue; 
                            }
                            else
                                continue;
                            break;
                        case (int)TDMouseDrive.UART_CMD.CMD_SET_HEART://心跳开关，其实发出指令时，就知道开关状态来。这里还是取返回值来看吧
                            if (dataLength == 1)
                            {
                                // As with the other switches, any value other than 1 is read as
                                // off.
                                messageInfo.HeartSwitch = ((result == 1) ? true : false);
                            }
                            else
                                continue;
                            break;
                        case (int)TDMouseDrive.UART_CMD.CMD_RETURN_ALL_DATA://开启timer同时，开启所有数据回传.
                            if (dataLength == 1)
                            {
                                messageInfo.RealSendSwitch = ((result == 1) ? true : false);
                            }
                            else
                                continue;
                            break;
                        case (int)TDMouseDrive.UART_CMD.CMD_PCSW_MOUSE_XY_DPI_SET://XY轴DPI值
                            // Four bytes: X comes from indices 4-5 and Y from 6-7, each low byte
                            // first. Example: 0x20, 0x03, 0x40, 0x06 give X 800 and Y 1600.
                            if (dataLength == 4)
                            {
                                int xaxisdpi = recvData.UartFramePool[5];
                                xaxisdpi = (xaxisdpi << 8) | recvData.UartFramePool[4];
                                messageInfo.XAxisDPI = xaxisdpi;

                                int yaxisdpi = recvData.UartFramePool[7];
                                yaxisdpi = (yaxisdpi << 8) | recvData.UartFramePool[6];
                                messageInfo.YAxisDPI = yaxisdpi;
                            }
                            else
                                continue;
                            break;
                        case (int)TDMouseDrive.UART_CMD.CMD_MANUAL_RETURN_ONESECOND_DATA://手动获取1s内数据
                            // Needs at least twelve bytes at indices 4-15. They hold a one-byte
                            // record number, 16-bit left and right clicks, a 32-bit distance, a
                            // 16-bit peak acceleration and a one-byte heart maximum. A thirteenth
                            // byte, when present, adds MoveCount.
                            if (dataLength >= 12)
                            {
                                messageInfo.OneSecondData = new MouseBaseData();
                                messageInfo.OneSecondData.No = recvData.UartFramePool[4];

                                Int32 itmp = recvData.UartFramePool[6];
                                itmp = (itmp << 8) | recvData.UartFramePool[5];
                                messageInfo.OneSecondData.LeftClicks = itmp;

                                itmp = recvData.UartFramePool[8];
                                itmp = (itmp << 8) | recvData.UartFramePool[7];
                                messageInfo.OneSecondData.RightClicks = itmp;

                                // Bytes 9..12 are combined into a UInt64, with the highest index
                                // as the most significant byte.
                                UInt64 utmp = recvData.UartFramePool[12];
                                utmp = (utmp << 8) | recvData.UartFramePool[11];
                                utmp = (utmp << 8) | recvData.UartFramePool[10];
                                utmp = (utmp << 8) | recvData.UartFramePool[9];
                                messageInfo.OneSecondData.MoveDistance = utmp;

                                itmp = recvData.UartFramePool[14];
                                itmp = (itmp << 8) | recvData.UartFramePool[13];
                                messageInfo.OneSecondData.MaxAcceleration = (ushort)itmp;

                                messageInfo.OneSecondData.HeartMaxData = recvData.UartFramePool[15];
                                if (dataLength >= 13)
                                {
                                    messageInfo.OneSecondData.MoveCount = recvData.UartFramePool[16];
                                }
                            }
                            else
                                continue;
                            break;
                        case (int)TDMouseDrive.UART_CMD.CMD_HISTORY_RECORD_NUMBER_GET://获取历史纪录总数
                            // Example: bytes 4..7 of 0x10, 0x00, 0x00, 0x00 give a count of 16.
                            if (dataLength == 4)
                            {
                                Int32 itmp = recvData.UartFramePool[7];
                                itmp = (itmp << 8) | recvData.UartFramePool[6];
                                itmp = (itmp << 8) | recvData.UartFramePool[5];
                                itmp = (itmp << 8) | recvData.UartFramePool[4];
                                messageInfo.HistoryRecordNumber = itmp;
                            }
                            else
                                continue;
                            break;
                        case (int)TDMouseDrive.UART_CMD.CMD_HISTORY_RECORD_SEND:
                            if (dataLength == 1)
                            {
                                messageInfo.HistorySendSwitch = ((result == 1) ? true : false);
                            }
                            else
                                continue;
                            break;
                        case (int)TDMouseDrive.UART_CMD.CMD_HISTORY_RECORD_DATA_NOTIFY:
                            // The payload must be exactly 32 bytes (indices 4-35). Period and
                            // total values alternate: period fields are 16-bit and total fields
                            // 32-bit for clicks, both distances are 32-bit, and both peak
                            // accelerations are 16-bit. The last four bytes are period max, total
                            // max, period average and total average.
                            if (dataLength == 32)
                            {
                                messageInfo.PeriodData = new MouseBaseData();
                                messageInfo.TotalData = new MouseBaseData();

                                Int32 uitmp = recvData.UartFramePool[7];
                                uitmp = (uitmp << 8) | recvData.UartFramePool[6];
                                uitmp = (uitmp << 8) | recvData.UartFramePool[5];
                                uitmp = (uitmp << 8) | recvData.UartFramePool[4];
                                messageInfo.PeriodData.No = uitmp;
                                // The record number at bytes 4-7 is shared by both halves.
                                messageInfo.TotalData.No = uitmp;

                                uitmp = recvData.UartFramePool[9];
                                uitmp = (uitmp << 8) | recvData.UartFramePool[8];
                                messageInfo.PeriodData.LeftClicks = uitmp;
                                uitmp = recvData.UartFramePool[13];
                                uitmp = (uitmp << 8) | recvData.UartFramePool[12];
                                uitmp = (uitmp << 8) | recvData.UartFramePool[11];
                                uitmp = (uitmp << 8) | recvData.UartFramePool[10];
                                messageInfo.TotalData.LeftClicks = uitmp;

                                uitmp = recvData.UartFramePool[15];
                                uitmp = (uitmp << 8) | recvData.UartFramePool[14];
                                messageInfo.PeriodData.RightClicks = uitmp;
                                uitmp = recvData.UartFramePool[19];
                                uitmp = (uitmp << 8) | recvData.UartFramePool[18];
                                uitmp = (uitmp << 8) | recvData.UartFramePool[17];
                                uitmp = (uitmp << 8) | recvData.UartFramePool[16];
                                messageInfo.TotalData.RightClicks = uitmp;

                                UInt64 utmp = recvData.UartFramePool[23];
                                utmp = (utmp << 8) | recvData.UartFramePool[22];
                                utmp = (utmp << 8) | recvData.UartFramePool[21];
                                utmp = (utmp << 8) | recvData.UartFramePool[20];
                                messageInfo.PeriodData.MoveDistance = utmp;
                                // Cast to UInt64 before shifting; the bytes are assembled low byte
                                // first, as above.
                                utmp = (UInt64)recvData.UartFramePool[27] << 8;
                                utmp = utmp | recvData.UartFramePool[26];
                                utmp = utmp << 8;
                                utmp = utmp | recvData.UartFramePool[25];
                                utmp = utmp << 8;
                                utmp = utmp | recvData.UartFramePool[24];
                                messageInfo.TotalData.MoveDistance = utmp;

                                uitmp = recvData.UartFramePool[29];
                                uitmp = (uitmp << 8) | recvData.UartFramePool[28];
                                messageInfo.PeriodData.MaxAcceleration = (ushort)uitmp;
                                // Only two bytes, so the value fits the ushort cast without loss.
                                utmp = (UInt64)recvData.UartFramePool[31] << 8;
                                utmp = utmp | recvData.UartFramePool[30];
                                messageInfo.TotalData.MaxAcceleration = (ushort)utmp;

                                messageInfo.PeriodData.HeartMaxData = recvData.UartFramePool[32];
                                messageInfo.TotalData.HeartMaxData = recvData.UartFramePool[33];
                                
                                messageInfo.PeriodData.HeartAvgData = recvData.UartFramePool[34];
                                messageInfo.TotalData.HeartAvgData = recvData.UartFramePool[35];
                            }
                            else
                                continue;
                            break;
                        case (int)TDMouseDrive.UART_CMD.CMD_PERIOD_DATA_NOTIFY:
                            // Only TotalData is filled, from bytes 4-23: 32-bit left and right
                            // clicks, a 64-bit distance at bytes 12-19, a 16-bit peak
                            // acceleration, then the heart maximum and average.
                            if (dataLength >= 20)
                            {
                                messageInfo.TotalData = new MouseBaseData();

                                Int32 itmp = recvData.UartFramePool[7];
                                itmp = (itmp << 8) | recvData.UartFramePool[6];
                                itmp = (itmp << 8) | recvData.UartFramePool[5];
                                itmp = (itmp << 8) | recvData.UartFramePool[4];
                                messageInfo.TotalData.LeftClicks = itmp;

                                itmp = recvData.UartFramePool[11];
                                itmp = (itmp << 8) | recvData.UartFramePool[10];
                                itmp = (itmp << 8) | recvData.UartFramePool[9];
                                itmp = (itmp << 8) | recvData.UartFramePool[8];
                                messageInfo.TotalData.RightClicks = itmp;

                                UInt64 utmp = recvData.UartFramePool[19];
                                utmp = (utmp << 8) | recvData.UartFramePool[18];
                                utmp = (utmp << 8) | recvData.UartFramePool[17];
                                utmp = (utmp << 8) | recvData.UartFramePool[16];
                                utmp = (utmp << 8) | recvData.UartFramePool[15];
                                utmp = (utmp << 8) | recvData.UartFramePool[14];
                                utmp = (utmp << 8) | recvData.UartFramePool[13];
                                utmp = (utmp << 8) | recvData.UartFramePool[12];
                                messageInfo.TotalData.MoveDistance = utmp;

                                itmp = recvData.UartFramePool[21];
                                itmp = (itmp << 8) | recvData.UartFramePool[20];
                                messageInfo.TotalData.MaxAcceleration = (ushort)itmp;

                                messageInfo.TotalData.HeartMaxData = recvData.UartFramePool[22];
                                messageInfo.TotalData.HeartAvgData = recvData.UartFramePool[23];
                            }
                            else
                                continue;
                            break;
                        case (int)TDMouseDrive.UART_CMD.CMD_SET_LED_POWERON_OFF:
                            if (dataLength == 1)
                            {
                                messageInfo.LowPowerSwitch = ((result == 1) ? true : false);
                            }
                            else
                                continue;
                            break;
                        case (int)TDMouseDrive.UART_CMD.CMD_SET_LED_LIGHTEN://修改led亮度
                            if (dataLength == 1)
                            {
                                messageInfo.LedLighteness = result;
                            }
                            else
                                continue;
                            break;
                        default:
                            // Handles command bytes that no named case matched: the general reply,
                            // the set-command acks, and the DPI value replies.
                            if (cmdTemp == GeneralResponseCmd)
                            {
                                // The general reply is accepted with no length check and always
                                // reports success.
                                messageInfo.IsError = false;
                            }
                            else if (Array.IndexOf(AckCommands, cmdTemp) >= 0)
                            {
                                // An ack must carry one byte: 1 means success and anything else
                                // sets IsError.
                                if (dataLength == 1)
                                    messageInfo.IsError = (result == 1) ? false : true;
                                else
                                    continue;
                            }
                            else if (Array.IndexOf(DpiValueCommands, cmdTemp) >= 0)
                            {
                                if (!ReadDpiValue(recvData, dataLength, result, messageInfo))
                                    continue;
                            }
                            else
                                continue;
                            // Any other command byte has already been dropped by the preceding
                            // else.
                            break;
                    }
                    // Exceptions thrown by any handler are discarded here, so a failing subscriber
                    // does not end the receive loop.
                    try
                    {
                        OnMessageSend(this, messageInfo);
                    }
                    catch
                    {
                        
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Each call creates and starts a new background thread, which does not keep the process
        /// alive, and stores it in m_thread.
        /// </summary>
        public void StartRecvThread(TDMouseDrive td_mouse)
        {
          
            m_thread = new Thread(new ParameterizedThreadStart(ReceiveFromMouse));
            m_thread.IsBackground = true;
            m_thread.Start(td_mouse);
        }

        /// <summary>
        /// Stops the loop by aborting the thread stored by the last StartRecvThread call, even
        /// while it is blocked on WaitOne.
        /// </summary>
        public void EndRecvThread()
        {
            m_thread.Abort();
        }
    }
}
