/*
 * Runs a background loop that polls a TDPcFanDrive for response frames, decodes each one by its
 * command byte into a PcFanEventArgs, and raises MessageSend with it on the receive thread.
 * StartRecvThread launches ReceiveFromPc with the driver. StartRecv, or setting ContinuousRecv,
 * lets the loop read. EndRecv parks the loop on a shared ManualResetEvent until StartRecv is
 * called again, and the loop calls it itself when the device closes or reads keep failing. Frames
 * with an unknown command, or with a payload length that does not fit the command, are dropped
 * without an event.
 */
using DeviceManage.model;
using System;
using System.Drawing;
using System.Text;
using System.Threading;

namespace DeviceManage
{
    internal class TDPcFanFrameThread
    {
        /// <summary>
        /// Starts unsignaled, so the loop blocks before its first read until StartRecv is called.
        /// Being manual-reset, it stays open for every pass until EndRecv resets it.
        /// </summary>
        private ManualResetEvent _mre = new ManualResetEvent(false);
        public Thread m_thread;
        /// <summary>
        /// 来自线程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void MessageEventHandler(object sender, PcFanEventArgs e);
        public event MessageEventHandler MessageSend;
        /// <summary>
        /// When true the loop skips waiting on the event and polls every pass; EndRecv clears it so
        /// that a stop also takes effect in continuous mode.
        /// </summary>
        private bool _continuousRecv;

        private bool _touchStatus;
        public bool ContinuousRecv
        {
            get { return _continuousRecv; }
            set { _continuousRecv = value; }
        }

        public bool TouchStatus
        {
            get
            {
                return _touchStatus;
            }
        }

        /// <summary>
        /// Raises MessageSend only if a handler is attached; handlers run on the receive thread,
        /// not on the caller's.
        /// </summary>
        public void OnMessageSend(object sender, PcFanEventArgs e)
        {
            if (MessageSend != null)
            {

                MessageSend(sender, e);

            }
        }

        /// <summary>
        /// 开始接受
        /// </summary>
        public void StartRecv()
        {
            _mre.Set();
        }

        /// <summary>
        /// 停止传输数据
        /// </summary>
        public void EndRecv()
        {
            // Resetting the event alone would not stop a loop that is in continuous mode, so the
            // flag is cleared too.
            _mre.Reset();
            _continuousRecv = false;
        }

