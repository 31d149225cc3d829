/*
 * Drives a USB HID fan and LED controller over one HidCom link, both for everyday control commands
 * and for rewriting its firmware. Each outgoing command is wrapped in one frame layout: 0xAA, a
 * length byte, a header sum, the command, its parameters, an XOR check and 0x55. Incoming bytes
 * collect in one shared pool, and two parsers cut that pool into frames. A firmware update loads
 * an Intel HEX file into an in-memory image, then BrushFirmware calls DoApWork repeatedly;
 * DoApWork reads HID input, advances a timed state machine (test, begin, data chunks, end) and
 * drains any leftover frames. Control commands go out through mouseSendCommand, and their replies
 * are handled by a TDPcFanFrameThread that is started when the device opens and whose events are
 * passed to the main form's thread.
 */
namespace DeviceManage
{
    using DeviceManage.model;
    using DeviceManage.Properties;
    using HID_COM;
    using System;
    using System.Drawing;
    using System.IO;
    using System.Threading;

    public class TDPcFanDrive
    {
        /// <summary>
        /// Firmware image buffer of 1 MiB. Offset 0 corresponds to device address appDataBaseAddr,
        /// and appDataLen bytes of it are valid after loading.
        /// </summary>
        private byte[] appDataPool = new byte[0x100000];
        /// <summary>
        /// Update state: 0 idle, 1 send test, 10 wait for test answer, 100 wait for begin answer,
        /// 200 wait for data-chunk answer, 300 wait for end answer.
        /// </summary>
        private int iapExeStep;
        private int appDataLen;
        private int appDataBaseAddr;
        /// <summary>
        /// Plain int sum of every image byte, padding included, computed after a successful load.
        /// </summary>
        private int appDataVerifySum;
        /// <summary>
        /// Milliseconds since the update started, counted in 50 ms ticks, feeding the progress time
        /// estimates.
        /// </summary>
        private int iapRunTimeMs;
        /// <summary>
        /// Timeout counter for the current step in 50 ms ticks, reset whenever a command is sent or
        /// resent.
        /// </summary>
        private int iapExeTimerMs;
        /// <summary>
        /// Number of resends of the current step's command; each step has its own limit.
        /// </summary>
        private int iapRetryCounter;
        private HidCom thisHidCom = new HidCom();
        private ushort _usbDeviceVid;
        private ushort _usbDevicePid;
        private bool thisHidComOpened;
        /// <summary>
        /// Length of the frame last copied into uartReceFramePool by iapReadFrame.
        /// </summary>
        private int uartReceFrameLen;
        /// <summary>
        /// Byte offset into the image of the 128-byte chunk awaiting acknowledgement, which also
        /// equals the number of bytes already acknowledged.
        /// </summary>
        private int iapDataSendCounter;
        /// <summary>
        /// Grows by 50 on each hidComCtrWork2 call, so the link is rechecked every 20 calls, about
        /// once a second.
        /// </summary>
        private int ctrTimer;
        /// <summary>
        /// Raw HID input. uartPollFrameCounter bytes from offset 0 are valid, and the parsers keep
        /// any frame candidate at offset 0.
        /// </summary>
        private byte[] uartPollFramePool = new byte[0x400];
        private int uartPollFrameCounter;
        /// <summary>
        /// True once a valid header sits at offset 0 and uartPollFrameMarkLen holds that frame's
        /// full length.
        /// </summary>
        private bool uartPollFrameHeadOk;
        private int uartPollFrameMarkLen;
        /// <summary>
        /// Holds only the most recent control frame; each new frame overwrites it, and
        /// GetUartReceFramePool hands out this same object.
        /// </summary>
        private UartReceData uartReceData;
        /// <summary>
        /// 256 bytes is enough because the longest accepted frame is 240 + 5 = 245 bytes.
        /// </summary>
        private byte[] uartReceFramePool = new byte[0x100];
        private byte hrMeaSw;
        private byte hrSendSw;
        private byte ppgSendSw;
        private bool startCtr;
        /// <summary>
        /// Created by StartResponseThread. mouseSendCommand and SetFanDataSendSwitch use it, so the
        /// device must first have been opened through OpenHidCom.
        /// </summary>
        private TDPcFanFrameThread _pcFanResponseThread;

        public event BrushFirmwareEventHandler FirmwareMessageSend;

        /// <summary>
        /// Raises FirmwareMessageSend only when it has subscribers. It carries progress, errors and
        /// completion for both loading and updating.
        /// </summary>
        public void OnMessageSend(object sender, UpdFirmwareEventArgs e)
        {
            if (this.FirmwareMessageSend != null)
            {
                this.FirmwareMessageSend(sender, e);
            }
        }

        /// <summary>
        /// Loads the HEX file, makes sure the device is open, then runs the whole update
        /// synchronously on the calling thread and returns only when the state machine is back at
        /// idle. Checks run in order, and each failure overwrites message, so only the last one
        /// that applies is reported: if the file loads but the device cannot be opened, the device
        /// message wins.
        /// </summary>
        public void BrushFirmware(string strFileName)
        {
            string message = "";
            // Refuses a new load while an update is running, because loading rewrites the image
            // and the counters that are being sent.
            if (this.iapExeStep != 0)
            {
                message = Resources.Msg_不能加载文件正在执行更新;
            }
            else if (!this.loadAppFile(strFileName))
            {
                this.appDataLen = 0;
                message = Resources.Msg_载入固件文件失败;
            }
            // Also catches a file that loaded but had no data records before its end record, which
            // leaves appDataLen at 0.
            if (this.appDataLen == 0)
            {
                message = Resources.Msg_请先加载应用程序文件;
            }
            if (!this.thisHidComOpened)
            {
                string snStr = null;
                this.openHidCom2(ref snStr);
                if (!this.thisHidComOpened)
                {
                    message = Resources.Msg_设备未打开可能是未连上;
                }
            }
            // The firmware file is deleted once the load attempt is over, whether it succeeded or
            // not.
            if (FileHelper.IsExistFile(strFileName))
            {
                FileHelper.DeleteFile(strFileName);
            }
            UpdFirmwareEventArgs e = new UpdFirmwareEventArgs();
            // A failure is reported once as a finished error, and nothing is sent to the device.
            if (message.Length > 0)
            {
                e.Message = message;
                e.IsError = true;
                e.IsOver = true;
                this.OnMessageSend(this, e);
            }
            else
            {
                // Starting at step 1 makes the first DoApWork send the test command.
                this.iapExeStep = 1;
                while (true)
                {
                    // iapExeWork has already raised the error or success message; this final event
                    // only marks the end with IsOver.
                    if (this.iapExeStep == 0)
                    {
                        e.IsOver = true;
                        this.OnMessageSend(this, e);
                        break;
                    }
                    this.DoApWork();
                    // The 50 ms sleep matches the 50 ms that every work routine adds per call, so
                    // their timeouts roughly track real time.
                    Thread.Sleep(50);
                }
            }
        }

        /// <summary>
        /// Does one tick of the update: checks the link, pulls HID input into the pool, advances
        /// the update state machine, which consumes its answers first, and then drains the
        /// remaining frames through the control parser. Does nothing while idle.
        /// </summary>
        public void DoApWork()
        {
            if (this.iapExeStep != 0)
            {
                this.hidComCtrWork2();
                this.uartReceWork();
                this.iapExeWork();
                this.mouseReceWork();
            }
        }

        /// <summary>
        /// Opens the device with the stored VID and PID and sets thisHidComOpened on success.
        /// Exceptions are swallowed and reported as false. Unlike OpenHidCom, it does not start the
        /// response thread.
        /// </summary>
        private bool openHidCom2(ref string snStr)
        {
            try
            {
                if (this.thisHidCom.OpenDevice(this._usbDeviceVid, this._usbDevicePid, ref snStr))
                {
                    this.thisHidComOpened = true;
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Acts only on every 20th call. It retries opening a closed link, or closes the link if
        /// HidCom reports the device gone while the flag still says open.
        /// </summary>
        private void hidComCtrWork2()
        {
            this.ctrTimer += 50;
            if (this.ctrTimer >= 1000)
            {
                this.ctrTimer = 0;
                if (!this.thisHidComOpened)
                {
                    string snStr = null;
                    this.openHidCom2(ref snStr);
                    if (this.thisHidComOpened)
                    {
                        return;
                    }
                }
                else if (!this.thisHidCom.deviceOpened)
                {
                    this.CloseHidCom();
                }
            }
        }

        private void iapSendTestCommCommand()
        {
            this.iapSendCommand(0, null, 0, 0);
        }

        /// <summary>
        /// Builds one frame and writes it; a payload over 0xEF (239) bytes is not sent. Example:
        /// command 0x71 with 4 parameters gives length byte 5 and header sum (0xAA + 5) &amp; 0xFF
        /// = 0xAF, followed by 0x71, the 4 bytes, the XOR of the 8 bytes so far, and 0x55. That is
        /// 10 bytes in all, the length byte plus 5.
        /// </summary>
        private void iapSendCommand(byte command, byte[] para, int rel, int num)
        {
            if ((num >= 0) && (num <= 0xef))
            {
                byte num2 = (byte) (num + 1);
                byte[] source = new byte[num2 + 5];
                int index = 0;
                source[index++] = 170;
                source[index++] = num2;
                // The header sum covers only 0xAA and the length byte; byte arithmetic wraps
                // modulo 256.
                byte num3 = 0;
                for (int i = 0; i < index; i++)
                {
                    num3 += source[i];
                }
                source[index++] = num3;
                source[index++] = command;
                if (num != 0)
                {
                    Array.Copy(para, rel, source, index, num);
                    index += num;
                }
                // The XOR covers every byte from 0xAA through the last parameter.
                byte num5 = 0;
                for (int j = 0; j < index; j++)
                {
                    num5 = (byte) (num5 ^ source[j]);
                }
                source[index++] = num5;
                source[index++] = 0x55;
                this.thisHidCom.Write(source, 0, index);
            }
        }

        /// <summary>
        /// Clears the header flag. For a positive num, capped at uartReceFrameLen, it reduces
        /// uartReceFrameLen by num and moves the pool bytes after num to the front, up to the new
        /// uartReceFrameLen.
        /// </summary>
        private void iapPollFrameClear(int num)
        {
            this.uartPollFrameHeadOk = false;
            if (num > 0)
            {
                if (num > this.uartReceFrameLen)
                {
                    num = this.uartReceFrameLen;
                }
                this.uartReceFrameLen -= num;
                if (this.uartReceFrameLen != 0)
                {
                    Array.Copy(this.uartPollFramePool, num, this.uartPollFramePool, 0, this.uartReceFrameLen);
                }
            }
        }

        /// <summary>
        /// Consumes frames until one is the test answer: command byte 0x80 with no parameters.
        /// Non-matching frames are dropped. In uartReceFramePool, index 3 holds the command and the
        /// parameter count is the frame length minus 6.
        /// </summary>
        private bool iapReadTestCommAnswer()
        {
            while (this.iapReadFrame())
            {
                byte num = this.uartReceFramePool[3];
                int num2 = this.uartReceFrameLen - 5;
                int num3 = num2 - 1;
                if ((num == 0x80) && (num3 == 0))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Moves a complete frame from the front of the pool into uartReceFramePool, shifts the
        /// rest forward and resets the header state so the next call searches for a new frame.
        /// </summary>
        private bool iapReadFrame()
        {
            if (this.iapPollFrame())
            {
                Array.Copy(this.uartPollFramePool, 0, this.uartReceFramePool, 0, this.uartPollFrameMarkLen);
                this.uartReceFrameLen = this.uartPollFrameMarkLen;
                this.uartPollFrameCounter -= this.uartPollFrameMarkLen;
                if (this.uartPollFrameCounter != 0)
                {
                    Array.Copy(this.uartPollFramePool, this.uartPollFrameMarkLen, this.uartPollFramePool, 0, this.uartPollFrameCounter);
                }
                this.uartPollFrameHeadOk = false;
                this.uartPollFrameMarkLen = 0;
                return true;
            }
            return false;
        }

        /// <summary>
        /// A frame is complete when at least 5 bytes are buffered, a header has been located
        /// (reused if already found), all uartPollFrameMarkLen bytes have arrived and the XOR check
        /// matches.
        /// </summary>
        private bool iapPollFrame()
        {
            if ((this.uartPollFrameCounter >= 5) && (this.uartPollFrameHeadOk || this.iapPollFrameHead()))
            {
                return ((this.uartPollFrameCounter >= this.uartPollFrameMarkLen) && this.iapPollFrameTail());
            }
            return false;
        }

        /// <summary>
        /// Scans for a header: 0xAA, a length L of 1 to 240, and a third byte equal to (0xAA + L)
        /// mod 256. On success the bytes before it are discarded, the candidate is moved to offset
        /// 0 and the expected frame length L + 5 is recorded. For example, AA 05 AF announces a
        /// 10-byte frame.
        /// </summary>
        private bool iapPollFrameHead()
        {
            if (this.uartPollFrameCounter < 5)
            {
                return false;
            }
            int index = 0;
            int num2 = this.uartPollFrameCounter;
            // The scan stops with two bytes left because a header needs three; those two bytes may
            // be the start of a header split across reads.
            while (num2 >= 3)
            {
                if (this.uartPollFramePool[index] != 170)
                {
                    index++;
                    num2--;
                    continue;
                }
                byte num3 = this.uartPollFramePool[index + 1];
                if ((num3 >= 1) && (num3 <= 240))
                {
                    byte num4 = this.uartPollFramePool[index];
                    num4 += this.uartPollFramePool[index + 1];
                    if (num4 == this.uartPollFramePool[index + 2])
                    {
                        if ((num2 != this.uartPollFrameCounter) && (num2 != 0))
                        {
                            Array.Copy(this.uartPollFramePool, index, this.uartPollFramePool, 0, num2);
                        }
                        this.uartPollFrameCounter = num2;
                        this.uartPollFrameHeadOk = true;
                        this.uartPollFrameMarkLen = num3 + 5;
                        return true;
                    }
                    index++;
                    num2--;
                    continue;
                }
                index++;
                num2--;
            }
            // No header was found, so only the bytes from the next 0xAA onward are kept, and a
            // partial header survives until more input arrives.
            while ((num2 != 0) && (this.uartPollFramePool[index] != 170))
            {
                index++;
                num2--;
            }
            if ((num2 != this.uartPollFrameCounter) && (num2 != 0))
            {
                Array.Copy(this.uartPollFramePool, index, this.uartPollFramePool, 0, num2);
            }
            this.uartPollFrameCounter = num2;
            return false;
        }

        /// <summary>
        /// Compares the XOR of all bytes before position MarkLen-2 with the byte at that position.
        /// On a mismatch the leading 0xAA is dropped and the header flag cleared, so the next poll
        /// rescans from the following byte.
        /// </summary>
        private bool iapPollFrameTail()
        {
            int num = this.uartPollFrameMarkLen - 2;
            byte num2 = 0;
            for (int i = 0; i < num; i++)
            {
                num2 = (byte) (num2 ^ this.uartPollFramePool[i]);
            }
            if (this.uartPollFramePool[num] != num2)
            {
                this.uartPollFrameHeadOk = false;
                this.uartPollFrameCounter--;
                Array.Copy(this.uartPollFramePool, 1, this.uartPollFramePool, 0, this.uartPollFrameCounter);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Begin command 0x71 carries the 32-bit start address, least significant byte first.
        /// </summary>
        private void iapSendBeginCommand(int addr)
        {
            byte[] para = new byte[] { ((byte) addr), ((byte) (addr >> 8)), ((byte) (addr >> 0x10)), ((byte) (addr >> 0x18)) };
            this.iapSendCommand(0x71, para, 0, 4);
        }

        /// <summary>
        /// Accepts the answer 0xF1 with one parameter equal to 1; other frames are discarded.
        /// </summary>
        private bool iapReadBeginAnswer()
        {
            while (this.iapReadFrame())
            {
                byte num = this.uartReceFramePool[3];
                int num2 = this.uartReceFrameLen - 5;
                int num3 = num2 - 1;
                if ((num == 0xf1) && (num3 == 1) && (this.uartReceFramePool[4] == 1))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Sends the 128-byte chunk at offset iapDataSendCounter, addressed at base plus offset.
        /// Padding the image to a multiple of 256 keeps every chunk inside loaded data.
        /// </summary>
        private void iapSendFlashData()
        {
            this.iapSendDataCommand(this.appDataBaseAddr + this.iapDataSendCounter, this.appDataPool, this.iapDataSendCounter, 0x80);
        }

        /// <summary>
        /// Data command 0x72 carries a 4-byte little-endian address followed by num data bytes.
        /// With 128 data bytes the payload is 132, within the 239 limit.
        /// </summary>
        private void iapSendDataCommand(int addr, byte[] data, int rel, int num)
        {
            byte[] destinationArray = new byte[num + 4];
            destinationArray[0] = (byte) addr;
            destinationArray[1] = (byte) (addr >> 8);
            destinationArray[2] = (byte) (addr >> 0x10);
            destinationArray[3] = (byte) (addr >> 0x18);
            Array.Copy(data, rel, destinationArray, 4, num);
            this.iapSendCommand(0x72, destinationArray, 0, num + 4);
        }

        /// <summary>
        /// Accepts 0xF2 with five parameters: a little-endian address that must equal the chunk
        /// just sent, then a status byte of 1. An answer for an older chunk is therefore ignored.
        /// </summary>
        private bool iapReadDataAnswer()
        {
            while (this.iapReadFrame())
            {
                byte num = this.uartReceFramePool[3];
                int num2 = this.uartReceFrameLen - 5;
                int num3 = num2 - 1;
                if ((num == 0xf2) && (num3 == 5))
                {
                    // Assembled from byte 7 down to byte 4, giving little-endian order: bytes 00
                    // 40 00 08 yield 0x08004000.
                    int num4 = this.uartReceFramePool[7];
                    num4 = num4 << 8;
                    num4 += this.uartReceFramePool[6];
                    num4 = num4 << 8;
                    num4 += this.uartReceFramePool[5];
                    num4 = num4 << 8;
                    num4 += this.uartReceFramePool[4];
                    if ((num4 == (this.appDataBaseAddr + this.iapDataSendCounter)) && (this.uartReceFramePool[8] == 1))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Sends a progress event. The percentage is acknowledged bytes * 100 / image length,
        /// capped at 100, and no event is sent while it rounds to 0. Example: 1024 of 4096 bytes
        /// after 2000 ms gives 25%, 2 s used, and an estimated total of 2000 * 100 / 25 / 1000 = 8
        /// s.
        /// </summary>
        private void iapUpdateProBar()
        {
            int num = this.iapDataSendCounter;
            int appDataLen = this.appDataLen;
            int num3 = (num * 100) / appDataLen;
            if (num3 > 0)
            {
                if (num3 > 100)
                {
                    num3 = 100;
                }
                int num4 = this.iapRunTimeMs / 0x3e8;
                int num5 = ((this.iapRunTimeMs * 100) / num3) / 0x3e8;
                UpdFirmwareEventArgs e = new UpdFirmwareEventArgs {
                    IsError = false,
                    Progress = num3,
                    UsedSeconds = num4,
                    TotalSeconds = num5
                };
                this.OnMessageSend(this, e);
            }
        }

        /// <summary>
        /// End command 0x73 carries the address just past the image (base plus bytes sent), least
        /// significant byte first.
        /// </summary>
        private void iapSendEndCommand(int addr, int sum)
        {
            byte[] para = new byte[] { ((byte) addr), ((byte) (addr >> 8)), ((byte) (addr >> 0x10)), ((byte) (addr >> 0x18)) };
            this.iapSendCommand(0x73, para, 0, 4);
        }

        /// <summary>
        /// Accepts 0xF3 with one parameter equal to 1.
        /// </summary>
        private bool iapReadEndAnswer()
        {
            while (this.iapReadFrame())
            {
                byte num = this.uartReceFramePool[3];
                int num2 = this.uartReceFrameLen - 5;
                int num3 = num2 - 1;
                if ((num == 0xf3) && (num3 == 1) && (this.uartReceFramePool[4] == 1))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Advances the update by one 50 ms tick. Each waiting state polls for its answer. On
        /// timeout it resends the same command until its retry limit, then returns to idle with an
        /// error event. Limits: test 500 ms x 5, begin 1000 ms x 10, each data chunk 1000 ms x 10
        /// (reset after every acknowledged chunk), end 1000 ms x 20.
        /// </summary>
        private void iapExeWork()
        {
            if (this.iapExeStep == 0)
            {
                this.iapRunTimeMs = 0;
            }
            else
            {
                UpdFirmwareEventArgs e = new UpdFirmwareEventArgs();
                this.iapRunTimeMs += 50;
                switch (this.iapExeStep)
                {
                    case 1:
                        this.iapSendTestCommCommand();
                        this.iapExeStep = 10;
                        this.iapExeTimerMs = 0;
                        this.iapRetryCounter = 0;
                        // Because num equals uartReceFrameLen, this clears the header flag and
                        // zeroes uartReceFrameLen while leaving the pool's content as it is.
                        this.iapPollFrameClear(this.uartReceFrameLen);
                        break;

                    case 10:
                        if (!this.iapReadTestCommAnswer())
                        {
                            this.iapExeTimerMs += 50;
                            if (this.iapExeTimerMs >= 500)
                            {
                                this.iapRetryCounter++;
                                // Five unanswered test commands, about 2.5 s, end the update.
                                if (this.iapRetryCounter >= 5)
                                {
                                    this.iapExeStep = 0;
                                    e.IsError = true;
                                    e.Message = Resources.Msg_测试通讯失败请检查灯控板是否连接;
                                    this.OnMessageSend(this, e);
                                    break;
                                }
                                this.iapSendTestCommCommand();
                                this.iapExeTimerMs = 0;
                            }
                        }
                        else
                        {
                            this.iapSendBeginCommand(this.appDataBaseAddr);
                            this.iapExeStep = 100;
                            this.iapExeTimerMs = 0;
                            this.iapRetryCounter = 0;
                        }
                        break;

                    case 100:
                        if (!this.iapReadBeginAnswer())
                        {
                            this.iapExeTimerMs += 50;
                            if (this.iapExeTimerMs >= 0x3e8)
                            {
                                this.iapRetryCounter++;
                                if (this.iapRetryCounter >= 10)
                                {
                                    this.iapExeStep = 0;
                                    e.IsError = true;
                                    e.Message = Resources.Msg_启动IAP失败 + "\r\n";
                                    this.OnMessageSend(this, e);
                                    break;
                                }
                                this.iapSendBeginCommand(this.appDataBaseAddr);
                                this.iapExeTimerMs = 0;
                            }
                        }
                        else
                        {
                            // The begin answer has arrived, so the transfer starts at offset 0 and
                            // an event with IsError false and no message is raised.
                            this.iapDataSendCounter = 0;
                            this.iapSendFlashData();
                            this.iapExeStep = 200;
                            this.iapExeTimerMs = 0;
                            this.iapRetryCounter = 0;
                            e.IsError = false;
                            this.OnMessageSend(this, e);
                        }
                        break;

                    case 200:
                    {
                        if (this.iapReadDataAnswer())
                        {
                            // The counter advances only after the device confirms the chunk, so a
                            // timeout resends the same chunk.
                            this.iapDataSendCounter += 0x80;
                            this.iapUpdateProBar();
                            // Since appDataLen is a multiple of 256, the counter lands exactly on
                            // it; a 512-byte image ends after four chunks with the counter at 512.
                            if (this.iapDataSendCounter >= this.appDataLen)
                            {
                                int addr = this.appDataBaseAddr + this.iapDataSendCounter;
                                this.iapSendEndCommand(addr, this.appDataVerifySum);
                                this.iapExeStep = 300;
                                this.iapExeTimerMs = 0;
                                this.iapRetryCounter = 0;
                            }
                            else
                            {
                                this.iapSendFlashData();
                                this.iapExeStep = 200;
                                this.iapExeTimerMs = 0;
                                this.iapRetryCounter = 0;
                            }
                            break;
                        }
                        this.iapExeTimerMs += 50;
                        if (this.iapExeTimerMs >= 0x3e8)
                        {
                            this.iapRetryCounter++;
                            if (this.iapRetryCounter < 10)
                            {
                                this.iapSendFlashData();
                                this.iapExeStep = 200;
                                this.iapExeTimerMs = 0;
                            }
                            else
                            {
                                this.iapExeStep = 0;
                                e.IsError = true;
                                e.Message = Resources.Msg_IAP失败请重启程序后重试;
                                this.OnMessageSend(this, e);
                            }
                        }
                        break;
                    }
                    case 300:
                        if (this.iapReadEndAnswer())
                        {
                            this.iapExeStep = 0;
                            e.IsError = false;
                            e.Message = Resources.Msg_UpdateFirmwareSucceed;
                            this.OnMessageSend(this, e);
                        }
                        else
                        {
                            this.iapExeTimerMs += 50;
                            if (this.iapExeTimerMs >= 0x3e8)
                            {
                                this.iapRetryCounter++;
                                if (this.iapRetryCounter >= 20)
                                {
                                    this.iapExeStep = 0;
                                    e.IsError = true;
                                    e.Message = Resources.Msg_IAP失败请重启程序后重试;
                                    this.OnMessageSend(this, e);
                                }
                                else
                                {
                                    // Resends the end command with the same address.
                                    int num5 = this.appDataBaseAddr + this.iapDataSendCounter;
                                    this.iapSendEndCommand(num5, this.appDataVerifySum);
                                    this.iapExeTimerMs = 0;
                                }
                            }
                        }
                        break;

                    // An unknown step returns to idle without an event.
                    default:
                        this.iapExeStep = 0;
                        break;
                }
            }
        }

        /// <summary>
        /// Opens the file, parses it into the image and, on success, computes the byte sum. Failing
        /// to open returns false without an event; parse failures have already raised their own
        /// event.
        /// </summary>
        private bool loadAppFile(string fileName)
        {
            StreamReader reader;
            try
            {
                FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                reader = new StreamReader(stream);
            }
            catch
            {
                return false;
            }
            if (!this.loadAppProgramData(reader))
            {
                reader.Close();
                return false;
            }
            reader.Close();
            this.accountAppVerifySum();
            return true;
        }

        private void accountAppVerifySum()
        {
            this.appDataVerifySum = 0;
            for (int i = 0; i < this.appDataLen; i++)
            {
                this.appDataVerifySum += this.appDataPool[i];
            }
        }

        /// <summary>
        /// Parses Intel HEX records in order into appDataPool, at offsets relative to the
        /// configured base for the current device entry. Data must start exactly at the base,
        /// continue without gaps and stay inside the configured maximum size. Only an end record
        /// (type 1) gives success. Reaching end of file, an invalid line, or a record type other
        /// than 0, 1, 4 or 5 raises an error event and returns false.
        /// </summary>
        private bool loadAppProgramData(StreamReader reader)
        {
            string lineString = null;
            HexLineData lineData = new HexLineData();
            // num is the absolute address the next data record must have; num2 holds the upper 16
            // address bits from the last type 4 record.
            int num = AppData.PCConfigTab[AppData.CurPcIndex].appFileBaseAddr;
            int num2 = 0;
            this.appDataLen = 0;
            this.appDataBaseAddr = AppData.PCConfigTab[AppData.CurPcIndex].appFileBaseAddr;
            UpdFirmwareEventArgs e = new UpdFirmwareEventArgs();
            while (true)
            {
                try
                {
                    lineString = reader.ReadLine();
                }
                catch
                {
                    e.Message = Resources.Msg_加载应用程序文件失败无法读取文件;
                    e.IsError = true;
                    break;
                }
                if (!this.getHexLineData(lineString, lineData))
                {
                    break;
                }
                if (lineData.type == 0)
                {
                    // Example: after a type 4 record with bytes 08 00, a data record at 0x4000 has
                    // absolute address 0x08004000. With a base of 0x08004000 it is stored at
                    // offset 0.
                    int num3 = num2 + lineData.addr;
                    if (num3 < AppData.PCConfigTab[AppData.CurPcIndex].appFileBaseAddr)
                    {
                        e.Message = Resources.Msg_加载应用程序文件失败地址不匹配;
                        e.IsError = true;
                        break;
                    }
                    int num4 = num3 - AppData.PCConfigTab[AppData.CurPcIndex].appFileBaseAddr;
                    int num5 = num4 + lineData.paraNum;
                    // Both the start offset and the end (offset plus byte count) must fit within
                    // appFileSizeMax.
                    if ((num4 >= AppData.PCConfigTab[AppData.CurPcIndex].appFileSizeMax) || (num5 > AppData.PCConfigTab[AppData.CurPcIndex].appFileSizeMax))
                    {
                        e.Message = Resources.Msg_加载应用程序文件失败地址不匹配;
                        e.IsError = true;
                        break;
                    }
                    // Contiguity check. Because num starts at the base, the first data record must
                    // also be at the base.
                    if (num3 != num)
                    {
                        e.Message = Resources.Msg_加载应用程序文件失败地址不连续;
                        e.IsError = true;
                        break;
                    }
                    num += lineData.paraNum;
                    Array.Copy(lineData.para, 0, this.appDataPool, num4, lineData.paraNum);
                    this.appDataLen += lineData.paraNum;
                    continue;
                }
                if (lineData.type == 1)
                {
                    // Pads with 0xFF up to the next multiple of 256: 300 bytes become 512, with
                    // bytes 300 to 511 set to 0xFF. A length that is already aligned, or zero,
                    // stays as it is.
                    if ((this.appDataLen % 0x100) != 0)
                    {
                        int num7 = this.appDataLen / 0x100;
                        num7 = num7 * 0x100;
                        num7 += 0x100;
                        for (int i = this.appDataLen; i < num7; i++)
                        {
                            this.appDataPool[i] = 0xff;
                        }
                        this.appDataLen = num7;
                    }
                    return true;
                }
                if (lineData.type == 4)
                {
                    // A type 4 record without exactly two data bytes is skipped.
                    if (lineData.paraNum != 2)
                    {
                        continue;
                    }
                    num2 = lineData.para[0];
                    num2 = num2 << 8;
                    num2 += lineData.para[1];
                    num2 = num2 << 0x10;
                    continue;
                }
                // Type 5 records fall through here and are ignored.
                if (lineData.type != 5)
                {
                    e.Message = Resources.Msg_加载应用程序文件失败无法识别的HEX记录类型;
                    e.IsError = true;
                    break;
                }
            }
            // Leaving the loop without a specific error means a line could not be read as a HEX
            // record or the file ended before an end record.
            if (!e.IsError)
            {
                e.Message = Resources.Msg_加载应用程序文件失败文件乱码;
                e.IsError = true;
            }
            this.OnMessageSend(this, e);
            return false;
        }

        /// <summary>
        /// Parses one record of the form ":LLAAAATT&lt;data&gt;CC" in hex pairs: count LL at most
        /// 0x20, a big-endian 16-bit address, the type, LL data bytes and a final pair. The line
        /// length must be exactly 11 + 2·LL, so ":00000001FF" at 11 characters is the shortest.
        /// Fills lineData in place and returns false on any pair that is not hex; the final pair
        /// must be valid hex too.
        /// </summary>
        private bool getHexLineData(string lineString, HexLineData lineData)
        {
            if ((lineString == null) || (lineString.Length < 11))
            {
                return false;
            }
            if (lineString[0] != ':')
            {
                return false;
            }
            int @byte = this.getByte(lineString[1], lineString[2]);
            if (@byte == -1)
            {
                return false;
            }
            if (@byte > 0x20)
            {
                return false;
            }
            if (((@byte * 2) + 11) != lineString.Length)
            {
                return false;
            }
            lineData.paraNum = (byte) @byte;
            @byte = this.getByte(lineString[3], lineString[4]);
            if (@byte == -1)
            {
                return false;
            }
            lineData.addr = (ushort) (@byte << 8);
            @byte = this.getByte(lineString[5], lineString[6]);
            if (@byte == -1)
            {
                return false;
            }
            lineData.addr = (ushort) (lineData.addr | ((ushort) @byte));
            @byte = this.getByte(lineString[7], lineString[8]);
            if (@byte == -1)
            {
                return false;
            }
            lineData.type = (byte) @byte;
            for (int i = 0; i < lineData.paraNum; i++)
            {
                @byte = this.getByte(lineString[9 + (i * 2)], lineString[10 + (i * 2)]);
                if (@byte == -1)
                {
                    return false;
                }
                lineData.para[i] = (byte) @byte;
            }
            @byte = this.getByte(lineString[9 + (lineData.paraNum * 2)], lineString[10 + (lineData.paraNum * 2)]);
            return (@byte != -1);
        }

        /// <summary>
        /// Converts two hex digits of either case into a value from 0 to 255, high digit first, and
        /// returns -1 if either is not a hex digit. Example: 'a' and 'F' give 0xAF.
        /// </summary>
        private int getByte(char c0, char c1)
        {
            int num;
            if ((c0 >= '0') && (c0 <= '9'))
            {
                num = (c0 - '0') << 4;
            }
            else if ((c0 >= 'A') && (c0 <= 'F'))
            {
                num = ((c0 - 'A') + 10) << 4;
            }
            else
            {
                if ((c0 < 'a') || (c0 > 'f'))
                {
                    return -1;
                }
                num = ((c0 - 'a') + 10) << 4;
            }
            if ((c1 >= '0') && (c1 <= '9'))
            {
                num |= c1 - '0';
            }
            else if ((c1 >= 'A') && (c1 <= 'F'))
            {
                num |= (c1 - 'A') + 10;
            }
            else
            {
                if ((c1 < 'a') || (c1 > 'f'))
                {
                    return -1;
                }
                num |= (c1 - 'a') + 10;
            }
            return num;
        }

        /// <summary>
        /// Leaves the VID and PID at 0, so set DeviceVid and DevicePid before opening.
        /// </summary>
        public TDPcFanDrive()
        {
        }

        public TDPcFanDrive(ushort usbDeviceVid, ushort usbDevicePid)
        {
            this._usbDeviceVid = usbDeviceVid;
            this._usbDevicePid = usbDevicePid;
        }

        /// <summary>
        /// This and the control commands below each send one frame through mouseSendCommand and
        /// return whether it was written. Replies arrive asynchronously through the response
        /// thread, so true does not mean the device answered.
        /// </summary>
        public bool TestCommu()
        {
            return this.mouseSendCommand(0, null, 0, 0);
        }

        public bool SetGestureFunc(byte bGesture, byte bFunc)
        {
            byte[] para = new byte[] { bGesture, bFunc };
            return this.mouseSendCommand(0x40, para, 0, 2);
        }

        public bool GetGestureFunc(byte bGesture)
        {
            byte[] para = new byte[] { bGesture };
            return this.mouseSendCommand(0x41, para, 0, 1);
        }

        /// <summary>
        /// The response thread's continuous receive mode is switched only after the command was
        /// written: on for 1, off for any other value.
        /// </summary>
        public bool SetFanDataSendSwitch(byte b)
        {
            byte[] para = new byte[] { b };
            if (this.mouseSendCommand(0x54, para, 0, 1))
            {
                if (b == 1)
                {
                    this._pcFanResponseThread.ContinuousRecv = true;
                }
                else
                {
                    this._pcFanResponseThread.ContinuousRecv = false;
                }
                return true;
            }
            return false;
        }

        public bool SetLedPeriod(ushort value)
        {
            byte[] data = CommonUtil.shortToBytes(value);
            return this.mouseSendCommand(12, data, 0, 2);
        }

        public bool SetLedBrightness(byte bBright)
        {
            byte[] para = new byte[] { bBright };
            return this.mouseSendCommand(0x62, para, 0, 1);
        }

        public bool GetLedPeriod()
        {
            return this.mouseSendCommand(13, null, 0, 0);
        }

        public bool GetLedBrightness()
        {
            return this.mouseSendCommand(0x63, null, 0, 0);
        }

        public bool GetLedMode()
        {
            return this.mouseSendCommand(9, null, 0, 0);
        }

        public bool GetLedColor()
        {
            return this.mouseSendCommand(11, null, 0, 0);
        }

        public bool SetFanSwitch(byte bIndex, byte bSwitch)
        {
            byte[] para = new byte[] { bIndex, bSwitch };
            return this.mouseSendCommand(80, para, 0, 2);
        }

        public bool GetFanSwitch(byte bIndex)
        {
            byte[] para = new byte[] { bIndex };
            return this.mouseSendCommand(0x51, para, 0, 1);
        }

        public bool SetFanDutyCycle(byte bIndex, byte bValue)
        {
            byte[] para = new byte[] { bIndex, bValue };
            return this.mouseSendCommand(0x52, para, 0, 2);
        }

        public bool GetFanDutyCycle(byte bIndex)
        {
            byte[] para = new byte[] { bIndex };
            return this.mouseSendCommand(0x53, para, 0, 1);
        }

        public bool GetFanDataSendSwitch()
        {
            return this.mouseSendCommand(0x55, null, 0, 0);
        }

        public bool GetFanSpeed()
        {
            return this.mouseSendCommand(0x56, null, 0, 0);
        }

        public bool SetFanFrequency(ushort value)
        {
            byte[] data = CommonUtil.shortToBytes(value);
            return this.mouseSendCommand(0x58, data, 0, 2);
        }

        public bool GetFanFrequency()
        {
            return this.mouseSendCommand(0x59, null, 0, 0);
        }

        /// <summary>
        /// Sends three bytes only when converting the color's HTML text, with '#' removed, returns
        /// 3; otherwise nothing is sent and false is returned.
        /// </summary>
        public bool SetLedColor(Color color)
        {
            byte[] para = new byte[0xef];
            if (ValStr.hexStrToByteValArray(ColorTranslator.ToHtml(color).TrimStart(new char[] { '#' }), para, 0xef) != 3)
            {
                return false;
            }
            return this.mouseSendCommand(10, para, 0, 3);
        }

        public bool SetLedMode(byte bMode)
        {
            byte[] para = new byte[] { bMode };
            return this.mouseSendCommand(8, para, 0, 1);
        }

        public bool GetVersion()
        {
            return this.mouseSendCommand(1, null, 0, 0);
        }

        /// <summary>
        /// Opens a closed link, which also starts the response thread, or closes a link that HidCom
        /// reports gone. Both transitions reset hrMeaSw, hrSendSw, ppgSendSw and startCtr.
        /// </summary>
        public void hidComCtrWork()
        {
            if (!this.thisHidComOpened)
            {
                this.OpenHidCom();
                if (this.thisHidComOpened)
                {
                    this.hrMeaSw = 0;
                    this.hrSendSw = 0;
                    this.ppgSendSw = 0;
                    this.startCtr = false;
                }
            }
            else if (!this.thisHidCom.deviceOpened)
            {
                this.CloseHidCom();
                this.hrMeaSw = 0;
                this.hrSendSw = 0;
                this.ppgSendSw = 0;
                this.startCtr = false;
            }
        }

        /// <summary>
        /// Appends whatever HidCom returns into the free tail of the pool; when the pool is full,
        /// count is 0. Read errors are swallowed and leave the pool unchanged.
        /// </summary>
        public void uartReceWork()
        {
            int count = 0x400 - this.uartPollFrameCounter;
            try
            {
                int num2 = this.thisHidCom.Read(this.uartPollFramePool, this.uartPollFrameCounter, count);
                if (num2 > 0)
                {
                    this.uartPollFrameCounter += num2;
                }
            }
            catch{}
        }

        /// <summary>
        /// Removes num bytes from the front, or all bytes when num is negative or larger than the
        /// buffered count, and clears the header flag.
        /// </summary>
        private void mousePollFrameClear(int num)
        {
            if ((num < 0) || (num > this.uartPollFrameCounter))
            {
                num = this.uartPollFrameCounter;
            }
            this.uartPollFrameHeadOk = false;
            this.uartPollFrameCounter -= num;
            if (this.uartPollFrameCounter != 0)
            {
                Array.Copy(this.uartPollFramePool, num, this.uartPollFramePool, 0, this.uartPollFrameCounter);
            }
        }

        /// <summary>
        /// Runs the same header scan as iapPollFrameHead, but returns the frame length L + 5, or 0
        /// if none is found, and leaves setting the header state to the caller.
        /// </summary>
        private int mousePollFrameHead()
        {
            if (this.uartPollFrameCounter < 5)
            {
                return 0;
            }
            int index = 0;
            int num2 = this.uartPollFrameCounter;
            while (num2 >= 3)
            {
                if (this.uartPollFramePool[index] != 170)
                {
                    index++;
                    num2--;
                    continue;
                }
                byte markLen = this.uartPollFramePool[index + 1];
                if ((markLen >= 1) && (markLen <= 240))
                {
                    byte num4 = this.uartPollFramePool[index];
                    num4 += this.uartPollFramePool[index + 1];
                    if (num4 == this.uartPollFramePool[index + 2])
                    {
                        if ((num2 != this.uartPollFrameCounter) && (num2 != 0))
                        {
                            Array.Copy(this.uartPollFramePool, index, this.uartPollFramePool, 0, num2);
                        }
                        this.uartPollFrameCounter = num2;
                        return markLen + 5;
                    }
                    index++;
                    num2--;
                }
                else
                {
                    index++;
                    num2--;
                }
            }
            while ((num2 != 0) && (this.uartPollFramePool[index] != 170))
            {
                index++;
                num2--;
            }
            if ((num2 != this.uartPollFrameCounter) && (num2 != 0))
            {
                Array.Copy(this.uartPollFramePool, index, this.uartPollFramePool, 0, num2);
            }
            this.uartPollFrameCounter = num2;
            return 0;
        }

        /// <summary>
        /// Unlike the IAP tail check, it also requires the closing 0x55 right after the XOR byte,
        /// and it leaves the pool untouched either way.
        /// </summary>
        private bool mousePollFrameTail()
        {
            int num = this.uartPollFrameMarkLen - 2;
            byte num2 = 0;
            for (int i = 0; i < num; i++)
            {
                num2 = (byte) (num2 ^ this.uartPollFramePool[i]);
            }
            return ((this.uartPollFramePool[num] == num2) && (this.uartPollFramePool[num + 1] == 0x55));
        }

        /// <summary>
        /// On a bad tail, one byte (the 0xAA) is dropped and the header flag cleared, so the next
        /// call rescans.
        /// </summary>
        private bool mousePollFrame()
        {
            if (this.uartPollFrameCounter >= 5)
            {
                if (!this.uartPollFrameHeadOk)
                {
                    int num = this.mousePollFrameHead();
                    if (num == 0)
                    {
                        return false;
                    }
                    this.uartPollFrameHeadOk = true;
                    this.uartPollFrameMarkLen = num;
                }
                if (this.uartPollFrameCounter < this.uartPollFrameMarkLen)
                {
                    return false;
                }
                if (!this.mousePollFrameTail())
                {
                    this.mousePollFrameClear(1);
                    return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Copies a complete frame into the shared uartReceData, creating it on first use, and
        /// removes the frame from the pool.
        /// </summary>
        public bool mouseReadFrame()
        {
            if (!this.mousePollFrame())
            {
                return false;
            }
            if (this.uartReceData == null)
            {
                this.uartReceData = new UartReceData();
            }
            Array.Copy(this.uartPollFramePool, 0, this.uartReceData.UartFramePool, 0, this.uartPollFrameMarkLen);
            this.uartReceData.UartFramePoolLength = this.uartPollFrameMarkLen;
            this.mousePollFrameClear(this.uartPollFrameMarkLen);
            return true;
        }

        /// <summary>
        /// Drains every complete frame. Each one overwrites uartReceData, so only the last remains
        /// afterwards.
        /// </summary>
        private void mouseReceWork()
        {
            while (this.mouseReadFrame())
            {
            }
        }

        public UartReceData GetUartReceFramePool()
        {
            return this.uartReceData;
        }

        /// <summary>
        /// Sets startCtr when hrMeaSw, hrSendSw and ppgSendSw are all 1, and clears it otherwise.
        /// </summary>
        private void mouseUpdateControls()
        {
            if ((this.hrMeaSw == 1) && (this.hrSendSw == 1) && (this.ppgSendSw == 1))
            {
                if (!this.startCtr)
                {
                    this.startCtr = true;
                }
            }
            else if (this.startCtr)
            {
                this.startCtr = false;
            }
        }

        /// <summary>
        /// Uses the same frame layout as iapSendCommand, but opens the device on demand, returns
        /// false for payloads above 239 bytes, and after writing tells the response thread to start
        /// receiving. Exceptions are logged on a thread-pool thread through UploadLogAsync and give
        /// false.
        /// </summary>
        private bool mouseSendCommand(byte command, byte[] para, int rel, int num)
        {
            bool flag;
            try
            {
                if (this.thisHidCom == null)
                {
                    return false;
                }
                if (!this.thisHidCom.deviceOpened && !this.OpenHidCom())
                {
                    return false;
                }
                if ((num < 0) || (num > 0xef))
                {
                    return false;
                }
                byte num2 = (byte) (num + 1);
                byte[] source = new byte[num2 + 5];
                int index = 0;
                source[index++] = 170;
                source[index++] = num2;
                byte num3 = 0;
                for (int i = 0; i < index; i++)
                {
                    num3 += source[i];
                }
                source[index++] = num3;
                source[index++] = command;
                if (num != 0)
                {
                    Array.Copy(para, rel, source, index, num);
                    index += num;
                }
                byte num5 = 0;
                for (int j = 0; j < index; j++)
                {
                    num5 = (byte) (num5 ^ source[j]);
                }
                source[index++] = num5;
                source[index++] = 0x55;
                this.thisHidCom.Write(source, 0, index);
                this._pcFanResponseThread.StartRecv();
                flag = true;
            }
            catch (Exception exception)
            {
                ThreadPool.QueueUserWorkItem(new WaitCallback(CommonUtil.UploadLogAsync), "error|PcFanSendCommand|" + exception.Message);
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// True only when both this class's flag and HidCom's own state say the device is open.
        /// </summary>
        public bool IsDeviceOpened()
        {
            return (this.thisHidComOpened && this.thisHidCom.deviceOpened);
        }

        /// <summary>
        /// On success it also starts a fresh response thread, so the thread belongs to the latest
        /// opened link.
        /// </summary>
        public bool OpenHidCom()
        {
            try
            {
                string snStr = null;
                if (this.thisHidCom.OpenDevice(this._usbDeviceVid, this._usbDevicePid,ref snStr))
                {
                    this.thisHidComOpened = true;
                    this.StartResponseThread();
                    return true;
                }
            }
            catch{}
            return false;
        }

        /// <summary>
        /// The flag is cleared before closing, so it reads closed even if CloseDevice throws.
        /// Failures are logged on a thread-pool thread and return false.
        /// </summary>
        public bool CloseHidCom()
        {
            bool flag = true;
            try
            {
                this.thisHidComOpened = false;
                this.thisHidCom.CloseDevice();
            }
            catch(Exception exception)
            {
                ThreadPool.QueueUserWorkItem(new WaitCallback(CommonUtil.UploadLogAsync), "error|CloseHidCom|" + exception.Message);
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// The response thread is stopped only if the device was open and closing succeeded.
        /// </summary>
        public void CloseDevice()
        {
            if (this.thisHidCom.deviceOpened && this.CloseHidCom())
            {
                this.EndResponseThread();
            }
        }

        /// <summary>
        /// Stops receiving first, then ends the thread; the object itself is kept.
        /// </summary>
        public void EndResponseThread()
        {
            if (this._pcFanResponseThread != null)
            {
                this._pcFanResponseThread.EndRecv();
                this._pcFanResponseThread.EndRecvThread();
            }
        }

        /// <summary>
        /// A previous thread is ended and unsubscribed before the new one replaces it, so only the
        /// new thread's events reach the handler here.
        /// </summary>
        public void StartResponseThread()
        {
            if (this._pcFanResponseThread != null)
            {
                this.EndResponseThread();
                this._pcFanResponseThread.MessageSend -= new TDPcFanFrameThread.MessageEventHandler(this.PcFanResponseThread_MessageSend);
            }
            this._pcFanResponseThread = new TDPcFanFrameThread();
            this._pcFanResponseThread.MessageSend += new TDPcFanFrameThread.MessageEventHandler(this.PcFanResponseThread_MessageSend);
            this._pcFanResponseThread.StartRecvThread(this);
        }

        /// <summary>
        /// Forwards each response to the main form with Invoke, which runs the handler on the
        /// form's thread and blocks this thread until the handler returns.
        /// </summary>
        private void PcFanResponseThread_MessageSend(object sender, PcFanEventArgs e)
        {
            MessageHandler handler = new MessageHandler(AppData.MAIN_FORM.ResponsePcFanMessge);
            AppData.MAIN_FORM.Invoke(handler, new object[] { e });
        }

        public ushort DeviceVid
        {
            get
            {
                return this._usbDeviceVid;
            }
            set
            {
                this._usbDeviceVid = value;
            }
        }

        public ushort DevicePid
        {
            get
            {
                return this._usbDevicePid;
            }
            set
            {
                this._usbDevicePid = value;
            }
        }

        /// <summary>
        /// Signature of the FirmwareMessageSend handlers.
        /// </summary>
        public delegate void BrushFirmwareEventHandler(object sender, UpdFirmwareEventArgs e);

        public delegate void MessageHandler(PcFanEventArgs e);
    }
}