        /// <summary>
        /// 4）上报响应包(URAF__Upload_Response_Frame)
        /// </summary>
        /// <param name="data"></param>
        public void ReceiveFromPc(object data)
        {
            // Any exception that escapes the loop lands in the outer catch and ends the thread
            // quietly.
            try
            {
                // The thread argument must be a TDPcFanDrive; any other object, or null, makes the
                // thread end at once.
                var _in = data as TDPcFanDrive;
                if (_in == null)
                    return;

                // Counts consecutive failed reads: it drops from 40 to 1 over 39 failures and the
                // 40th ends receiving, which is roughly two seconds at the 50 ms pace.
                short retryCount = 40;
                // Called once before the loop; after that, uartReceWork runs on every pass before
                // a frame is read.
                _in.hidComCtrWork();
                while (true)
                {
                    if (!_continuousRecv)
                    {
                        _mre.WaitOne();
                    }

                    Thread.Sleep(50);
                    _in.uartReceWork();
                    if (!_in.IsDeviceOpened())
                    {
                        // A closed device parks the loop, because EndRecv resets the event and the
                        // next pass waits for StartRecv.
                        EndRecv();
                        continue;
                    }

                    //获取到数据后读取数据
                    if (!_in.mouseReadFrame())
                    {

                        if (retryCount > 1)
                        {
                            retryCount--;
                            continue;
                        }
                        else
                        {
                            // Reset before stopping so that a later StartRecv gets the full 40
                            // retries.
                            retryCount = 40;//恢复错误检测机制
                            EndRecv();
                            continue;
                        }
                    }
                    else
                    {
                        // A good frame restores the full retry budget.
                        retryCount = 40;
                        //读取到数据解析到PcFanEventArgs中
                        var dpool = _in.GetUartReceFramePool();

                        // Payload length is the frame length minus six, and the payload starts at
                        // index 4; a 7-byte frame gives one payload byte, status1.
                        var dataLength = dpool.UartFramePoolLength - 5 - 1;
                        var status1 = dpool.UartFramePool[4];

                        PcFanEventArgs mevent = new PcFanEventArgs();


                        // Byte 3 holds the command the device is answering and selects how the
                        // payload is read.
                        mevent.CmdResponse = dpool.UartFramePool[3];

                        switch (mevent.CmdResponse)
                        {
                            case 0X80:
                                mevent.IsError = false;
                                break;

                            case 0X88:
                            case 0X8A:
                            case 0X8C:
                            case 0XD4:
                            case 0XD8:
                            case 0XE2:
                                // Every continue inside this switch skips to the next loop pass,
                                // so the frame is dropped and no event is raised.
                                if (dataLength != 1) continue;
                                // For these acknowledgements a status byte of 1 means success; any
                                // other value is an error.
                                if (status1 == 1)
                                    mevent.IsError = false;
                                else
                                    mevent.IsError = true;
                                break;
                            case 0x81:
                                {
                                    if (dataLength < 1) continue;
                                    if (dataLength > 64) continue;

                                    // Reads 1 to 64 payload bytes as text in the system's default
                                    // encoding.
                                    mevent.Version = Encoding.Default.GetString(dpool.UartFramePool, 4, dataLength);
                                }
                                break;
                            case 0x89:
                                {
                                    if (dataLength != 1) continue;
                                    mevent.LedMode = status1;
                                }
                                break;
                            case 0x8B:
                                {
                                    if (dataLength != 3) continue;

                                    var r = status1;
                                    var G = dpool.UartFramePool[5];
                                    var b = dpool.UartFramePool[6];

                                    // The three payload bytes are red, green and blue, in that
                                    // order.
                                    mevent.LedColor = Color.FromArgb(r, G, b);
                                }
                                break;
                            case 0x8D://URB__WRITE_R_G_B_CYCLE_VALUE
                                {
                                    if (dataLength != 2) continue;
                                    mevent.LedTimer = dpool.UartFramePool[5];
                                    // Two-byte little-endian value: bytes 0x10 and 0x02 at indices
                                    // 4 and 5 give 0x0210 = 528.
                                    mevent.LedTimer = (mevent.LedTimer << 8) | dpool.UartFramePool[4];
                                }
                                break;
                            case 0xE3:
                                {
                                    if (dataLength != 1) continue;
                                    mevent.LedLighteness = status1;
                                }
                                break;
                            case 0xC0://URF0_UPLOAD_MOUSE_STATUS
                                {
                                    if (dataLength != 2) continue;
                                    mevent.Gesture = status1;
                                    // Here a zero in byte 5 marks an error, unlike the
                                    // acknowledgement cases where 1 means success.
                                    mevent.IsError = dpool.UartFramePool[5] == 0 ? true : false;

                                }
                                break;
                            case 0xC1://URF1_UPLOAD_MODIFY_MOUSE_FUNCTION_STATUS
                                {
                                    if (dataLength != 2) continue;
                                    mevent.Gesture = status1;
                                    mevent.GestureFunc = dpool.UartFramePool[5];
                                }
                                break;
                            case 0xD0://URF0
                                {
                                    if (dataLength != 2) continue;
                                    if (status1 == 1)
                                        mevent.IsError = false;
                                    else
                                        mevent.IsError = true;
                                    mevent.FanIndex = dpool.UartFramePool[5];

                                }
                                break;
                            case 0xD1://URR_OPEN_OR_CLOSE_SPEED
                                {
                                    if (dataLength != 2) continue;
                                    mevent.FanIndex = status1;
                                    // Only a byte value of 1 turns the switch on.
                                    mevent.FanSwitch = dpool.UartFramePool[5] == 1 ? true : false;
                                }
                                break;
                            case 0xD2://URL_WRITE_SPEED
                                {
                                    if (dataLength != 2) continue;
                                    if (status1 == 1)
                                        mevent.IsError = false;
                                    else
                                        mevent.IsError = true;
                                    mevent.FanIndex = dpool.UartFramePool[5];
                                }
                                break;
                            case 0xD3://URR_WRITE_ALL_SPEED
                                {
                                    if (dataLength != 2) continue;
                                    mevent.FanIndex = status1;
                                    mevent.FanDutyCycle = dpool.UartFramePool[5];
                                }
                                break;
                            case 0xD5://URL_CLOSE_FRONT_SPEED
                                {
                                    if (dataLength != 1) continue;
                                    mevent.FanSendSwitch = status1 == 1 ? true : false;
                                }
                                break;
                            case 0xD6://URR_GET_ALL_SPEED_VAT
                                {
                                    // Eight payload bytes hold four little-endian 16-bit speeds,
                                    // at indices 4-5, 6-7, 8-9 and 10-11.
                                    if (dataLength != 8) continue;
                                    //读取4组风扇数据
                                    mevent.Fan1Speed = dpool.UartFramePool[5];
                                    mevent.Fan1Speed = (mevent.Fan1Speed << 8) | dpool.UartFramePool[4];
                                    mevent.Fan2Speed = dpool.UartFramePool[7];
                                    mevent.Fan2Speed = (mevent.Fan2Speed << 8) | dpool.UartFramePool[6];
                                    mevent.Fan3Speed = dpool.UartFramePool[9];
                                    mevent.Fan3Speed = (mevent.Fan3Speed << 8) | dpool.UartFramePool[8];
                                    mevent.Fan4Speed = dpool.UartFramePool[11];
                                    mevent.Fan4Speed = (mevent.Fan4Speed << 8) | dpool.UartFramePool[10];

                                }
                                break;
                            case 0xD9:
                                {
                                    if (dataLength != 2) continue;

                                    mevent.FanFrequency = dpool.UartFramePool[5];
                                    // Same little-endian layout as the LED timer: high byte at
                                    // index 5, low byte at index 4.
                                    mevent.FanFrequency = (mevent.FanFrequency << 8) | dpool.UartFramePool[4];
                                    break;
                                }
                            default:
                                // Commands not listed above are discarded without an event.
                                continue;
                        }

                        // Exceptions thrown by handlers are swallowed so that a failing subscriber
                        // does not end the receive loop.
                        try
                        {
                            this.OnMessageSend(this, mevent);
                        }
                        catch { }

                    }
                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Runs ReceiveFromPc on a background thread with the driver as its argument, so the thread
        /// does not keep the process alive. The loop still waits until StartRecv or ContinuousRecv
        /// lets it read.
        /// </summary>
        public void StartRecvThread(TDPcFanDrive td_pcfan)
        {
            this.m_thread = new Thread(ReceiveFromPc);
            this.m_thread.IsBackground = true;
            this.m_thread.Start(td_pcfan);
        }
        public void EndRecvThread()
        {
            // Needs StartRecvThread to have run first, since m_thread is only assigned there.
            m_thread.Abort();
        }
    }
}
