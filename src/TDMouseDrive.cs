/*
 * Drives a HID-attached mouse over a framed protocol. Every request is wrapped by mouseSendCommand
 * or iapSendCommand as 0xAA, length, head check, command, parameters, XOR check and 0x55. Replies
 * are read into one shared 1 KB buffer by uartReceWork and cut into frames by the poll functions.
 * Long jobs (writing or reading an LED script row by row, reading one key's macro and remap data,
 * flashing firmware from an Intel HEX file) run as blocking loops on the caller's thread, ticking
 * every 50 ms through integer state machines with per-step timeouts and retry limits.
 * mouseParseFrame only stores reply results in uartRece* fields, which the state machines compare
 * with what they are waiting for; progress and outcomes leave through events carrying
 * UpdFirmwareEventArgs.
 */
using System;
using HID_COM;
using System.IO;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using DeviceManage.model;

namespace DeviceManage
{
    public partial class TDMouseDrive
    {
        // 驱动应用层使用的文件规模
        private const int ledFileMaxRowNum = 512; //文件最多可使用数据行数
        /// <summary>
        /// One script row is 128 bytes, both in the local file and as the record carried by the
        /// write-row and read-row commands; the firmware flasher also reuses this value as its
        /// chunk size.
        /// </summary>
        private const int ledFileRecordLen = 128; //文件数据记录长度

        // LED灯配置，组合灯定义
        private const int ledFileLedNum = 37; //组合对象最多个数
        /// <summary>
        /// Only the first 24 colour slots of a row hold data; the save and load code use the
        /// literal 24, and saving pads the remaining slots up to ledFileLedNum with zero triples.
        /// </summary>
        private const int ledLatticeLedNum = 24; // 乾坤罗盘点阵LED个数
        private const int ledLatticeLogoLedNum = 16; // 乾坤罗盘点阵LOGO面LED个数
        private const int ledLatticeSideLedNum = 6; // 乾坤罗盘点阵侧面LED个数
        /// <summary>
        /// Besides LED numbering, the 0..15 logo range is also the accepted range of device file
        /// numbers in WriteLedFile and ReadLedFile.
        /// </summary>
        private const int ledLatticeLogoLedSnMin = 0; //LED序号值0代表标志
        private const int ledLatticeLogoLedSnMax = 15;
        private const int ledLatticeSideLedSnMin = 16; //LED序号值16代表面侧
        private const int ledLatticeSideLedSnMax = 21;
        private const int ledLatticeWheelLedSn = 22; //LED序号值22滚轮下
        private const int ledLatticeDpiLedSn = 23; //LED序号值23DPI区域

        // LED文件传输最大行数
        private const int ledLibMaxSentNum = 512;
        // LED句子LED个数
        private const int ledLibLedNum = 24;

        // 串口通讯协议帧设计
        private const int frameHeadLen = 3;
        /// <summary>
        /// Frame layout: 0xAA, length byte, head check (0xAA plus length, modulo 256), command
        /// byte, parameters, XOR of all previous bytes, 0x55. The length byte counts the command
        /// plus parameters, so it stays within 1..240.
        /// </summary>
        private const int frameDataLenMin = 1;
        private const int frameDataLenMax = 240;
        private const int frameTailLen = 2;
        /// <summary>
        /// Three head bytes plus two tail bytes; adding this to the length byte gives the whole
        /// frame size, e.g. length 2 (command plus one parameter) gives a 7-byte frame.
        /// </summary>
        private const int framePlusLen = 5;
        private const int frameLenMin = 5;
        private const int frameLenMax = 245; // =240+5
        /// <summary>
        /// Parameter count limits for sending; the maximum is one below frameDataLenMax because the
        /// command byte also counts toward the length byte.
        /// </summary>
        private const int frameParaLenMin = 0;
        private const int frameParaLenMax = 239;
        private const int frameParaPosi = 4;

        // LED脚本管理
        private LedSent copyRowSent = new LedSent();
        private bool configChanged = false;
        /// <summary>
        /// In-memory LED script. ledLibSentNum below counts the valid leading entries;
        /// loadSentGroup and the device read fill it, while saveSentGroup and the device write
        /// state machine read it.
        /// </summary>
        private LedSent[] ledLibSentGroup = new LedSent[ledLibMaxSentNum];

        // 鼠标枚举产生设备自动连接
        private int thisHidComOpenCtrTimer = 0;
        //鼠标操作控制
        private bool mouseDebugStatus = false;
        private int mouseEnterDebugCtrTimer = 0;
        private int mouseEnterDebugCtrCounter = 0;
        private int mouseExitDebugCtrTimer = 0;
        private int mouseExitDebugCtrCounter = 0;

        private bool mouseDebugColorStatus = false;
        private int mouseEnterDebugColorCtrTimer = 0;
        private int mouseEnterDebugColorCtrCounter = 0;
        private int mouseExitDebugColorCtrTimer = 0;
        private int mouseExitDebugColorCtrCounter = 0;

        // 鼠标存取LED文件
        private string ledFilePathName = null;
        private bool copyRowValid = false;
        private int ledLibSentNum = 0;

        /// <summary>
        /// State of the script-write job: target file number, current row, step number, a timer
        /// advanced 50 ms per tick, and a retry counter reset for each row.
        /// </summary>
        private byte mouseWriteFileExeFileNo = 0;
        private ushort mouseWriteFileExeRowNo = 0;
        private int mouseWriteFileExeStep = 0;
        private int mouseWriteFileExeTimer = 0;
        private int mouseWriteFileExeCounter = 0;

        /// <summary>
        /// State of the script-read job, laid out the same way as the write job's fields.
        /// </summary>
        private byte mouseReadFileExeFileNo = 0;
        private ushort mouseReadFileExeRowNo = 0;
        private int mouseReadFileExeStep = 0;
        private int mouseReadFileExeTimer = 0;
        private int mouseReadFileExeCounter = 0;

        /// <summary>
        /// Reply mailboxes filled by mouseParseFrame. Each state machine clears its Ans flag right
        /// after sending, then accepts only a reply whose file and row numbers match what it sent.
        /// </summary>
        private bool uartReceWriteFileAns = false;
        private byte uartReceWriteFileFileNo = 0;
        private ushort uartReceWriteFileRowNo = 0;
        private byte uartReceWriteFileResult = 0;
        private bool uartReceReadFileAns = false;
        private byte uartReceReadFileFileNo = 0;
        private ushort uartReceReadFileRowNo = 0;
        private byte uartReceReadFileResult = 0;
        /// <summary>
        /// Reused for every read-row reply, so the read state machine copies it before storing.
        /// </summary>
        private LedSent uartReceReadFileSent = new LedSent();

        // 鼠标FLASH按键组合映射信息管理
        private RemapInfo[] remapInfoGroup = new RemapInfo[6];
        /// <summary>
        /// This array and remapInfoGroup hold one entry per physical key, six keys indexed by
        /// curPhyKeyNo.
        /// </summary>
        private MacroFile[] macroFileGroup = new MacroFile[6];
        private MacroRecord macroFileGridCopyRecord = new MacroRecord();
        private string computerFilePathName = null;
        /// <summary>
        /// Selected physical key; clearCurKeyConfigData and MouseReadCurKeyConfig act on this
        /// index.
        /// </summary>
        private int curPhyKeyNo = 0;
        private bool macroFileGridCopyRecordValid = false;

        // 鼠标直接存取FLASH按键配置信息
        private int mouseAccessKeyConfigOp = 0;
        /// <summary>
        /// mouseAccessKeyConfigOp acts as a busy marker: MouseReadCurKeyConfig sets it to 1 and its
        /// state machine sets it back to 0. This timer accumulates 50 ms per tick and feeds the
        /// progress bar.
        /// </summary>
        private int mouseAccessKeyConfigPerTimer = 0;

        // 鼠标读取当前选中按键组合映射信息
        private int mouseReadCurKeyConfigExeStep = 0;
        /// <summary>
        /// Timeout and retry state of the read-current-key job; ExePhy captures the key number at
        /// start so the job keeps one key for its whole run.
        /// </summary>
        private int mouseReadCurKeyConfigExeTimer = 0;
        private int mouseReadCurKeyConfigExeCounter = 0;
        private int mouseReadCurKeyConfigExePhy = 0;
        private int mouseReadCurKeyConfigExeRecordNo = 0;

        // 鼠标写入当前选中按键组合映射信息
        private int mouseWriteCurKeyConfigExeStep = 0;
        private int mouseWriteCurKeyConfigExeTimer = 0;
        private int mouseWriteCurKeyConfigExeCounter = 0;
        private int mouseWriteCurKeyConfigExePhy = 0;
        private int mouseWriteCurKeyConfigExeRecordNo = 0;

        // 鼠标读取所有按键组合映射信息
        private int mouseReadAllKeyConfigExeStep = 0;
        private int mouseReadAllKeyConfigExeTimer = 0;
        private int mouseReadAllKeyConfigExeCounter = 0;
        private int mouseReadAllKeyConfigExePhy = 0;
        private int mouseReadAllKeyConfigExeRecordNo = 0;

        // 鼠标写入所有按键组合映射信息
        private int mouseWriteAllKeyConfigExeStep = 0;
        private int mouseWriteAllKeyConfigExeTimer = 0;
        private int mouseWriteAllKeyConfigExeCounter = 0;
        private int mouseWriteAllKeyConfigExePhy = 0;
        private int mouseWriteAllKeyConfigExeRecordNo = 0;

        /// <summary>
        /// Reply mailboxes for remap and macro commands, filled by mouseParseFrame and matched by
        /// key number and record number.
        /// </summary>
        private bool uartReceSetRemapInfoAns = false;
        private int uartReceSetRemapInfoResult = 0;
        private int uartReceSetRemapInfoPhy = 0;
        private bool uartReceGetRemapInfoAns = false;
        private int uartReceGetRemapInfoResult = 0;
        private int uartReceGetRemapInfoPhy = 0;
        private RemapInfo uartReceGetRemapInfoInfo = null;
        private bool uartReceWriteMacroRecordAns = false;
        private int uartReceWriteMacroRecordResult = 0;
        private int uartReceWriteMacroRecordPhy = 0;
        private int uartReceWriteMacroRecordNo = 0;
        private bool uartReceReadMacroRecordAns = false;
        private int uartReceReadMacroRecordResult = 0;
        private int uartReceReadMacroRecordPhy = 0;
        private int uartReceReadMacroRecordNo = 0;
        private MacroRecord uartReceReadMacroRecordRecord = null;
        /// <summary>
        /// Set when a macro-record reply carries bytes that byteStreamToMacroRecord rejects; the
        /// reader treats that record number as the end of the macro.
        /// </summary>
        private bool uartReceReadMacroRecordFileEnd = false;

        // 鼠标通讯处理
        private ushort _usbDeviceVid;
        private ushort _usbDevicePid;
        private HidCom thisHidCom = new HidCom();
        private bool thisHidComOpened = false;
        /// <summary>
        /// Raw receive buffer shared by the normal parser and the firmware parser;
        /// uartPollFrameCounter counts the valid bytes from index 0.
        /// </summary>
        private byte[] uartPollFramePool = new byte[1 * 1024];
        private int uartPollFrameCounter = 0;
        /// <summary>
        /// True once a valid header sits at index 0; uartPollFrameMarkLen then holds that frame's
        /// total length, so later calls wait for it without searching for the header again.
        /// </summary>
        private bool uartPollFrameHeadOk = false;
        private int uartPollFrameMarkLen = 0;
        /// <summary>
        /// Created lazily by mouseReadFrame and overwritten by each new frame; mouseParseFrame
        /// reads it through GetUartReceFramePool.
        /// </summary>
        private UartReceData uartReceData = null;

        //心率测量与发送开关
        private byte hrMeaSw = 0;
        /// <summary>
        /// The three heart-rate switches (hrMeaSw with the ones below) are reset to 0 whenever
        /// hidComCtrWork opens or closes the device; startCtr is true only while all three are 1.
        /// </summary>
        private byte hrSendSw = 0;
        private byte ppgSendSw = 0;
        private bool startCtr = false;

        // 鼠标命令响应接收线程
        private TDMouseFrameThread _mouseResponseThread = null;

        /// <summary>
        /// Used by StartResponseThread to marshal response-thread messages onto the main form's
        /// thread.
        /// </summary>
        public delegate void MessageHandler(MessageEventArgs e);

        // 鼠标写程序
        #region
        public delegate void BrushFirmwareEventHandler(object sender, UpdFirmwareEventArgs e);
        /// <summary>
        /// Raised for firmware flashing progress and results. It is raised synchronously on the
        /// thread running BrushFirmware, so handlers run inside its 50 ms loop.
        /// </summary>
        public event BrushFirmwareEventHandler FirmwareMessageSend;
        public void OnMessageSend(object sender, UpdFirmwareEventArgs e)
        {
            if (FirmwareMessageSend != null)
            {
                FirmwareMessageSend(sender, e);
            }
        }

        /// <summary>
        /// Flash job step: 0 idle, 1 start, 10 waiting for the test reply, 100 waiting for the
        /// begin reply, 200 sending data chunks, 300 waiting for the end reply.
        /// </summary>
        private int iapExeStep = 0;
        /// <summary>
        /// Length of the loaded image, padded up to a multiple of 256 bytes, so it always divides
        /// evenly into 128-byte chunks.
        /// </summary>
        private int appDataLen = 0;
        /// <summary>
        /// Device address of appDataPool[0], taken from the current mouse's configuration entry.
        /// </summary>
        private int appDataBaseAddr = 0;
        /// <summary>
        /// Plain byte sum of the padded image kept in an int, so it does not wrap for images up to
        /// the 1 MB pool.
        /// </summary>
        private int appDataVerifySum = 0;
        /// <summary>
        /// Elapsed job time in ms, +50 per tick; iapUpdateProBar turns it into used and estimated
        /// total seconds.
        /// </summary>
        private int iapRunTimeMs = 0;
        private int iapExeTimerMs = 0;
        private int iapRetryCounter = 0;
        /// <summary>
        /// One complete firmware-mode reply frame, copied out of the shared buffer by iapReadFrame;
        /// 256 bytes covers the 245-byte frame maximum.
        /// </summary>
        private byte[] uartReceFramePool = new byte[1 * 256];
        private int uartReceFrameLen = 0;
        /// <summary>
        /// Byte offset of the chunk currently being sent, advanced by 128 per acknowledged chunk.
        /// </summary>
        private int iapDataSendCounter = 0;
        /// <summary>
        /// Shared by every loop that calls hidComCtrWork2, so the connection check runs once per 20
        /// ticks, about once a second.
        /// </summary>
        private int ctrTimer = 0;
        /// <summary>
        /// Image buffer indexed by address minus appFileBaseAddr.
        /// </summary>
        private byte[] appDataPool = new byte[1 * 1024 * 1024];
        #endregion

        //鼠标驱动  鼠标脚本处理
        #region
        // LED脚本管理
        public delegate void WriteLedFileEventHandler(object sender, UpdFirmwareEventArgs e);
        /// <summary>
        /// Progress and result events for the LED script write and read jobs, raised synchronously
        /// from their blocking loops.
        /// </summary>
        public event WriteLedFileEventHandler WriteLedFileMessageSend;
        public delegate void ReadLedFileEventHandler(object sender, UpdFirmwareEventArgs e);
        public event ReadLedFileEventHandler ReadLedFileMessageSend;

        /// <summary>
        /// Raises WriteLedFileMessageSend only when a handler is attached.
        /// </summary>
        public void OnWriteFileMessageSend(object sender, UpdFirmwareEventArgs e)
        {
            if (WriteLedFileMessageSend != null)
            {
                WriteLedFileMessageSend(sender, e);
            }
        }
        public void OnReadFileMessageSend(object sender, UpdFirmwareEventArgs e)
        {
            if (ReadLedFileMessageSend != null)
            {
                ReadLedFileMessageSend(sender, e);
            }
        }

        //保存LED脚本
        public void saveLedFile(string fileName)
        {
            // Opens with OpenOrCreate, so an existing file is overwritten from its start; the
            // SetLength call below then cuts off any old tail.
            FileStream fileStream = null;
            BinaryWriter writer = null;
            try
            {
                fileStream = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.Write);
                writer = new BinaryWriter(fileStream);
            }
            catch (Exception)
            {
                // If opening fails, a dialog is shown and nothing is written.
                AppData.CustomMessageBox.ShowDialog(Properties.Resources.Info, Properties.Resources.Msg_保存脚本失败无法打开文件);
                return;
            }
            // 写入脚本
            saveScript(writer);
            // 截去多余内容
            fileStream.SetLength(fileStream.Position);
            // 关闭文件
            writer.Close();
        }
        // 写入脚本
        private bool saveScript(BinaryWriter writer)
        {
            // Turns any exception raised while writing rows into an error dialog and a false
            // result.
            try
            {
                //写入句子
                saveSentGroup(writer);
            }
            catch (Exception)
            {
                AppData.CustomMessageBox.ShowDialog(Properties.Resources.Info, Properties.Resources.Msg_保存脚本失败无法写入文件);
                return false;
            }
            return true;
        }

        // 写入句子
        private void saveSentGroup(BinaryWriter writer)
        {
            // Each row becomes exactly 128 bytes: 5 header bytes, 12 reserved zero bytes, then 37
            // RGB triples, of which only the first 24 hold colours.
            for (int i = 0; i < ledLibSentNum; i++)
            {
                //句子头 5字节
                writer.Write((byte)ledLibSentGroup[i].op);
                // The time value is written as two little-endian bytes, e.g. 528 becomes 0x10,
                // 0x02; anything above 16 bits is dropped.
                writer.Write((byte)ledLibSentGroup[i].time);
                writer.Write((byte)(ledLibSentGroup[i].time >> 8));
                writer.Write((byte)(ledLibSentGroup[i].bright0));
                writer.Write((byte)(ledLibSentGroup[i].bright1));
                //保留区 12字节
                for (int j = 0; j < 12; j++)
                {
                    writer.Write((byte)0x00);
                }

                //组合对象 37x3字节
                int splitFlag = 0;
                // splitFlag is declared outside the loop so the zero-padding loop below continues
                // from slot 24 up to ledFileLedNum.
                for (splitFlag = 0; splitFlag < 24; splitFlag++)
                {
                    writer.Write(ledLibSentGroup[i].color[splitFlag].R);
                    writer.Write(ledLibSentGroup[i].color[splitFlag].G);
                    writer.Write(ledLibSentGroup[i].color[splitFlag].B);
                }

                for (; splitFlag < ledFileLedNum; splitFlag++)
                {
                    writer.Write((byte)0x00);
                    writer.Write((byte)0x00);
                    writer.Write((byte)0x00);
                }
            }
        }

        //打开LED脚本
        public bool loadLedFile(string fileName)
        {
            // FileMode.Open needs the file to exist; a missing or locked file shows a dialog and
            // returns false before any rows are read.
            BinaryReader reader = null;
            try
            {
                FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                reader = new BinaryReader(fileStream);
            }
            catch (Exception)
            {
                AppData.CustomMessageBox.ShowDialog(Properties.Resources.Info, Properties.Resources.Msg_打开脚本文件失败无法打开文件);
                return false;
            }

            // Whatever loadScript returns, the reader is closed before returning.
            bool result = loadScript(reader);

            // 关闭文件
            reader.Close();
            return result;
        }

        // 读出脚本
        private bool loadScript(BinaryReader reader)
        {
            try
            {
                // Any exception escaping loadSentGroup is reported as a read failure with a false
                // result.
                return loadSentGroup(reader);
            }
            catch (Exception)
            {
                AppData.CustomMessageBox.ShowDialog(Properties.Resources.Info, Properties.Resources.Msg_打开脚本文件失败无法读取文件);
                return false;
            }
        }

        // 读出句子
        private bool loadSentGroup(BinaryReader reader)
        {
            // The count is reset up front, so the previous script is lost even if this load fails.
            ledLibSentNum = 0;
            try
            {
                // At most 512 records are read; anything after the 512th record is ignored and the
                // load still succeeds.
                for (int ii = 0; ii < 512; ii++)
                {
                    byte[] recordPool = reader.ReadBytes(ledFileRecordLen);
                    // ReadBytes returns an empty array at end of stream, which marks a clean end
                    // after a whole number of records (an empty file gives an empty script).
                    if (recordPool.Length == 0)
                    {
                        return true;
                    }
                    // A trailing partial record (e.g. a 200-byte file gives 128 then 72 bytes)
                    // fails the whole load and clears the count.
                    if (recordPool.Length != ledFileRecordLen)
                    {
                        ledLibSentNum = 0;
                        AppData.CustomMessageBox.ShowDialog(Properties.Resources.Info, Properties.Resources.Msg_打开脚本文件失败文件内容格式错误);
                        return false;
                    }
                    LedSent sent = new LedSent();
                    int pos = 0;

                    //识别句子头 5个字节
                    sent.op = recordPool[pos++];
                    sent.time = recordPool[pos++];
                    // Little-endian 16-bit time: bytes 0x10, 0x02 give 16 + 2 × 256 = 528.
                    sent.time += (recordPool[pos++] * 256);  //时间值
                    sent.bright0 = recordPool[pos++]; //颜色值最大亮度
                    sent.bright1 = recordPool[pos++];//乾坤mini的logo面
                    // Skipping the 12 reserved bytes puts pos at 17, where the colour triples
                    // start.
                    pos += 12; //跳过保留区 12字节

                    //识别组合对象 24x3个字节
                    for (int i = 0; i < 24; i++)
                    {
                        // The 24 triples fill offsets 17..88; bytes 89..127 (the zero padding
                        // written by saveSentGroup) are not read. Color.FromArgb with three
                        // arguments gives alpha 255.
                        byte r = recordPool[pos++];
                        byte g = recordPool[pos++];
                        byte b = recordPool[pos++];
                        sent.color[i] = Color.FromArgb(r, g, b);
                    }
                    // The row is stored only after it parsed completely, so ledLibSentNum always
                    // counts whole rows.
                    ledLibSentGroup[ledLibSentNum] = sent; //得到句子内容
                    ledLibSentNum++;
                }
            }
            catch (Exception)
            {
                AppData.CustomMessageBox.ShowDialog(Properties.Resources.Info, Properties.Resources.Msg_打开脚本文件失败文件内容格式错误);
                return false;
            }
            return true;
        }

        // 启动写文件
        public void WriteLedFile(string strFileName, byte bNum)
        {
            //检查合法性
            String retStr = "";
            // Each check that fails overwrites retStr, so the last failing check's message is
            // shown: a closed device plus a missing file reports the missing-file message.
            if (!thisHidComOpened)
            {
                retStr =  Properties.Resources.Msg_设备未打开可能是未连上;
            }
            if((bNum < ledLatticeLogoLedSnMin) || (bNum > ledLatticeLogoLedSnMax))
            {
                retStr = Properties.Resources.Msg_无法写入文件文件号必须为0到15;
            }
            if (! FileHelper.IsExistFile(strFileName))
            {
                retStr = Properties.Resources.Msg_LED文件不存在不能写入;
            }

            UpdFirmwareEventArgs e = new UpdFirmwareEventArgs();
            // On a check failure the caller gets a dialog plus one event with IsError and IsOver
            // set, and no device traffic happens.
            if (retStr.Length > 0)
            {
                AppData.CustomMessageBox.ShowDialog(Properties.Resources.Error, retStr);
                e.Message = retStr;
                e.IsError = true;
                e.IsOver = true;
                OnWriteFileMessageSend(this, e);
                return;
            }

            //加载文件
            bool rt = loadLedFile(strFileName);
            // loadLedFile replaces the in-memory script and has already shown its own dialog on
            // failure; here only the event is added.
            if (rt == false)
            {
                e.Message = Properties.Resources.Msg_载入LED文件失败;
                e.IsError = true;
                e.IsOver = true;
                OnWriteFileMessageSend(this, e);
                return;
            }

            //写文件
            WriteLedFile(bNum);
        }

        // 启动写文件
        public void WriteLedFile(byte bNum)
        {
            //检查合法性
            String retStr = "";
            // Same validation pattern as the file overload, but it checks the in-memory script is
            // non-empty instead of checking a file.
            if (!thisHidComOpened)
            {
                retStr = Properties.Resources.Msg_设备未打开可能是未连上;
            }
            if ((bNum < ledLatticeLogoLedSnMin) || (bNum > ledLatticeLogoLedSnMax))
            {
                retStr = Properties.Resources.Msg_无法写入文件文件号必须为0到15;
            }
            if (ledLibSentNum == 0)
            {
                retStr = Properties.Resources.Msg_无法写入文件当前文件句子数为0;
            }
            UpdFirmwareEventArgs e = new UpdFirmwareEventArgs();
            if (retStr.Length > 0)
            {
                AppData.CustomMessageBox.ShowDialog(Properties.Resources.Error, retStr);
                e.Message = retStr;
                e.IsError = true;
                e.IsOver = true;
                OnWriteFileMessageSend(this, e);
                return;
            }

            //执行写文件
            mouseWriteFileExeFileNo = bNum;
            // Blocks the calling thread until the state machine returns to 0. Each 50 ms pass
            // checks the connection, advances one step, reads bytes and parses frames, so a reply
            // can be seen at the earliest in the tick that sends.
            mouseWriteFileExeStep = 1;
            while (true)
            {
                if (mouseWriteFileExeStep == 0)
                {
                    break;
                }
                hidComCtrWork2();
                mouseWriteFileExeWork();

                uartReceWork();
                mouseReceWork();
                Thread.Sleep(50);
            }
            // The final state has already raised its own completion event; this adds one more
            // IsOver event with no message.
            e.IsOver = true;
            OnWriteFileMessageSend(this, e);
        }

        // 鼠标连接枚举检测
        private void hidComOpenCtrWork()
        {
            // Retries opening every 20 calls (1000 ms at 50 ms per call) while the device is
            // closed; once it is open the countdown is held at zero.
            String retStr = null;
            if (thisHidComOpened)
            {
                thisHidComOpenCtrTimer = 0;
                return;
            }
            thisHidComOpenCtrTimer += 50;
            if (thisHidComOpenCtrTimer < 1000)
            {
                return;
            }
            thisHidComOpenCtrTimer = 0;
            OpenHidCom(ref retStr);
        }

        // 鼠标连接关闭检测
        private void hidComCloseCtrWork()
        {
            // Closes the channel only when it was opened here but the HID layer reports the device
            // as gone.
            if (!thisHidComOpened)
            {
                return;
            }
            if (thisHidCom.deviceOpened)
            {
                return;
            }
            CloseHidCom();
        }

        // 写文件执行
        private void mouseWriteFileExeWork()
        {
            // Write state machine, one step per tick: 1 resets the row, 10 resets retries, 11
            // sends the row, 12 waits for its reply, 20 to 22 send the terminator row, 200 reports
            // success, 300 reports failure.
            if (mouseWriteFileExeStep == 0)
            {
                return;
            }

            //向鼠标发送行
            if (mouseWriteFileExeStep == 1)
            {
                mouseWriteFileExeRowNo = 0;
                mouseWriteFileExeStep = 10;
                return;
            }

            //写入第n行LED文件
            if (mouseWriteFileExeStep == 10)
            {
                // Resetting the retry counter here gives every row its own three attempts.
                mouseWriteFileExeStep = 11;
                mouseWriteFileExeCounter = 0;
                return;
            }
            if (mouseWriteFileExeStep == 11)
            {
                // The answer flag is cleared after sending; replies are parsed later in the same
                // tick, so a reply to this send cannot be lost.
                LedSent sent = ledLibSentGroup[mouseWriteFileExeRowNo];
                mouseSendWriteFileCommand(mouseWriteFileExeFileNo, mouseWriteFileExeRowNo, sent);  //发送第n行LED文件
                uartReceWriteFileAns = false;
                mouseWriteFileExeStep = 12;
                mouseWriteFileExeTimer = 0;
                return;
            }
            if (mouseWriteFileExeStep == 12)
            {
                // Only a reply matching this file, this row and result 0x01 counts, so a late
                // reply for the previous row does not advance the job.
                if (uartReceWriteFileAns && uartReceWriteFileFileNo == mouseWriteFileExeFileNo && uartReceWriteFileRowNo == mouseWriteFileExeRowNo && uartReceWriteFileResult == 0x01)
                {
                    //发送成功
                    mouseWriteFileExeRowNo = (ushort)(mouseWriteFileExeRowNo + 1);
                    UpdFirmwareEventArgs e = new UpdFirmwareEventArgs();
                    e.IsError = false;
                    // Progress is measured against the script length: after 3 of 12 rows it
                    // reports 3 × 100 / 12 = 25.
                    e.Progress = (int)(mouseWriteFileExeRowNo * 100 / ledLibSentNum);//发送进度
                    OnWriteFileMessageSend(this, e);

                    // When all 512 rows are used there is no row index left, so no terminator row
                    // is sent.
                    if (mouseWriteFileExeRowNo >= ledFileMaxRowNum)
                    {
                        mouseWriteFileExeStep = 200;
                    }
                    else if (mouseWriteFileExeRowNo >= ledLibSentNum) //发送完成 添加一行
                    {
                        // Otherwise the terminator row goes at index ledLibSentNum, right after
                        // the last script row.
                        mouseWriteFileExeStep = 20;
                    }
                    else
                    {
                        mouseWriteFileExeStep = 10;
                    }
                }
                else
                {
                    // Twenty ticks without a matching reply (about 1 s) count as one timeout; the
                    // third timeout on the same row fails the job, so a row gets its first send
                    // plus two resends.
                    mouseWriteFileExeTimer += 50;
                    if (mouseWriteFileExeTimer >= 1000) //超时1s
                    {
                        mouseWriteFileExeCounter++;
                        if (mouseWriteFileExeCounter >= 3)
                        {
                            mouseWriteFileExeStep = 300;
                        }
                        else //重发
                        {
                            mouseWriteFileExeStep = 11;
                        }
                    }
                }
                return;
            }

            if (mouseWriteFileExeStep == 20) //发送结束行
            {
                mouseWriteFileExeStep = 21;
                mouseWriteFileExeCounter = 0;
                return;
            }
            if (mouseWriteFileExeStep == 21)
            {
                // The terminator is a blank row whose op is LedOpOver, sent with the same file
                // number and retry rules as a data row.
                LedSent sent = new LedSent();
                sent.op = (byte)LedAsk.LedOpOver;
                mouseSendWriteFileCommand(mouseWriteFileExeFileNo, mouseWriteFileExeRowNo, sent);
                uartReceWriteFileAns = false;
                mouseWriteFileExeStep = 22;
                mouseWriteFileExeTimer = 0;
                return;
            }
            if (mouseWriteFileExeStep == 22)
            {
                if (uartReceWriteFileAns && uartReceWriteFileFileNo == mouseWriteFileExeFileNo && uartReceWriteFileRowNo == mouseWriteFileExeRowNo && uartReceWriteFileResult == 0x01)
                {
                    //发送成功
                    mouseWriteFileExeStep = 200;
                }
                else
                {
                    mouseWriteFileExeTimer += 50;
                    if (mouseWriteFileExeTimer >= 1000)
                    {
                        mouseWriteFileExeCounter++;
                        if (mouseWriteFileExeCounter >= 3)
                        {
                            mouseWriteFileExeStep = 300;
                        }
                        else
                        {
                            mouseWriteFileExeStep = 21;
                        }
                    }
                }
                return;
            }

            // Success raises a completed event and then shows a modal dialog, so the blocking loop
            // waits until the dialog is closed.
            if (mouseWriteFileExeStep == 200) //写入成功
            {
                mouseWriteFileExeStep = 0;
                UpdFirmwareEventArgs e = new UpdFirmwareEventArgs();
                e.IsError = false;
                e.IsOver = true;
                e.Message = Properties.Resources.Msg_WriteSucceed;
                OnWriteFileMessageSend(this, e);
                AppData.CustomMessageBox.ShowDialog(Properties.Resources.Info, Properties.Resources.Msg_WriteSucceed);
                return;
            }
            if (mouseWriteFileExeStep == 300) //写入失败
            {
                mouseWriteFileExeStep = 0;
                UpdFirmwareEventArgs e = new UpdFirmwareEventArgs();
                e.IsError = true;
                e.IsOver = true;
                e.Message = Properties.Resources.WriteFailed;
                OnWriteFileMessageSend(this, e);
                AppData.CustomMessageBox.ShowDialog(Properties.Resources.Info, Properties.Resources.WriteFailed);
                return;
            }

            // Any step number not handled above ends the job with an error event.
            mouseWriteFileExeStep = 0;
            {
                UpdFirmwareEventArgs e = new UpdFirmwareEventArgs();
                e.IsError = true;
                e.IsOver = true;
                OnWriteFileMessageSend(this, e);
            }
        }

        // 向鼠标发送写文件命令
        private void mouseSendWriteFileCommand(byte fileNo, ushort rowNo, LedSent sent)
        {
            // Payload of 131 bytes: file number, row number low byte then high byte, then the
            // 128-byte record built by LedSent.sentToRecord; the frame is 137 bytes.
            int num = 3 + ledFileRecordLen;
            byte[] bb = new byte[num];
            bb[0] = fileNo;
            bb[1] = (byte)rowNo;
            bb[2] = (byte)(rowNo >> 8);
            LedSent.sentToRecord(sent, bb, 3);
            mouseSendCommand((byte)HidReqCommand.WriteFileRow, bb, 0, num);
        }

        // 启动读文件
        public void ReadLedFile(byte bNum)
        {
            //检查合法性
            String retStr = "";
            // Same check-and-report pattern as the write entry points; the last failing check
            // decides the message.
            if (!thisHidComOpened)
            {
                retStr = Properties.Resources.Msg_设备未打开可能是未连上;
            }
            if ((bNum < ledLatticeLogoLedSnMin) || (bNum > ledLatticeLogoLedSnMax))
            {
                retStr = Properties.Resources.Msg_无法读出文件文件号必须为0到15;
            }
            UpdFirmwareEventArgs e = new UpdFirmwareEventArgs();
            if (retStr.Length > 0)
            {
                AppData.CustomMessageBox.ShowDialog(Properties.Resources.Error, retStr);
                e.Message = retStr;
                e.IsError = true;
                e.IsOver = true;
                OnReadFileMessageSend(this, e);
                return;
            }

            //执行读文件
            ledLibSentNum = 0;
            // The in-memory script is cleared before reading, so a failed read leaves it empty or
            // holding only the rows read so far.
            mouseReadFileExeFileNo = bNum;
            mouseReadFileExeStep = 1;
            while (true)
            {
                if (mouseReadFileExeStep == 0)
                {
                    break;
                }
                hidComCtrWork2();
                mouseReadFileExeWork();

                uartReceWork();
                mouseReceWork();
                Thread.Sleep(50);
            }
            e.IsOver = true;
            OnReadFileMessageSend(this, e);
        }

        // 读文件执行
        private void mouseReadFileExeWork()
        {
            // Read state machine: 1 resets the row, 10 resets retries, 11 requests the row, 12
            // waits, 20 reports success, 30 reports failure.
            if (mouseReadFileExeStep == 0)
            {
                return;
            }

            if (mouseReadFileExeStep == 1)
            {
                mouseReadFileExeRowNo = 0;
                mouseReadFileExeStep = 10;
                return;
            }

            if (mouseReadFileExeStep == 10)
            {
                mouseReadFileExeStep = 11;
                mouseReadFileExeCounter = 0;
                return;
            }
            if (mouseReadFileExeStep == 11)
            {
                // The answer flag is cleared after the request goes out, the same ordering as in
                // the write machine.
                mouseSendReadFileCommand(mouseReadFileExeFileNo, mouseReadFileExeRowNo);
                uartReceReadFileAns = false;
                mouseReadFileExeStep = 12;
                mouseReadFileExeTimer = 0;
                return;
            }
            if (mouseReadFileExeStep == 12)
            {
                // A reply is accepted only when file, row and result 0x01 all match the request.
                if (uartReceReadFileAns && uartReceReadFileFileNo == mouseReadFileExeFileNo && uartReceReadFileRowNo == mouseReadFileExeRowNo && uartReceReadFileResult == 0x01)
                {
                    //读取成功
                    LedSent sent = new LedSent();
                    // Copied because uartReceReadFileSent is overwritten by the next reply.
                    LedSent.copy(uartReceReadFileSent, sent);
                    // A row whose op is 3 or more ends the file; it is not stored, so
                    // ledLibSentNum counts only the rows before it.
                    if (sent.op >= 3)
                    {
                        mouseReadFileExeStep = 20;
                        return;
                    }
                    ledLibSentGroup[ledLibSentNum] = sent;
                    ledLibSentNum++;

                    mouseReadFileExeRowNo = (ushort)(mouseReadFileExeRowNo + 1);
                    UpdFirmwareEventArgs e = new UpdFirmwareEventArgs();
                    e.IsError = false;
                    // Progress is measured against the 512-row maximum, not the script length: row
                    // 128 reports 25 even if the file ends soon after.
                    e.Progress = (int)(mouseReadFileExeRowNo * 100 / ledFileMaxRowNum);  //读取进度
                    OnReadFileMessageSend(this, e);

                    // After 512 stored rows the read stops with success even without an end row.
                    if (mouseReadFileExeRowNo < ledFileMaxRowNum)
                    {
                        mouseReadFileExeStep = 10;
                        return;
                    }
                    mouseReadFileExeStep = 20;
                    return;
                }
                else
                {
                    // Same timeout rule as writing: 20 ticks per attempt, failure after the third
                    // timeout.
                    mouseReadFileExeTimer += 50;
                    if (mouseReadFileExeTimer >= 1000)
                    {
                        mouseReadFileExeCounter++;
                        if (mouseReadFileExeCounter >= 3)
                        {
                            mouseReadFileExeStep = 30;
                        }
                        else
                        {
                            mouseReadFileExeStep = 11;
                        }
                    }
                }
                return;
            }

            // Success reports progress 100 with a message, then shows a modal dialog.
            if (mouseReadFileExeStep == 20) //读取成功
            {
                mouseReadFileExeStep = 0;
                UpdFirmwareEventArgs e = new UpdFirmwareEventArgs();
                e.IsError = false;
                e.IsOver = true;
                e.Progress = 100;
                e.Message = Properties.Resources.Msg_ReadSucceed;
                OnReadFileMessageSend(this, e);
                AppData.CustomMessageBox.ShowDialog(Properties.Resources.Info, Properties.Resources.Msg_ReadSucceed);
                return;
            }
            if (mouseReadFileExeStep == 30) //读取失败
            {
                mouseReadFileExeStep = 0;
                UpdFirmwareEventArgs e = new UpdFirmwareEventArgs();
                e.IsError = true;
                e.IsOver = true;
                e.Message = Properties.Resources.ReadFailed;
                OnReadFileMessageSend(this, e);
                AppData.CustomMessageBox.ShowDialog(Properties.Resources.Info, Properties.Resources.ReadFailed);
                return;
            }

            // Any unhandled step ends the job with an error event.
            mouseReadFileExeStep = 0;
            {
                UpdFirmwareEventArgs e = new UpdFirmwareEventArgs();
                e.IsError = true;
                e.IsOver = true;
                OnReadFileMessageSend(this, e);
            }
        }

        // 向鼠标发送读文件命令
        private void mouseSendReadFileCommand(byte fileNo, ushort rowNo)
        {
            // Read request payload: file number, then the row number low byte and high byte.
            int num = 3;
            byte[] bb = new byte[num];
            bb[0] = fileNo;
            bb[1] = (byte)rowNo;
            bb[2] = (byte)(rowNo >> 8);
            mouseSendCommand((byte)HidReqCommand.ReadFileRow, bb, 0, num);
        }
        #endregion

        //鼠标驱动  鼠标按键处理
        #region
        // 按键配置消息
        public delegate void MouseKeyEventHandler(object sender, UpdFirmwareEventArgs e);
        /// <summary>
        /// Progress and result events of the key-configuration jobs, raised synchronously from
        /// their loops.
        /// </summary>
        public event MouseKeyEventHandler MouseKeyMessageSend;

        public void OnMouseKeyMessageSend(object sender, UpdFirmwareEventArgs e)
        {
            if (MouseKeyMessageSend != null)
            {
                MouseKeyMessageSend(sender, e);
            }
        }

        // 矫正为带鼠标的键盘修改格式
        // 用于虚拟键盘的组合键转到带鼠标的键盘的组合键
        public bool KeyMouseChange2Remap(KeyboardHook.KeyMouseChange kmChange)
        {
            return true;
        }

        // 用于带鼠标的键盘的组合键转到虚拟键盘的组合键
        public KeyboardHook.KeyMouseChange Remap2KeyMouseChange()
        {
            return null;
        }

        private void initComplexVar()
        {
            // Allocates all six keys' remap entries and macro files and pre-creates each file's
            // 256 record objects.
            for (int i = 0; i < 6; i++)
            {
                remapInfoGroup[i] = new RemapInfo();
                macroFileGroup[i] = new MacroFile();
                for (int j = 0; j < 256; j++)
                {
                    macroFileGroup[i].recordGroup[j] = new MacroRecord();
                }
            }
        }

        private void clearCurKeyConfigData()
        {
            // Replaces only the selected key's remap entry and macro file with new objects; the
            // record slots are not pre-created here.
            remapInfoGroup[curPhyKeyNo] = new RemapInfo();
            macroFileGroup[curPhyKeyNo] = new MacroFile();
        }

        private void clearAllKeyConfigData()
        {
            // Resets the selection to key 0 and replaces the entries of all six keys.
            curPhyKeyNo = 0;
            for (int i = 0; i < 6; i++)
            {
                remapInfoGroup[i] = new RemapInfo();
                macroFileGroup[i] = new MacroFile();
            }
        }

        // 映射信息与传输帧字节流相互转换
        private bool remapInfoToByteStream(RemapInfo info,
                                            byte[] stream, int rel)
        {
            // Packs a remap into 4 bytes: type, the HID usage taken from the matching table, the
            // USB modifier bits for keyboard keys, then zero. An exception, such as an index
            // outside a usage table, gives false.
            try
            {
                //RCK_TYPE 4个字节
                int infoType = info.type;
                stream[rel] = (byte)infoType;
                if (infoType == (int)RemapType.MouseKey)
                {
                    int mouseUsage = VirtualMouseKey.usageTab[info.mouseKey];
                    stream[rel + 1] = (byte)mouseUsage;

                    stream[rel + 2] = 0;
                    stream[rel + 3] = 0;
                }
                else if (infoType == (int)RemapType.BoardKey)
                {
                    int baseUsage = VirtualBoardKey.usageTab[info.baseKey]; ;
                    stream[rel + 1] = (byte)baseUsage;

                    // Converts the Keys-based modifier index to USB modifier bits, e.g. 2
                    // (Control) becomes 0x01.
                    int modiUsage = computerModiKeyToUsbModiKey(info.modiKey);
                    stream[rel + 2] = (byte)modiUsage;

                    stream[rel + 3] = 0;
                }
                else if (infoType == (int)RemapType.MediaKey)
                {
                    int mediaUsage = VirtualMediaKey.usageTab[info.mediaKey]; ;
                    stream[rel + 1] = (byte)mediaUsage;

                    stream[rel + 2] = 0;
                    stream[rel + 3] = 0;
                }
                else
                {
                    stream[rel + 1] = 0;
                    stream[rel + 2] = 0;
                    stream[rel + 3] = 0;
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        // 映射信息与传输帧字节流相互转换
        private bool byteStreamToRemapInfo(byte[] stream, int rel,
                                                RemapInfo info)
        {
            // Reverse of remapInfoToByteStream; a type at or above TableValid returns false and
            // leaves info unchanged.
            int mouseKeyIndex = 0;
            int baseKeyIndex = 0;
            int modiKeyIndex = 0;
            int mediaKeyIndex = 0;

            int infoType = (int)stream[rel];
            if (infoType >= (int)RemapType.TableValid)
            {
                return false;
            }

            if (infoType == (int)RemapType.MouseKey)
            {
                int mouseUsage = stream[rel + 1];
                int mouseKey = VirtualMouseKey.usageToIndex(mouseUsage);
                mouseKeyIndex = mouseKey;
            }
            else if (infoType == (int)RemapType.BoardKey)
            {
                int baseUsage = stream[rel + 1];
                int baseKey = VirtualBoardKey.usageToIndex(baseUsage);
                baseKeyIndex = baseKey;

                int modiUsage = stream[rel + 2];
                int modiKey = usbModiKeyToComputerModiKey(modiUsage);
                modiKeyIndex = modiKey;
            }
            else if (infoType == (int)RemapType.MediaKey)
            {
                int mediaUsage = stream[rel + 1];
                int mediaKey = VirtualMediaKey.usageToIndex(mediaUsage);
                mediaKeyIndex = mediaKey;
            }
            // Fields that do not belong to the decoded type are written as 0, so an old value
            // never survives.
            info.type = infoType;
            info.mouseKey = mouseKeyIndex;
            info.baseKey = baseKeyIndex;
            info.modiKey = modiKeyIndex;
            info.mediaKey = mediaKeyIndex;

            return true;
        }

        // 宏记录与传输帧字节流相互转换
        private bool macroRecordToByteStream(MacroRecord record,
                                                byte[] stream, int rel)
        {
            // Packs a macro step into 4 bytes: op, then the key usage and USB modifiers for press
            // or release, the delay time for Delay, or zeros otherwise.
            try
            {
                int op = record.op;
                stream[rel] = (byte)op;
                if ((op == (int)MacroRecord.Press) || (op == (int)MacroRecord.Release))
                {
                    int baseUsage = VirtualBoardKey.usageTab[record.baseKey];
                    int modiUsage = computerModiKeyToUsbModiKey(record.modiKey);
                    stream[rel + 1] = (byte)baseUsage;
                    stream[rel + 2] = (byte)modiUsage;
                    stream[rel + 3] = 0;
                }
                else if (op == (int)MacroRecord.Delay)
                {
                    // The delay is stored as 24 bits, little-endian: 1500 ms (0x0005DC) becomes DC
                    // 05 00; bits above 24 are dropped.
                    stream[rel + 1] = (byte)record.time;
                    stream[rel + 2] = (byte)(record.time >> 8);
                    stream[rel + 3] = (byte)(record.time >> 16);
                }
                else
                {
                    stream[rel + 1] = 0;
                    stream[rel + 2] = 0;
                    stream[rel + 3] = 0;
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        // 宏记录与传输帧字节流相互转换
        private bool byteStreamToMacroRecord(byte[] stream, int rel,
                                                    MacroRecord record)
        {
            // Reverse of macroRecordToByteStream; an op at or above OpValids returns false, which
            // the read-macro reply handler treats as end of file.
            int baseKeyIndex = 0;
            int modiKeyIndex = 0;
            int time = 0;

            int op = stream[rel];
            if (op >= MacroRecord.OpValids)
            {
                return false;
            }
            if ((op == MacroRecord.Press) || (op == MacroRecord.Release))
            {
                int baseUsage = stream[rel + 1];
                int modiUsage = stream[rel + 2];
                int baseKey = VirtualBoardKey.usageToIndex(baseUsage);
                baseKeyIndex = baseKey;
                int modiKey = usbModiKeyToComputerModiKey(modiUsage);
                modiKeyIndex = modiKey;
            }
            else if (op == MacroRecord.Delay)
            {
                // Rebuilds the 24-bit time from the high byte down: bytes DC 05 00 give ((0 << 8)
                // + 0x05) << 8 + 0xDC = 1500.
                time = stream[rel + 3];
                time <<= 8;
                time += stream[rel + 2];
                time <<= 8;
                time += stream[rel + 1];
            }
            record.op = op;
            record.baseKey = baseKeyIndex;
            record.modiKey = modiKeyIndex;
            record.time = time;

            return true;
        }
        // 组合键转带修饰键的按键名称
        private string modiKeyGetName(int modiKey)
        {
            // The stored modifier index is the Keys modifier bits shifted down by 16 (Shift 1,
            // Control 2, Alt 4). For 6 it gives "Control + Alt"; for 0 it returns null.
            Keys modiCode = (Keys)(modiKey << 16);
            string keyName = null;

            if ((modiCode & Keys.Control) != 0)
            {
                keyName += Keys.Control.ToString();
            }
            if ((modiCode & Keys.Shift) != 0)
            {
                if (keyName != null)
                {
                    keyName += " + ";
                }
                keyName += Keys.Shift.ToString();
            }
            if ((modiCode & Keys.Alt) != 0)
            {
                if (keyName != null)
                {
                    keyName += " + ";
                }
                keyName += Keys.Alt.ToString();
            }
            return keyName;
        }

        // 组合键转带修饰键的按键名称
        private string baseKeyGetName(int baseKey)
        {
            // Only the low 8 bits are treated as the key code; Keys.None gives null and Keys.Menu
            // is shown as "AltKey".
            Keys baseName = (Keys)(baseKey & 0x00ff);
            if (baseName == Keys.None)
            {
                return null;
            }
            if (baseName == Keys.Menu)
            {
                return "AltKey";
            }
            return baseName.ToString();
        }

        // 组合键转带修饰键的按键名称
        private string boardKeyGetName(int baseKey, int modiKey)
        {
            // Joins modifiers in the order Control, Shift, Alt, then the key, e.g. modiKey 2 and
            // Keys.A give "Control + A"; with nothing set it returns null.
            string keyName = null;
            Keys modiCode = (Keys)(modiKey << 16);
            Keys baseName = (Keys)(baseKey & 0x00ff);

            if ((modiCode & Keys.Control) != 0)
            {
                keyName += Keys.Control.ToString();
            }
            if ((modiCode & Keys.Shift) != 0)
            {
                if (keyName != null)
                {
                    keyName += " + ";
                }
                keyName += Keys.Shift.ToString();
            }
            if ((modiCode & Keys.Alt) != 0)
            {
                if (keyName != null)
                {
                    keyName += " + ";
                }
                keyName += Keys.Alt.ToString();
            }
            if (baseName != Keys.None)
            {
                if (keyName != null)
                {
                    keyName += " + ";
                }
                keyName += baseName.ToString();
            }
            return keyName;
        }

        // 组合键转带修饰键的按键名称
        private string boardKeyGetNameNewLine(int baseKey, int modiKey)
        {
            // Same order, but each modifier ends with " +" and a line break, e.g. "Control
            // +\r\nA"; with only modifiers set the text ends in a line break.
            string keyName = null;
            Keys modiCode = (Keys)(modiKey << 16);
            Keys baseName = (Keys)(baseKey & 0x00ff);

            if ((modiCode & Keys.Control) != 0)
            {
                keyName += Keys.Control.ToString() + " +\r\n";
            }
            if ((modiCode & Keys.Shift) != 0)
            {
                keyName += Keys.Shift.ToString() + " +\r\n";
            }
            if ((modiCode & Keys.Alt) != 0)
            {
                keyName += Keys.Alt.ToString() + " +\r\n";
            }
            if (baseName != Keys.None)
            {
                keyName += baseName.ToString();
            }
            return keyName;
        }

        // 计算机传来的修饰键
        // 转化到usb修饰键格式
        private int computerModiKeyToUsbModiKey(int computer)
        {
            // Maps Keys modifier flags to USB modifier bits: Control 0x01, Shift 0x02, Alt 0x04.
            // For example 1 (Shift) gives 0x02 and 3 (Shift plus Control) gives 0x03.
            Keys modiCode = (Keys)(computer << 16);
            int usb = 0;

            if ((modiCode & Keys.Control) != 0)
            {
                usb |= 0x01;
            }
            if ((modiCode & Keys.Shift) != 0)
            {
                usb |= 0x02;
            }
            if ((modiCode & Keys.Alt) != 0)
            {
                usb |= 0x04;
            }
            return usb;
        }

        // usb传来的修饰键
        // 转化到计算机修饰键格式
        private int usbModiKeyToComputerModiKey(int usb)
        {
            // Reverse mapping: USB 0x02 sets Keys.Shift (0x10000), which shifts back to 1; bits
            // other than the three listed are dropped.
            Keys modiCode = Keys.None;

            if ((usb & 0x01) != 0)
            {
                modiCode |= Keys.Control;
            }
            if ((usb & 0x02) != 0)
            {
               modiCode |= Keys.Shift;
            }
            if ((usb & 0x04) != 0)
            {
                modiCode |= Keys.Alt;
            }
            return ((((int)modiCode) >> 16) & 0xff);
        }

        // 向鼠标发送设置映射信息命令
        private void mouseSendSetRemapInfoCommand(int keyNo,
                                                            RemapInfo info)
        {
            // Payload of 5 bytes: key number, then the 4-byte remap from remapInfoToByteStream.
            int num = 1 + 4; //第一字节序号 剩余为RemapInfo
            byte[] bb = new byte[num];
            bb[0] = (byte)keyNo;
            remapInfoToByteStream(info, bb, 1);
            mouseSendCommand((byte)(((byte)HidReqCommand.SetRemapInfo) & 0xff), bb, 0, num);
        }

        // 向鼠标发送获取映射信息命令
        private void mouseSendGetRemapInfoCommand(int keyNo)
        {
            // The key number is the single parameter byte.
            mouseSendOnlyParaCommand((byte)(((byte)HidReqCommand.GetRemapInfo) & 0xff), keyNo);
        }

        // 紧紧是一个命令值参数类型的命令
        private void mouseSendOnlyParaCommand(byte command, int para)
        {
            // Sends a one-byte parameter; values above 255 keep only the low byte.
            int num = 1;
            byte[] dataBuf = new byte[num];
            dataBuf[0] = (byte)para;
            mouseSendCommand(command, dataBuf, 0, num);
        }

        // 向鼠标发送写宏记录命令
        private void mouseSendWriteMacroRecordCommand(int keyNo, int recordNo,
                                                                MacroRecord record)
        {
            // Payload of 7 bytes: key number, record number low byte then high byte, then the
            // 4-byte macro step.
            int num = 1 + 2 + 4;
            byte[] dataBuf = new byte[num];
            dataBuf[0] = (byte)keyNo;
            dataBuf[1] = (byte)recordNo;
            dataBuf[2] = (byte)(recordNo >> 8);
            macroRecordToByteStream(record, dataBuf, 3);
            mouseSendCommand((byte)(((byte)HidReqCommand.WriteMacroRecord) & 0xff), dataBuf, 0, num);
        }

        // 向鼠标发送写宏记录尾部命令
        private void mouseSendWriteMacroTailCommand(int keyNo, int recordNo)
        {
            // Same layout as a record write, but the 4 record bytes are the Tail op followed by
            // zeros, marking where the macro ends.
            int num = 1 + 2 + 4;
            byte[] dataBuf = new byte[num];
            dataBuf[0] = (byte)keyNo;
            dataBuf[1] = (byte)recordNo;
            dataBuf[2] = (byte)(recordNo >> 8);
            dataBuf[3] = MacroRecord.Tail;
            dataBuf[4] = 0;
            dataBuf[5] = 0;
            dataBuf[6] = 0;
            mouseSendCommand((byte)(((byte)HidReqCommand.WriteMacroRecord) & 0xff), dataBuf, 0, num);
        }

        // 向鼠标发送读宏记录命令
        private void mouseSendReadMacroRecordCommand(int keyNo, int recordNo)
        {
            // Payload: key number, then the record number low byte and high byte.
            int num = 1 + 2;
            byte[] dataBuf = new byte[num];
            dataBuf[0] = (byte)keyNo;
            dataBuf[1] = (byte)recordNo;
            dataBuf[2] = (byte)(recordNo >> 8);
            mouseSendCommand((byte)(((byte)HidReqCommand.ReadMacroRecord) & 0xff), dataBuf, 0, num);
        }

        private void updateMouseAccessProgressBar()
        {
            // The timer grows 50 ms per tick and 100 ms equals 1 percent, so 2500 ms shows 25 and
            // the bar stops at 100 after 10 s.
            int proValue = mouseAccessKeyConfigPerTimer / 100;
            if (proValue > 100)
            {
                proValue = 100;
            }
            UpdFirmwareEventArgs e = new UpdFirmwareEventArgs();
            e.Progress = proValue;  //发送进度
            e.IsError = false;
            e.IsOver = false;
            OnMouseKeyMessageSend(this, e);
        }
        #endregion

        //鼠标按键处理 读写鼠标的一个或多个配置
        #region
        // 鼠标读取当前选中一个按键配置信息
        public void MouseReadCurKeyConfig()
        {
            //检查合法性
            String retStr = "";
            // Refuses to start while another key-config job has the busy marker set; as elsewhere,
            // the last failing check picks the message.
            if (!thisHidComOpened)
            {
                retStr = Properties.Resources.Msg_无法读出鼠标未连接;
            }
            if (mouseAccessKeyConfigOp != 0)
            {
                retStr = Properties.Resources.Msg_无法读出正在访问鼠标;
            }
            UpdFirmwareEventArgs e = new UpdFirmwareEventArgs();
            if (retStr.Length > 0)
            {
                AppData.CustomMessageBox.ShowDialog(Properties.Resources.Error, retStr);
                e.Message = retStr;
                e.IsError = true;
                e.IsOver = true;
                OnMouseKeyMessageSend(this, e);
                return;
            }

            //清空当前选中按键的数据
            clearCurKeyConfigData();

            //给定执行参数
            mouseReadCurKeyConfigExePhy = curPhyKeyNo;
            // The selected key's old data was cleared just above, so a failed read leaves it empty
            // rather than stale.
            mouseReadCurKeyConfigExeStep = 1;
            mouseReadCurKeyConfigExeTimer = 0;
            mouseReadCurKeyConfigExeCounter = 0;

            //开始执行
            mouseAccessKeyConfigPerTimer = 0;
            // The busy marker must be 1 before the loop starts, or mouseReadCurKeyConfigExeWork
            // would return without doing anything.
            mouseAccessKeyConfigOp = 1;
            // Same blocking 50 ms loop as the script jobs; it ends when the step returns to 0.
            while (true)
            {	//命令执行完成
                if (mouseReadCurKeyConfigExeStep == 0)
                {
                    break;
                }
                hidComCtrWork2();
                mouseReadCurKeyConfigExeWork();

                uartReceWork();
                mouseReceWork();
                Thread.Sleep(50);
            }
            // A last IsOver event follows the per-tick progress events.
            e.IsOver = true;
            OnMouseKeyMessageSend(this, e);
        }

        // 鼠标读取当前配置轮询
        // 约定每50毫秒跃迁一次
        private void mouseReadCurKeyConfigExeWork()
        {
            // Reads the selected key's macro records from 0 upward until the device reports an
            // end, then its remap entry. Steps: 10 to 13 for macro records, 20 to 22 for the remap
            // entry, 100 success, 200 failure.
            if (mouseAccessKeyConfigOp != 1)
            {
                return;
            }
            //更新进度条
            mouseAccessKeyConfigPerTimer = mouseAccessKeyConfigPerTimer + 50;
            // Progress is raised on every tick, even while waiting for a reply.
            updateMouseAccessProgressBar();

            //命令编号是0，命令执行完成
            if (mouseReadCurKeyConfigExeStep == 0)
            {
                mouseAccessKeyConfigOp = 0;
                return;
            }

            //等一会，激活数据传输
            if (mouseReadCurKeyConfigExeStep == 1)
            {
                // One idle tick before the first request.
                mouseReadCurKeyConfigExeStep = 10;
                return;
            }

            //从文件最前面开始
            if (mouseReadCurKeyConfigExeStep == 10)
            {
                mouseReadCurKeyConfigExeRecordNo = 0;
                mouseReadCurKeyConfigExeStep = 11;
                return;
            }

            //读宏记录发起
            if (mouseReadCurKeyConfigExeStep == 11)
            {
                // Resetting the timer and counter here gives every record its own three attempts.
                mouseReadCurKeyConfigExeStep = 12;
                mouseReadCurKeyConfigExeTimer = 0;
                mouseReadCurKeyConfigExeCounter = 0;
                return;
            }
            if (mouseReadCurKeyConfigExeStep == 12)
            {
                // The flag is cleared before sending, so only a reply parsed after this request
                // can satisfy the next step.
                uartReceReadMacroRecordAns = false;
                mouseSendReadMacroRecordCommand(
                    mouseReadCurKeyConfigExePhy,
                    mouseReadCurKeyConfigExeRecordNo
                    );
                mouseReadCurKeyConfigExeStep = 13;
                mouseReadCurKeyConfigExeTimer = 0;
                return;
            }
            if (mouseReadCurKeyConfigExeStep == 13)
            {
                // A reply must match key and record number; a matching reply whose result is not 1
                // fails at once without retry.
                if (uartReceReadMacroRecordAns
                    && uartReceReadMacroRecordPhy == mouseReadCurKeyConfigExePhy
                    && uartReceReadMacroRecordNo == mouseReadCurKeyConfigExeRecordNo)
                {
                    if (uartReceReadMacroRecordResult != 1)
                    {
                        mouseReadCurKeyConfigExeStep = 200;
                        return;
                    }

                    //读取成功
                    MacroFile macroF = macroFileGroup[mouseReadCurKeyConfigExePhy];
                    // An unparseable record marks the end, so recordNum is the number of records
                    // read: ending at record 7 keeps records 0..6.
                    if (uartReceReadMacroRecordFileEnd)
                    {
                        macroF.recordNum = mouseReadCurKeyConfigExeRecordNo;
                        mouseReadCurKeyConfigExeStep = 20;//是结尾
                    }
                    else
                    {
                        // Stores the reply's own object; the parser creates a new MacroRecord per
                        // reply, so later replies do not overwrite it.
                        macroF.recordGroup[mouseReadCurKeyConfigExeRecordNo] = uartReceReadMacroRecordRecord;

                        mouseReadCurKeyConfigExeRecordNo++;
                        // Stops after 256 records, the size of a macro file's record array, even
                        // without an end marker.
                        if (mouseReadCurKeyConfigExeRecordNo >= 256)
                        {
                            macroF.recordNum = mouseReadCurKeyConfigExeRecordNo;
                            mouseReadCurKeyConfigExeStep = 20;
                        }
                        else
                        {
                            mouseReadCurKeyConfigExeStep = 11;
                        }
                    }
                    return;
                }
                else
                {
                    // About 1 s per attempt and three attempts per record before the job fails.
                    mouseReadCurKeyConfigExeTimer += 50;
                    if (mouseReadCurKeyConfigExeTimer >= 1000)
                    {
                        mouseReadCurKeyConfigExeCounter++;
                        if (mouseReadCurKeyConfigExeCounter >= 3)
                        {
                            mouseReadCurKeyConfigExeStep = 200;
                        }
                        else
                        {
                            mouseReadCurKeyConfigExeStep = 12;
                        }
                    }
                }
                return;
            }

            //读取映射信息发起
            if (mouseReadCurKeyConfigExeStep == 20)
            {
                mouseReadCurKeyConfigExeStep = 21;
                mouseReadCurKeyConfigExeTimer = 0;
                mouseReadCurKeyConfigExeCounter = 0;
                return;
            }
            if (mouseReadCurKeyConfigExeStep == 21)
            {
                // Same clear-then-send pattern for the remap entry of the same key.
                uartReceGetRemapInfoAns = false;
                mouseSendGetRemapInfoCommand(mouseReadCurKeyConfigExePhy);
                mouseReadCurKeyConfigExeStep = 22;
                mouseReadCurKeyConfigExeTimer = 0;
                return;
            }
            if (mouseReadCurKeyConfigExeStep == 22)
            {
                // Only a reply for the same key counts; result not 1 fails at once.
                if (uartReceGetRemapInfoAns
                    && uartReceGetRemapInfoPhy == mouseReadCurKeyConfigExePhy)
                {
                    if (uartReceGetRemapInfoResult != 1)
                    {
                        mouseReadCurKeyConfigExeStep = 200;
                        return;
                    }

                    //读取成功
                    remapInfoGroup[mouseReadCurKeyConfigExePhy] = uartReceGetRemapInfoInfo;
                    // The parsed RemapInfo object from the reply is stored as the key's entry.
                    mouseReadCurKeyConfigExeStep = 100;
                    return;
                }
                else
                {
                    mouseReadCurKeyConfigExeTimer += 50;
                    if (mouseReadCurKeyConfigExeTimer >= 1000)
                    {
                        mouseReadCurKeyConfigExeCounter++;
                        if (mouseReadCurKeyConfigExeCounter >= 3)
                        {
                            mouseReadCurKeyConfigExeStep = 200;
                        }
                        else
                        {
                            mouseReadCurKeyConfigExeStep = 21;
                        }
                    }
                }

                return;
            }

            // Success clears the busy marker and stops the loop.
            if (mouseReadCurKeyConfigExeStep == 100)
            {
                mouseAccessKeyConfigOp = 0;
                mouseReadCurKeyConfigExeStep = 0;
                return;
            }

            // Failure clears the busy marker and discards any records already stored for the key.
            if (mouseReadCurKeyConfigExeStep == 200)
            {
                mouseAccessKeyConfigOp = 0;

                //清零刚刚设置的数据
                clearCurKeyConfigData();
                
                mouseReadCurKeyConfigExeStep = 0;
                return;
            }
            //错误防护
            mouseAccessKeyConfigOp = 0;
            // Guard for an unknown step: clear everything so the loop ends.
            mouseReadCurKeyConfigExeStep = 0;
        }
        #endregion

        /// <summary>
        /// USB vendor id passed to OpenDevice, together with DevicePid, when the channel opens.
        /// </summary>
        public UInt16 DeviceVid
        {
            get { return _usbDeviceVid; }
            set { _usbDeviceVid = value; }
        }
        //构造函数
        #region
        public TDMouseDrive()
        {
        }

        /// <summary>
        /// Only stores the ids; no device is opened until OpenHidCom or a connection worker runs.
        /// </summary>
        public TDMouseDrive(UInt16 usbDeviceVid, ushort usbDevicePid)
        {
            _usbDeviceVid = usbDeviceVid;
            _usbDevicePid = usbDevicePid;
        }

        public UInt16 DevicePid
        {
            get { return _usbDevicePid; }
            set { _usbDevicePid = value; }
        }
        #endregion

        //向TDMouseDrive发送的一些命令
        #region
        // 向鼠标发送获取蓝牙地址信息命令
        public bool GetBlueToothAddr()
        {
            // Sends a fixed nine-byte payload; OpenHidCom calls this right after every successful
            // open. mouseParseFrame has no case for the reply.
            return mouseSendCommand((byte)(((byte)HidReqCommand.GetBlueToothAddr) & 0xff),new byte[]{65,84,43,71,65,68,68,13,10}, 0, 9);
        }

        public bool GetSummaryData()
        {
            // Like the other get commands here, the result only says whether the frame was
            // written; the reply arrives later and is not parsed by mouseParseFrame.
            bool rt = mouseSendCommand((byte)(((byte)HidReqCommand.GetStatusCommand) & 0xff), null, 0, 0);
            return rt;
        }

        public bool GetTouchStatus()
        {
            // Needs the response thread, which exists only after OpenHidCom has succeeded once.
            bool rt = _mouseResponseThread.TouchStatus;
            return rt;
        }

        // 向鼠标发送设置LED控制类型命令
        public bool SetLedControlType(byte b)
        {
            // One-byte setter pattern shared by the Set methods below: the byte is the whole
            // payload and the result only reports the write.
            int num = 1;
            byte[] dataBuf = new byte[num];
            dataBuf[0] = b;
            return mouseSendCommand((byte)(((byte)HidReqCommand.SetLedCtrlType) & 0xff), dataBuf, 0, num);
        }

        // 向鼠标发送获取LED控制类型命令
        public bool GetLedControlType()
        {
            bool rt = mouseSendCommand((byte)(((byte)HidReqCommand.GetLedCtrlType) & 0xff), null, 0, 0);
            return rt;
        }

        // 向鼠标发送设置轴对齐命令
        public bool SetStraightLineAdjust(byte b)
        {
            int num = 1;
            byte[] dataBuf = new byte[num];
            dataBuf[0] = b;
            return mouseSendCommand((byte)(((byte)HidReqCommand.SetStraightLineAdjust) & 0xff), dataBuf, 0, num);
        }

        // 向鼠标发送获取轴对齐命令
        public bool GetStraightLineAdjust()
        {
            bool rt = mouseSendCommand((byte)(((byte)HidReqCommand.GetStraightLineAdjust) & 0xff), null, 0, 0);
            return rt;
        }

        // 向鼠标发送设置抬起高度命令
        public bool SetRaiseHeight(byte b)
        {
            int num = 1;
            byte[] dataBuf = new byte[num];
            dataBuf[0] = b;
            return mouseSendCommand((byte)(((byte)HidReqCommand.SetRaiseHeight) & 0xff), dataBuf, 0, num);
        }
        // 向鼠标发送获取抬起高度命令
        public bool GetRaiseHeight()
        {
            bool rt = mouseSendCommand((byte)(((byte)HidReqCommand.GetRaiseHeight) & 0xff), null, 0, 0);
            return rt;
        }

        // 向鼠标发送设置自动休眠设置
        public bool SetLedAutoSleep(byte b)
        {
            int num = 1;
            byte[] dataBuf = new byte[num];
            dataBuf[0] = b;
            return mouseSendCommand((byte)(((byte)HidReqCommand.SetLedAutoSleep) & 0xff), dataBuf, 0, num);
        }
        // 向鼠标发送获取自动休眠设置
        public bool GetLedAutoSleep()
        {
            bool rt = mouseSendCommand((byte)(((byte)HidReqCommand.GetLedAutoSleep) & 0xff), null, 0, 0);
            return rt;
        }

        // 向鼠标发送设置节能开关命令
        public bool SetEnergySavingSwitch(byte b)
        {
            int num = 1;
            byte[] dataBuf = new byte[num];
            dataBuf[0] = b;
            return mouseSendCommand((byte)(((byte)HidReqCommand.SetEnergySavingSwitch) & 0xff), dataBuf, 0, num);
        }

        // 向鼠标发送获取节能开关命令
        public bool GetEnergySavingSwitch()
        {
            bool rt = mouseSendCommand((byte)(((byte)HidReqCommand.GetEnergySavingSwitch) & 0xff), null, 0, 0);
            return rt;
        }

        // 向鼠标发送测试通讯命令
        public bool TestCommu()
        {
            bool rt = mouseSendCommand((byte)(((byte)HidReqCommand.TestCommu) & 0xff), null, 0, 0);
            return rt;
        }

        public bool GetHeartTouchStatus()
        {
            bool rt = mouseSendCommand((byte)(((byte)HidReqCommand.HeartRateTouchStatus) & 0xff), null, 0, 0);
            return rt;
        }

        public bool SetRealTimeSendSwitch(byte b)
        {
            // The response thread's continuous-receive mode follows the switch only after the
            // frame was written: 0x01 turns it on, any other value turns it off.
            bool rt = mouseSendCommand((byte)(((byte)HidReqCommand.RealTimeSendSwitch) & 0xff),new byte[]{b}, 0, 1);
            if (rt)
            {
                if(b==0x01)
                {
                    _mouseResponseThread.ContinuousRecv = true; 
                }
                else
                {
                    _mouseResponseThread.ContinuousRecv = false;
                }
                return true;
            }
            return false;
        }


        public bool SetHeartRateSwitch(byte b)
        {
            // The switch byte is the single parameter.
            bool rt = mouseSendCommand((byte)(((byte)HidReqCommand.HeartRateCtrOnOff) & 0xff), new byte[]{b}, 0, 1);
            return rt;
        }


        public bool GetAxisModeDpi()
        {
            bool rt = mouseSendCommand((byte)(((byte)HidReqCommand.GetAxisModeDpi) & 0xff), null, 0, 0);
            return rt;
        }

        public bool SetAxisModeDpi(ushort xValue, ushort yValue)
        {
            // Payload: two bytes for x then two for y, in whatever byte order
            // CommonUtil.shortToBytes produces.
            int num = 2+2;
            byte[] dataBuf = new byte[num];
            Array.Copy(CommonUtil.shortToBytes(xValue), 0, dataBuf, 0, 2);
            Array.Copy(CommonUtil.shortToBytes(yValue), 0, dataBuf, 2, 2);
            bool rt = mouseSendCommand((byte)(((byte)HidReqCommand.SetAxisModeDpi) & 0xff), dataBuf, 0, num);
            return rt;
        }
        public bool SetStarDpiValue(ushort value)
        {
            // Two-byte payload from CommonUtil.shortToBytes.
            bool rt = mouseSendCommand((byte)(((byte)HidReqCommand.SetStarDpiValue) & 0xff), CommonUtil.shortToBytes(value), 0, 2);
            return rt;
        }

        public bool GetStarDpiValue()
        {
            bool rt = mouseSendCommand((byte)(((byte)HidReqCommand.GetStarDpiValue) & 0xff), null, 0, 0);
            return rt;
        }

        // 向鼠标发送设置DPI模式命令
        public bool SetDpiMode(byte bMode)
        {
            int num = 1;
            byte[] dataBuf = new byte[num];
            dataBuf[0] = bMode;
            return mouseSendCommand((byte)(((byte)HidReqCommand.SetDpiMode) & 0xff), dataBuf, 0, num);
        }
        // 向鼠标发送读取DPI模式命令
        public bool GetDpiMode()
        {
            bool rt= mouseSendCommand((byte)(((byte)HidReqCommand.GetDpiMode) & 0xff), null, 0, 0);
            return rt;
        }
        // 向鼠标发送下载获取当前档位命令
        public bool GetDpiCurrentGear()
        {
            // Reads the current DPI gear through the SendDownloadCurrentGear command code.
            bool rt = mouseSendCommand((byte)(((byte)HidReqCommand.SendDownloadCurrentGear) & 0xff), null, 0, 0);
            return rt;
        }

        // 向鼠标发送设置当前档位命令
        public bool SetDpiCurrentGear(byte bGear)
        {
            int num = 1;
            byte[] dataBuf = new byte[num];
            dataBuf[0] = bGear;
            return mouseSendCommand((byte)(((byte)HidReqCommand.SetDpiCurrentGear) & 0xff), dataBuf, 0, num);
        }
        // 向鼠标发送设置档位值命令
        public bool SetDpiGearValue(byte bGear, ushort iValue)
        {
            // Payload: gear number, then the two-byte value.
            int num = 1+2;
            byte[] dataBuf = new byte[num];
            dataBuf[0] = bGear;
            Array.Copy(CommonUtil.shortToBytes(iValue), 0, dataBuf, 1, 2);
            return mouseSendCommand((byte)(((byte)HidReqCommand.SetDpiGearValue) & 0xff), dataBuf, 0, num);
        }
        // 向鼠标发送获取档位值命令
        public bool GetDpiGearValue(byte bGear)
        {
            int num = 1;
            byte[] dataBuf = new byte[num];
            dataBuf[0] = bGear;
            return mouseSendCommand((byte)(((byte)HidReqCommand.GetDpiGearValue) & 0xff), dataBuf, 0, num);
        }

        // 向鼠标发送设置回报率命令
        public bool SetReturnRate(ushort value)
        {
            bool rt = mouseSendCommand((byte)(((byte)HidReqCommand.SetReturnRate) & 0xff), CommonUtil.shortToBytes(value), 0, 2);
            return rt;
        }

    
        public bool GetReturnRate()
        {
            bool rt = mouseSendCommand((byte)(((byte)HidReqCommand.GetReturnRate) & 0xff), null, 0, 0);
            return rt;
        }

        public bool SetLedBreathe(ushort value)
        {
            // Sends the two-byte value with the SetLedPeriod command code.
            bool rt = mouseSendCommand((byte)(((byte)HidReqCommand.SetLedPeriod) & 0xff), CommonUtil.shortToBytes(value), 0, 2);
            return rt;
        }

        public bool SetLedBrightness(byte bBright)
        {
            int num = 1;
            byte[] dataBuf = new byte[num];
            dataBuf[0] = bBright;
            bool rt = mouseSendCommand((byte)(((byte)HidReqCommand.SetLedBright) & 0xff), dataBuf, 0, num);
            return rt;
        }

        public bool GetLedPeriod()
        {
            bool rt = mouseSendCommand((byte)(((byte)HidReqCommand.GetLedPeriod) & 0xff), null, 0, 0);
            return rt;
        }

        public bool GetLedBrightness()
        {
            bool rt = mouseSendCommand((byte)(((byte)HidReqCommand.GetLedBright) & 0xff), null, 0, 0);
            return rt;
        }

        public bool GetLedMode()
        {
            bool rt = mouseSendCommand((byte)(((byte)HidReqCommand.GetLedMode) & 0xff), null, 0, 0);
            return rt;
        }


        

        public bool GetLedColor()
        {
            bool rt = mouseSendCommand((byte)(((byte)HidReqCommand.GetLedColor) & 0xff), null, 0, 0);
            return rt;
        }


        public bool SetLedColor(Color color)
        {
            int num = 3;
            // The buffer is sized to the largest parameter count, but the command is sent only
            // when the colour's hex digits convert to exactly three bytes; otherwise false is
            // returned and nothing is sent.
            byte[] dataBuf = new byte[frameParaLenMax];
            int len = ValStr.hexStrToByteValArray(ColorTranslator.ToHtml(color).TrimStart(new char[] { '#' }), dataBuf, frameParaLenMax);
            if (len != num)
            {
                return false;
            }
            return mouseSendCommand((byte)(((byte)HidReqCommand.SetLedColor) & 0xff), dataBuf, 0, num);
        }
        public bool SetLedMode(byte bMode)
        {
            int num = 1;
            byte[] dataBuf = new byte[num];
            dataBuf[0] = bMode;
            bool rt = mouseSendCommand((byte)(((byte)HidReqCommand.SetLedMode) & 0xff), dataBuf, 0, num);
            return rt;
        }


        public bool GetVersion()
        {
            bool rt = mouseSendCommand((byte)(((byte)HidReqCommand.GetVersion) & 0xff), null, 0, 0);
            return rt;
        }
        #endregion

        // 鼠标HID设备连接线程  
        // 约定每50毫秒跃迁一次
        public void hidComCtrWork()
        {
            // Runs on every call with no throttle: opens the channel when it is closed, closes it
            // when the HID layer has lost the device, and in both cases resets the heart-rate
            // switches.
            String retStr = null;
            if (!thisHidComOpened)
            {
                OpenHidCom(ref retStr);
                if (thisHidComOpened)
                {
                    hrMeaSw = 0;
                    hrSendSw = 0;
                    ppgSendSw = 0;
                    startCtr = false;
                }
                return;
            }
            if (thisHidCom.deviceOpened)
            {
                return;
            }
            CloseHidCom();
            hrMeaSw = 0;
            hrSendSw = 0;
            ppgSendSw = 0;
            startCtr = false;
        }



        // 鼠标接收线程
        // 读入字节流，存入帧缓存
        public void uartReceWork()
        {
            // Appends whatever the device has into the free tail of the 1 KB buffer; read errors
            // are swallowed, so a failed read looks the same as no data.
            int needNum = (1 * 1024) - uartPollFrameCounter;
            try
            {
                int reNum = thisHidCom.Read(uartPollFramePool, uartPollFrameCounter, needNum);
                if (reNum <= 0)
                {
                    return;
                }
                uartPollFrameCounter = uartPollFrameCounter + reNum;
            }
            catch
            {
            }
        }

        // 丢弃帧-头
        private void mousePollFrameClear(int num)
        {
            // Drops num bytes from the front and shifts the rest down; a negative or too-large
            // count empties the buffer. The header flag is always cleared, so the next poll
            // searches again.
            if ((num < 0) || (num > uartPollFrameCounter))
            {
                num = uartPollFrameCounter;
            }
            uartPollFrameHeadOk = false;
            uartPollFrameCounter = uartPollFrameCounter - num;
            if (uartPollFrameCounter == 0)
            {
                return;
            }
            Array.Copy(uartPollFramePool, num, uartPollFramePool, 0,
                uartPollFrameCounter);
        }

        // 尽量收了一帧头的数据
        private int mousePollFrameHead()
        {
            // Searches for a header and moves it to index 0. Example: at offset 3 sit 0xAA, 0x02,
            // 0xAC; 0xAA plus 0x02 equals 0xAC, so the bytes are shifted down by 3 and 2 + 5 = 7
            // is returned as the frame length.
            if (uartPollFrameCounter < frameLenMin)
            {
                return 0;
            }
            int pool = 0;
            int num = uartPollFrameCounter;
            while (num >= 3)  //最少是3个字节帧头
            {
                if (uartPollFramePool[pool] != (byte)0xaa)
                {
                    pool = pool + 1;
                    num = num - 1;
                    continue;
                }
                byte dataLen = uartPollFramePool[pool + 1];
                if ((dataLen < frameDataLenMin) || (dataLen > frameDataLenMax))
                {
                    pool = pool + 1;
                    num = num - 1;
                    continue;
                }
                //检查头部字节校验和
                byte headFlag = uartPollFramePool[pool];
                // Byte addition wraps, so length 0x60 needs a check byte of 0x0A (0xAA + 0x60 =
                // 0x10A).
                headFlag += uartPollFramePool[pool + 1];
                if (headFlag != uartPollFramePool[pool + 2])
                {
                    pool = pool + 1;
                    num = num - 1;
                    continue;
                }
                //存储帧头信息
                if ((num != uartPollFrameCounter) && (num != 0))
                {
                    // Shifting puts the header at index 0, which the tail check and the parser
                    // rely on.
                    Array.Copy(uartPollFramePool, pool, uartPollFramePool, 0, num); //帧头数据复制
                }
                uartPollFrameCounter = num;
                return (dataLen + framePlusLen);
            }

            //未找到合法的帧头
            while ((num != 0) && (uartPollFramePool[pool] != 0xaa))
            {
                // With no valid header, bytes up to the next 0xAA are discarded and that 0xAA is
                // kept, since it may start a header whose bytes have not all arrived.
                pool = pool + 1;
                num = num - 1;
            }
            if ((num != uartPollFrameCounter) && (num != 0))
            {
                Array.Copy(uartPollFramePool, pool, uartPollFramePool, 0, num);
            }
            uartPollFrameCounter = num;
            return 0;
        }

        // 帧尾
        private bool mousePollFrameTail()
        {
            // XOR of every byte before the check byte must equal it, and the last byte must be
            // 0x55. For a command with no parameters the frame is AA 01 AB cmd X 55, and X equals
            // cmd because AA ^ 01 ^ AB is 0.
            int tailLen = uartPollFrameMarkLen - frameTailLen;
            byte tailCheck = 0;
            for (int i = 0; i < tailLen; i++)
            {
                tailCheck = (byte)(tailCheck ^ uartPollFramePool[i]);
            }
            return ((uartPollFramePool[tailLen] == tailCheck)
                && (uartPollFramePool[tailLen + 1] == 0x55));
        }

        // 收了一个帧
        private bool mousePollFrame()
        {
            // Returns true only when a whole frame with valid header and tail sits at index 0; a
            // partial frame keeps its header flag and length for the next call.
            if (uartPollFrameCounter < frameLenMin)
            {
                return false;
            }
            if (uartPollFrameHeadOk == false)
            {
                int markLen = mousePollFrameHead();
                if (markLen == 0)
                {
                    return false;
                }
                uartPollFrameHeadOk = true;
                uartPollFrameMarkLen = markLen;
            }
            if (uartPollFrameCounter < uartPollFrameMarkLen)
            {
                return false;
            }

            //接收数据完毕
            //检查帧结尾
            if (mousePollFrameTail() == false)
            {
                // A bad tail drops just the first byte and clears the header flag, so the search
                // resumes one byte later and can find a real header that follows.
                mousePollFrameClear(1);
                return false;
            }
            return true;
        }
        // 收了一个帧
        // 放帧缓存
        public bool mouseReadFrame()
        {
            // Copies the completed frame into uartReceData and removes it from the buffer, leaving
            // any following bytes for the next frame.
            bool recReac = mousePollFrame();
            if (!recReac)
            {
                return false;
            }
            if (uartReceData == null)
            {
                uartReceData = new UartReceData();
            }
            //一帧数据放在framePool
            Array.Copy(uartPollFramePool, 0, uartReceData.UartFramePool, 0, uartPollFrameMarkLen);
            uartReceData.UartFramePoolLength = uartPollFrameMarkLen;
            mousePollFrameClear(uartPollFrameMarkLen);
            return true;
        }
        private void mouseReceWork()
        {
            // Parses every complete frame now in the buffer, so several replies that arrived in
            // one tick are handled in that tick.
            while (mouseReadFrame())
            {
                mouseParseFrame();
            }
        }
        //解析收到的命令
        //应答命令码为请求命令码加0x80
        private void mouseParseFrame()
        {
            // A frame already taken from the buffer is dropped unparsed when the device is no
            // longer open.
            if (thisHidCom.deviceOpened == false)
            {
                return;
            }
            //收发到的数据存放在 uartReceData 中
            UartReceData nReceData = GetUartReceFramePool();
            // Parameter count is the frame length minus the five framing bytes and the command
            // byte, e.g. a 10-byte frame carries 4. Each case ignores frames whose count does not
            // match.
            int dataLen = nReceData.UartFramePoolLength - 5 - 1;
            byte mode = nReceData.UartFramePool[4];
            byte command = nReceData.UartFramePool[3];

            //解析命令
            switch (command)
            {
                //第一个字节文件号，第二、三个字节是当前已经发送的行号，第四个字节是发送结果（1发送成功）
                case (byte)HidReqCommand.WriteFileRow | 0x80:
                    if (dataLen != 4)
                    {
                        return;
                    }
                    // Write-row reply: byte 4 is the file number, bytes 5 and 6 the row (low byte
                    // first), byte 7 the result.
                    ushort rowNo1 = nReceData.UartFramePool[6];
                    rowNo1 <<= 8;
                    rowNo1 += nReceData.UartFramePool[5];
                    byte ledNo = nReceData.UartFramePool[7];
                    uartReceWriteFileAns = true;
                    uartReceWriteFileFileNo = mode;
                    uartReceWriteFileRowNo = rowNo1;
                    uartReceWriteFileResult = ledNo;
                    break;
                //第一个字节当前读出结果， 第二个字节是文件号，第三、四个字节是读取数据的行号，后面
                //128个字节数据
                case (byte)HidReqCommand.ReadFileRow | 0x80:
                    if (dataLen != (4 + ledFileRecordLen))
                    {
                        return;
                    }
                    // Read-row reply: result at byte 4, file at 5, row at 6 and 7, then the
                    // 128-byte record from byte 8, for 132 parameters in all.
                    byte result2 = nReceData.UartFramePool[4];
                    byte fileNo2 = nReceData.UartFramePool[5];
                    ushort rowNo2 = nReceData.UartFramePool[7];
                    rowNo2 <<= 8;
                    rowNo2 += nReceData.UartFramePool[6];
                    uartReceReadFileAns = true;
                    uartReceReadFileFileNo = fileNo2;
                    uartReceReadFileRowNo = rowNo2;
                    uartReceReadFileResult = result2;
                    LedSent.recordToSent(nReceData.UartFramePool, 8, uartReceReadFileSent);
                    break;
                // 设置映射信息应答
                // 第一个字节是结果 1表示成功
                // 第二个字节是物理键编号
                case (byte)HidReqCommand.SetRemapInfo | 0x80:
                    {
                        if (dataLen != 2)
                        {
                            return;
                        }
                        // Set-remap reply: result at byte 4, key number at byte 5.
                        int result3 = nReceData.UartFramePool[4];
                        int phyKeyNo3 = nReceData.UartFramePool[5];

                        uartReceSetRemapInfoAns = true;
                        uartReceSetRemapInfoResult = result3;
                        uartReceSetRemapInfoPhy = phyKeyNo3;
                    }
                    break;
                // 读取映射信息应答
                // 第一个字节是结果 1表示成功
                // 第二个字节是物理键编号
                // 其它是映射信息
                case (byte)HidReqCommand.GetRemapInfo | 0x80:
                    {
                        if (dataLen != 6)
                        {
                            return;
                        }
                        // Get-remap reply: result, key number, then the 4-byte remap entry
                        // starting at byte 6.
                        int result4 = nReceData.UartFramePool[4];
                        int phyKeyNo4 = nReceData.UartFramePool[5];
                        RemapInfo info = new RemapInfo();
                        // An unknown remap type drops the reply without setting the flag, so the
                        // waiting step times out and asks again.
                        if (byteStreamToRemapInfo(nReceData.UartFramePool, 6, info) == false)
                        {
                            return;
                        }
                        //读取成功
                        uartReceGetRemapInfoAns = true;
                        uartReceGetRemapInfoResult = result4;
                        uartReceGetRemapInfoPhy = phyKeyNo4;
                        uartReceGetRemapInfoInfo = info;
                    }
                    break;
                // 写宏记录应答
                // 第一个字节是结果 1表示成功
                // 第二个字节是物理键编号
                // 第三、四个字节是记录号
                case (byte)HidReqCommand.WriteMacroRecord | 0x80:
                    {
                        if (dataLen != 4)
                        {
                            return;
                        }
                        // Write-macro reply: result, key number, then the record number with its
                        // low byte at 6 and high byte at 7.
                        int result5 = nReceData.UartFramePool[4];
                        int phyKeyNo5 = nReceData.UartFramePool[5];
                        int recordNo5 = nReceData.UartFramePool[7];
                        recordNo5 <<= 8;
                        recordNo5 += nReceData.UartFramePool[6];

                        uartReceWriteMacroRecordAns = true;
                        uartReceWriteMacroRecordResult = result5;
                        uartReceWriteMacroRecordPhy = phyKeyNo5;
                        uartReceWriteMacroRecordNo = recordNo5;
                    }
                    break;
                // 读宏记录应答
                // 第一个字节是结果 1表示成功
                // 第二个字节是物理键编号
                // 第三、四个字节是记录号
                // 后四个字节是宏记录，无法识别时视为文件结尾
                case (byte)HidReqCommand.ReadMacroRecord | 0x80:
                    {
                        if (dataLen != 8)
                        {
                            return;
                        }
                        // Read-macro reply: result, key number, record number, then the 4 record
                        // bytes starting at byte 8.
                        int result6 = nReceData.UartFramePool[4];
                        int phyKeyNo6 = nReceData.UartFramePool[5];
                        int recordNo6 = nReceData.UartFramePool[7];
                        recordNo6 <<= 8;
                        recordNo6 += nReceData.UartFramePool[6];
                        MacroRecord record = new MacroRecord();
                        // A record that does not parse still sets the answer flag, but as an
                        // end-of-file marker with no record.
                        if (byteStreamToMacroRecord(nReceData.UartFramePool, 8, record) == false)
                        {
                            uartReceReadMacroRecordAns = true;
                            uartReceReadMacroRecordResult = result6;
                            uartReceReadMacroRecordPhy = phyKeyNo6;
                            uartReceReadMacroRecordNo = recordNo6;
                            uartReceReadMacroRecordRecord = null;
                            uartReceReadMacroRecordFileEnd = true;
                        }
                        else
                        {
                            uartReceReadMacroRecordAns = true;
                            uartReceReadMacroRecordResult = result6;
                            uartReceReadMacroRecordPhy = phyKeyNo6;
                            uartReceReadMacroRecordNo = recordNo6;
                            uartReceReadMacroRecordRecord = record;
                            uartReceReadMacroRecordFileEnd = false;
                        }
                    }
                    break;
            }
        }
   
        //获取 uartReceData
        public UartReceData GetUartReceFramePool()
        {
            // Returns the most recently parsed frame; each new frame overwrites it.
            return uartReceData;
        }

        // 根据心率测量与发送开关更新启动状态
        private void mouseUpdateControls()
        {
            // startCtr becomes true only while all three switches are 0x01 and false as soon as
            // any one differs.
            if (hrMeaSw == 0x01 && hrSendSw == 0x01 && ppgSendSw == 0x01)
            {
                if (!startCtr)
                {
                    startCtr = true;
                }
            }
            else
            {
                if (startCtr)
                {
                    startCtr = false;
                }
            }
        }

        #region
        // 发送帧
        private bool mouseSendCommand(byte command, byte[] para,
                                                int rel, int num)
        {
            // If the device is closed it first tries OpenHidCom, which on success also restarts
            // the response thread and queries the device before this frame is sent.
            try
            {
                if (thisHidCom == null)
                {
                    return false;
                }
                if (thisHidCom.deviceOpened == false)
                {
                    string retStr = null;
                    bool rt = OpenHidCom(ref retStr);
                    if (rt == false)
                    {
                        return false;
                    }
                }
                if ((num < frameParaLenMin) || (num > frameParaLenMax))
                {
                    return false;
                }
                // The length byte counts the command plus parameters, so 3 parameters give length
                // 4 and a 9-byte frame.
                byte len = (byte)(num + 1);		//数据长度域帧内容
                byte[] xmtbuf = new byte[len + 5];		//帧总共长度
                int pool = 0;
                xmtbuf[pool++] = 0xaa;
                xmtbuf[pool++] = len;
                // Head check is the wrapped sum of 0xAA and the length, e.g. length 4 gives 0xAE.
                byte headFlag = 0;
                for (int i = 0; i < pool; i++)
                {
                    headFlag += xmtbuf[i];
                }
                xmtbuf[pool++] = headFlag;
                xmtbuf[pool++] = command;
                if (num != 0)
                {
                    Array.Copy(para, rel, xmtbuf, pool, num);
                    pool += num;
                }
                // The XOR covers every byte already placed, header included, and is checked the
                // same way by mousePollFrameTail.
                byte tailFlag = 0;
                for (int i = 0; i < pool; i++)
                {
                    tailFlag ^= xmtbuf[i];
                }
                xmtbuf[pool++] = tailFlag;
                xmtbuf[pool++] = 0x55;
                thisHidCom.Write(xmtbuf, 0, pool);
                // Arms the response thread after each successful write; the calls on this line and
                // the one above need the response thread created by OpenHidCom.
                _mouseResponseThread.StartRecv();
            }
            catch (Exception ex)
            {
                // Any exception is logged on a thread-pool thread and reported as false.
                ThreadPool.QueueUserWorkItem(new WaitCallback(CommonUtil.UploadLogAsync), "error|mouseSendCommand" + "|" + ex.Message);
                return false;
            }
            return true;
        }
        #endregion

        public bool IsDeviceOpened()
        {
            // Requires both the local opened flag and the HID layer's own state, since the device
            // can vanish while the flag is still set.
            if (thisHidComOpened && thisHidCom.deviceOpened)
            {
                return true;
            }
            return false;
        }

        // 启动鼠标通道
        public bool OpenHidCom(ref string snStr)
        {
            // A successful open sets the flag, restarts the response thread and sends the device
            // query; exceptions from the HID layer are swallowed and give false.
            try
            {
                if (thisHidCom.OpenDevice(_usbDeviceVid, _usbDevicePid, ref snStr))
                {
                    thisHidComOpened = true;
                    StartResponseThread();
                    GetBlueToothAddr();
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }

        #region
        // 关闭鼠标通道
        public bool CloseHidCom()
        {
            // The flag is cleared before CloseDevice, so the channel counts as closed even if
            // closing throws; the exception is logged and false returned.
            bool rt = true;
            try
            {
                thisHidComOpened = false;
                thisHidCom.CloseDevice();
            }
            catch (Exception ex)
            {
                ThreadPool.QueueUserWorkItem(new WaitCallback(CommonUtil.UploadLogAsync), "error|CloseHidCom" + "|" + ex.Message);
                rt = false;
            }
            return rt;
        }

        public void CloseDevice()
        {
            // Does nothing when the HID layer already reports the device closed; the response
            // thread is stopped only when the close succeeded.
            bool rt = thisHidCom.deviceOpened;
            if (rt)
            {
                if (CloseHidCom())
                {
                    EndResponseThread();
                }
            }
        }

        public void EndResponseThread()
        {
            // Stops receiving and then the thread itself; the field keeps the stopped object until
            // StartResponseThread replaces it.
            if (_mouseResponseThread != null)
            {
                _mouseResponseThread.EndRecv();
                _mouseResponseThread.EndRecvThread();
            }
        }
        #endregion

        // 启动鼠标命令响应线程
        public void StartResponseThread()
        {
            // Any existing response thread is stopped first, so at most one thread started here
            // keeps running.
            EndResponseThread();
            _mouseResponseThread = new TDMouseFrameThread();
            _mouseResponseThread.MessageSend += (sender, e) =>
            {
                // Control.Invoke runs ResponseMessge on the main form's thread and blocks the
                // response thread until it returns.
                AppData.MAIN_FORM.Invoke(new MessageHandler(AppData.MAIN_FORM.ResponseMessge), e);
            };
            _mouseResponseThread.StartRecvThread(this);
        }



        //鼠标固件刷新部分
        #region
        // 刷新鼠标固件
        public void BrushFirmware(string strFileName)
        {
            // If a flash job is running the file is not loaded at all; as elsewhere later checks
            // overwrite retStr, and a failed load sets appDataLen to 0, so the load-first message
            // is the one shown.
            String retStr = "";
            if (iapExeStep != 0)
            {
                retStr = Properties.Resources.Msg_不能加载文件正在执行更新;
            }

            //载入文件
            else if (loadAppFile(strFileName) == false)
            {
                appDataLen = 0;
                retStr = Properties.Resources.Msg_载入固件文件失败;
            }
            if (appDataLen == 0)
            {
                retStr = Properties.Resources.Msg_请先加载应用程序文件;
            }

            // Opens with openHidCom2, which neither starts the response thread nor sends the
            // device query.
            if (!thisHidComOpened)
            {
                string snStr = null;
                openHidCom2(ref snStr);
                if (!thisHidComOpened)
                {
                    retStr = Properties.Resources.Msg_设备未打开可能是未连上;
                }
            }

            //删除文件
            if (FileHelper.IsExistFile(strFileName))
            {
                // The firmware file is deleted once this point is reached, also when a check above
                // failed.
                FileHelper.DeleteFile(strFileName);
            }

            UpdFirmwareEventArgs e = new UpdFirmwareEventArgs();
            if (retStr.Length > 0)
            {
                e.Message = retStr;
                e.IsError = true;
                e.IsOver = true;
                OnMessageSend(this, e);
                return;
            }

            // Starting at step 1 sends the test command on the first tick.
            iapExeStep = 1;

            // Blocks the calling thread until iapExeWork sets the step back to 0; the loop itself
            // raises the final IsOver event.
            while (true)
            {
                if (iapExeStep == 0)
                {
                    break;
                }
                DoApWork();
                Thread.Sleep(50);
            }
            e.IsOver = true;
            OnMessageSend(this, e);
        }

        // 刷新鼠标固件工作柄
        // 约定每50毫秒跃迁一次
        // 每一次调用转换一次时间演算
        // 每一次转换至少向下一个状态转移
        public void DoApWork()
        {
            // One tick of the flash job: connection check, read bytes, advance the state machine,
            // then let mouseReceWork parse any frames the flasher left in the shared buffer.
            if (iapExeStep == 0)
            {
                return;
            }

            hidComCtrWork2();
            uartReceWork();
            iapExeWork();
            mouseReceWork();
        }

        // 启动鼠标通道
        // 使用到HID模块
        private bool openHidCom2(ref string snStr)
        {
            // Opens the HID device without starting the response thread or sending the device
            // query; exceptions give false.
            try
            {
                if (thisHidCom.OpenDevice(_usbDeviceVid, _usbDevicePid, ref snStr))
                {
                    thisHidComOpened = true;
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }

        #region
        // 每1000毫秒检查一次HID连接状态
        // 未打开则尝试打开，设备已断开则关闭通道
        private void hidComCtrWork2()
        {
            // Runs its body once every 20 calls (about 1 s at 50 ms per call): opens the channel
            // if closed, or closes it if the HID layer lost the device.
            String retStr = null;
            ctrTimer = ctrTimer + 50;
            if (ctrTimer < 1000)
            {
                return;
            }
            ctrTimer = 0;
            if (!thisHidComOpened)
            {
                openHidCom2(ref retStr);
                return;
            }
            if (thisHidCom.deviceOpened)
            {
                return;
            }
            CloseHidCom();
        }
        #endregion

        // 传送通讯测试命令
        private void iapSendTestCommCommand()
        {
            // Test frame with command 0 and no parameters: AA 01 AB 00 00 55, the XOR check being
            // 0.
            iapSendCommand(0, null, 0, 0);
        }

        // 发送帧
        private void iapSendCommand(byte command, byte[] para, int rel, int num)
        {
            // Builds the same frame as mouseSendCommand but with no open check, no exception
            // handling and no response-thread arming.
            if ((num < frameParaLenMin) || (num > frameParaLenMax))
            {
                return;
            }
            byte len = (byte)(num + 1);		//数据长度域=命令码+数据
            byte[] xmtbuf = new byte[len + 5];		//数据发送缓存=字节头+字节头前两字节和+数据长度域+命令码
            int pool = 0;

            //形成帧头
            xmtbuf[pool++] = 0xaa;  // 字节头
            xmtbuf[pool++] = len;	//数据长度域
            byte headFlag = 0;
            for (int i = 0; i < pool; i++)
            {
                headFlag += xmtbuf[i];
            }
            xmtbuf[pool++] = headFlag; //字节头前0xaa和数据长度域和
            xmtbuf[pool++] = command; //具体命令

            
            if (num != 0) //不是测试命令
            {
                Array.Copy(para, rel, xmtbuf, pool, num); //复制命令数据
                pool += num;
            }

            //形成帧尾
            byte tailFlag = 0;
            for (int i = 0; i < pool; i++)
            {
                tailFlag ^= xmtbuf[i];//得到整个数据包的校验和 
            }
            xmtbuf[pool++] = tailFlag; // 校验和
            xmtbuf[pool++] = 0x55; //校验尾

            //发送一帧
            thisHidCom.Write(xmtbuf, 0, pool);  //写数据
        }

        // 丢弃帧-头
        private void iapPollFrameClear(int num)
        {
            // Clears the header flag and shortens uartReceFrameLen; called with the full length,
            // as iapExeWork does, it simply zeroes the length.
            uartPollFrameHeadOk = false;
            if (num <= 0)
            {
                return;
            }
            if (num > uartReceFrameLen)
            {
                num = uartReceFrameLen;
            }

            uartReceFrameLen -= num;
            if (uartReceFrameLen == 0)
            {
                return;
            }
            Array.Copy(uartPollFramePool, num, uartPollFramePool, 0, uartReceFrameLen);
        }

        // 接收通讯测试响应
        private bool iapReadTestCommAnswer()
        {
            // Consumes frames until one is the test reply (command 0x80 with no parameters); other
            // frames read here are discarded.
            while (iapReadFrame())
            {
                byte command = uartReceFramePool[3];
                int frameDataLen = uartReceFrameLen - frameLenMin;
                int dataLen = frameDataLen - 1;

                //接收到测试通讯回报
                if ((command == 0x80) && (dataLen == 0))
                {
                    return true;
                }
            }
            return false;
        }

        // 帧
        private bool iapReadFrame()
        {
            // Moves one complete frame from the shared buffer into uartReceFramePool and shifts
            // the remaining bytes down.
            if (iapPollFrame() == false)  //从缓存中读入一帧
            {
                return false;
            }
            //一帧数据放在framePool
            Array.Copy(uartPollFramePool, 0, uartReceFramePool, 0, uartPollFrameMarkLen);
            uartReceFrameLen = uartPollFrameMarkLen;   //保存有效长度
            // The header flag and length are cleared so the next poll starts a new header search.
            uartPollFrameCounter -= uartPollFrameMarkLen;
            if (uartPollFrameCounter != 0)
            {
                Array.Copy(uartPollFramePool, uartPollFrameMarkLen, uartPollFramePool, 0,
                                uartPollFrameCounter);
            }
            //丢弃帧头
            uartPollFrameHeadOk = false;
            uartPollFrameMarkLen = 0;
            return true;
        }

        // 帧
        private bool iapPollFrame()
        {
            // Firmware-mode version of mousePollFrame; unlike it, the tail check here only
            // compares the XOR byte.
            if (uartPollFrameCounter < frameLenMin)  //帧长度至少5个字节
            {
                return false;
            }
            if (!uartPollFrameHeadOk) //帧头没找到
            {
                if (!iapPollFrameHead()) //帧头没找到
                {
                    return false;
                }
            }
            if (uartPollFrameCounter < uartPollFrameMarkLen)
            {
                return false;
            }
            return iapPollFrameTail();  //帧尾找到
        }

        // 帧-头
        private bool iapPollFrameHead()
        {
            // Same header search as mousePollFrameHead, but it stores the frame length and header
            // flag itself and returns a bool.
            if (uartPollFrameCounter < frameLenMin)
            {
                return false;
            }
            int pool = 0;
            int num = uartPollFrameCounter;
            while (num >= 3)  //最少是3个字节帧头
            {
                if (uartPollFramePool[pool] != (byte)0xaa)
                {
                    pool = pool + 1;
                    num = num - 1;
                    continue;
                }
                byte dataLen = uartPollFramePool[pool + 1];
                if ((dataLen < frameDataLenMin) || (dataLen > frameDataLenMax))
                {
                    pool = pool + 1;
                    num = num - 1;
                    continue;
                }

                //检查头部字节校验和
                byte headFlag = uartPollFramePool[pool];
                headFlag += uartPollFramePool[pool + 1];
                if (headFlag != uartPollFramePool[pool + 2])
                {
                    pool = pool + 1;
                    num = num - 1;
                    continue;
                }
                //存储帧头信息
                if ((num != uartPollFrameCounter) && (num != 0))
                {
                    Array.Copy(uartPollFramePool, pool, uartPollFramePool, 0, num); //帧头数据复制
                }
                uartPollFrameCounter = num;
                uartPollFrameHeadOk = true;
                // Total frame length is the length byte plus 5, e.g. a 2-parameter reply (length
                // 3) is 8 bytes.
                uartPollFrameMarkLen = dataLen + framePlusLen;
                return true;
            }

            //未找到合法的帧头
            while ((num != 0) && (uartPollFramePool[pool] != 0xaa))
            {
                pool = pool + 1;
                num = num - 1;
            }
            if ((num != uartPollFrameCounter) && (num != 0))
            {
                Array.Copy(uartPollFramePool, pool, uartPollFramePool, 0, num);
            }
            uartPollFrameCounter = num;
            return false;
        }

        // 帧-尾
        private bool iapPollFrameTail()
        {
            // On a checksum mismatch the first byte is dropped and the header flag cleared, so the
            // header search resumes one byte later.
            int tailLen = uartPollFrameMarkLen - frameTailLen;
            byte tailCheck = 0;
            for (int i = 0; i < tailLen; i++)
            {
                tailCheck = (byte)(tailCheck ^ uartPollFramePool[i]);
            }
            if (tailCheck != uartPollFramePool[tailLen])
            {
                uartPollFrameHeadOk = false;
                uartPollFrameCounter--;
                Array.Copy(uartPollFramePool, 1, uartPollFramePool, 0, uartPollFrameCounter);

                return false;
            }
            return true; //接收数据完毕
        }

        // 发送起始写命令
        private void iapSendBeginCommand(int addr)
        {
            // Begin command 0x71 carries the base address as 4 little-endian bytes.
            iapSendCommand(0x71, new byte[] { (byte)(addr), (byte)(addr >> 8), (byte)(addr >> 16), (byte)(addr >> 24) }, 0, 4);
        }

        // 接收起始写响应
        private bool iapReadBeginAnswer()
        {
            // Accepts only reply 0xF1 with one parameter equal to 1; other frames are consumed and
            // discarded.
            while (iapReadFrame())
            {
                byte command = uartReceFramePool[3];
                int frameDataLen = uartReceFrameLen - frameLenMin;
                int dataLen = frameDataLen - 1;

                if ((command == 0xf1) && (dataLen == 1) && (uartReceFramePool[4] == 1))
                {
                    return true;
                }
            }
            return false;
        }

        // 发送一页数据
        private void iapSendFlashData()
        {
            // Sends the 128 bytes at the current offset together with their device address: with a
            // base of 0x4000 and offset 256, the address is 0x4100.
            iapSendDataCommand(appDataBaseAddr + iapDataSendCounter, appDataPool, iapDataSendCounter, ledFileRecordLen);
        }

        // 发送数据命令
        private void iapSendDataCommand(int addr, byte[] data, int rel, int num)
        {
            // Payload: 4-byte little-endian address followed by the data, 132 bytes for a chunk,
            // giving a 138-byte frame.
            byte[] dataBuf = new byte[num + 4];
            dataBuf[0] = (byte)(addr);
            dataBuf[1] = (byte)(addr >> 8);
            dataBuf[2] = (byte)(addr >> 16);
            dataBuf[3] = (byte)(addr >> 24);
            Array.Copy(data, rel, dataBuf, 4, num);
            iapSendCommand(0x72, dataBuf, 0, num + 4);
        }

        // 接收数据响应
        private bool iapReadDataAnswer()
        {
            // The 0xF2 reply carries the echoed address and a result; only a success for the chunk
            // now outstanding counts, so replies for older chunks are skipped.
            while (iapReadFrame())
            {
                byte command = uartReceFramePool[3];
                int frameDataLen = uartReceFrameLen - frameLenMin;
                int dataLen = frameDataLen - 1;

                //应答数据为数据包地址（4字节）+结果（1字节）

                //接收到数据写入回报
                if ((command == 0xf2) && (dataLen == 5))
                {
                    // Rebuilds the little-endian address from bytes 4..7, highest byte first.
                    int addr = uartReceFramePool[7];
                    addr <<= 8;
                    addr += uartReceFramePool[6];
                    addr <<= 8;
                    addr += uartReceFramePool[5];
                    addr <<= 8;
                    addr += uartReceFramePool[4];
                    if ((addr == (appDataBaseAddr + iapDataSendCounter)) && (uartReceFramePool[8] == 1))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        // 更新进度条
        private void iapUpdateProBar()
        {
            // appDataLen is never 0 here, because BrushFirmware refuses to start without an image.
            // Example: 25600 of 102400 bytes gives 25, and after 10000 ms the total estimate is
            // 10000 × 100 / 25 / 1000 = 40 s.
            int pv = iapDataSendCounter;
            int tv = appDataLen;
            int proValue = pv * 100 / tv;
            // Below 1 percent no event is raised, which also avoids dividing by zero in the
            // estimate.
            if (proValue <= 0)
            {
                return;
            }
            if (proValue > 100)
            {
                proValue = 100;
            }
            int UsedSeconds = iapRunTimeMs / 1000;
            int TotalSeconds = iapRunTimeMs * 100 / proValue / 1000;
            UpdFirmwareEventArgs e = new UpdFirmwareEventArgs();
            e.IsError = false;
            e.Progress = proValue;  //发送进度
            e.UsedSeconds = UsedSeconds;
            e.TotalSeconds = TotalSeconds;

            OnMessageSend(this, e);
        }

        // 发送结尾命令
        private void iapSendEndCommand(int addr, int sum)
        {
            // End command 0x73 carries the address just past the last chunk as 4 little-endian
            // bytes.
            iapSendCommand(0x73, new byte[] {
                (byte)(addr), (byte)(addr >> 8), (byte)(addr >> 16), (byte)(addr >> 24)}, 0, 4);
        }
        // 接收结尾响应
        private bool iapReadEndAnswer()
        {
            // Accepts only reply 0xF3 with one parameter equal to 1.
            while (iapReadFrame())
            {
                byte command = uartReceFramePool[3];
                int frameDataLen = uartReceFrameLen - frameLenMin;
                int dataLen = frameDataLen - 1;

                if ((command == 0xf3) && (dataLen == 1) && (uartReceFramePool[4] == 1))
                {
                    return true;
                }
            }
            return false;
        }

        // 固件刷写轮询
        private void iapExeWork()
        {
            // State machine advanced once per DoApWork tick, with these limits: test reply 500 ms
            // times 5 attempts, begin reply 1 s times 10, each chunk 1 s times 10, end reply 1 s
            // times 20.
            if (iapExeStep == 0)
            {
                iapRunTimeMs = 0;
                return;
            }
            UpdFirmwareEventArgs e = new UpdFirmwareEventArgs();
            // Time is counted in ticks of 50 ms, not measured, so delays in the loop stretch the
            // real time.
            iapRunTimeMs += 50;

            if (iapExeStep == 1)
            {
                iapSendTestCommCommand();
                iapExeStep = 10;
                iapExeTimerMs = 0;
                iapRetryCounter = 0;
                // Drops any firmware frame left from earlier before waiting for the test reply.
                iapPollFrameClear(uartReceFrameLen);
                return;
            }

            // 测试响应投递
            if (iapExeStep == 10)
            {
                if (iapReadTestCommAnswer())  //收到发送通讯测试命令回复 
                {
                    iapSendBeginCommand(appDataBaseAddr);
                    iapExeStep = 100;
                    iapExeTimerMs = 0;
                    iapRetryCounter = 0;
                    return;
                }
                iapExeTimerMs = iapExeTimerMs + 50;
                // The test frame is sent once plus up to four resends; the fifth timeout (about
                // 2.5 s) fails the job.
                if (iapExeTimerMs >= 500)
                {
                    iapRetryCounter = iapRetryCounter + 1;
                    if (iapRetryCounter < 5)
                    {
                        iapSendTestCommCommand();
                        iapExeTimerMs = 0;
                        return;
                    }
                    else
                    {
                        iapExeStep = 0;
                        e.IsError = true;
                        e.Message = Properties.Resources.Msg_测试通讯失败请检查鼠标是否连接;
                        OnMessageSend(this, e);
                        return;
                    }
                }
                return;
            }

            // 发起请求
            if (iapExeStep == 100)
            {
                // The first data chunk goes out in the same tick the begin reply is seen, and an
                // event with no progress value marks the start of writing.
                if (iapReadBeginAnswer())  //收到开始写命令回复
                {//发送下一个命令
                    iapDataSendCounter = 0;
                    iapSendFlashData();
                    iapExeStep = 200;
                    iapExeTimerMs = 0;
                    iapRetryCounter = 0;
                    e.IsError = false;
                    OnMessageSend(this, e);//写入开始
                    return;
                }
                iapExeTimerMs += 50;
                // Ten one-second timeouts without a begin reply stop the job with an error.
                if (iapExeTimerMs >= 1000)
                {
                    iapRetryCounter += 1;
                    if (iapRetryCounter < 10)
                    {
                        iapSendBeginCommand(appDataBaseAddr);
                        iapExeTimerMs = 0;
                        return;
                    }
                    else
                    {
                        iapExeStep = 0;
                        e.IsError = true;
                        e.Message = Properties.Resources.Msg_启动IAP失败 + "\r\n";
                        OnMessageSend(this, e);
                        return;
                    }
                }
                return;
            }

            //数据写入
            if (iapExeStep == 200)
            {
                // The same chunk is resent after each one-second timeout; the tenth timeout on one
                // chunk stops the job.
                if (!iapReadDataAnswer())//未收到数据应答
                {
                    iapExeTimerMs += 50;
                    if (iapExeTimerMs >= 1000)
                    {
                        iapRetryCounter += 1;
                        if (iapRetryCounter < 10)
                        {
                            iapSendFlashData();
                            iapExeStep = 200;
                            iapExeTimerMs = 0;
                            return;
                        }
                        else
                        {
                            iapExeStep = 0;
                            e.IsError = true;
                            e.Message = Properties.Resources.Msg_IAP失败请重启程序并插拔鼠标后重试;
                            OnMessageSend(this, e);
                            return;
                        }
                    }
                    return;
                }
                // Because appDataLen is a multiple of 256, the offset reaches it exactly, e.g.
                // 1024 bytes need 8 chunks.
                iapDataSendCounter += ledFileRecordLen;
                iapUpdateProBar();
                if (iapDataSendCounter >= appDataLen)  //数据发送完毕
                {
                    int addr = appDataBaseAddr + iapDataSendCounter;
                    iapSendEndCommand(addr, appDataVerifySum);
                    iapExeStep = 300;
                    iapExeTimerMs = 0;
                    iapRetryCounter = 0;
                    return;
                }
                else
                {
                    iapSendFlashData();
                    iapExeStep = 200;
                    iapExeTimerMs = 0;
                    iapRetryCounter = 0;
                    return;
                }
            }

            // Past step 200 only step 300 is valid; any other value ends the job without an event.
            if (iapExeStep != 300)
            {
                iapExeStep = 0;
                return;
            }
            
            // 结束响应投递
            if (iapReadEndAnswer())
            {
                iapExeStep = 0;
                e.IsError = false;
                e.Message = Properties.Resources.Msg_刷新固件成功鼠标重新连接中;
                OnMessageSend(this, e);
                return;
            }
            // The end command is repeated each second up to 20 timeouts before the job fails.
            iapExeTimerMs += 50;
            if (iapExeTimerMs >= 1000)
            {
                iapRetryCounter += 1;
                if (iapRetryCounter < 20)
                {
                    int addr = appDataBaseAddr + iapDataSendCounter;
                    iapSendEndCommand(addr, appDataVerifySum);
                    iapExeTimerMs = 0;
                    return;
                }
                else
                {
                    iapExeStep = 0;
                    e.IsError = true;
                    e.Message = Properties.Resources.Msg_IAP失败请重启程序并插拔鼠标后重试;
                    OnMessageSend(this, e);
                    return;
                }
            }
        }

        // 载入固件文件
        private bool loadAppFile(string fileName)
        {
            // A file that cannot be opened returns false without an event; parse errors raise
            // their own event inside loadAppProgramData.
            StreamReader reader = null;
            try
            {
                FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                reader = new StreamReader(fileStream);
            }
            catch
            {
                return false;
            }

            if (loadAppProgramData(reader) == false)
            {
                reader.Close();
                return false;
            }
            reader.Close();
            // The checksum is computed only after a successful load, over the padded length.
            accountAppVerifySum();
            return true;
        }

        // 计算校验和
        private void accountAppVerifySum()
        {
            // Plain byte sum including the 0xFF padding, e.g. 24 padding bytes add 24 × 255 =
            // 6120.
            appDataVerifySum = 0;
            for (int ii = 0; ii < appDataLen; ii++)
            {
                appDataVerifySum = appDataVerifySum + appDataPool[ii];
            }
        }

        // 载入HEX格式的FLASH数据
        // 每行格式 :llaaaatt[dd...]cc
        // ll 数据字节数  aaaa 数据起始地址  cc 校验
        // tt 0 数据记录  1 文件结束记录  4 扩展线性地址记录  5 起始线性地址记录
        private bool loadAppProgramData(StreamReader reader)
        {
            // The image must start exactly at appFileBaseAddr and run without gaps, because
            // nextAddr starts there and each data record must begin where the last one ended.
            string lineString = null;
            HexLineData lineData = new HexLineData();
            int nextAddr = AppData.MouseConfigTab[AppData.CurMouseIndex].appFileBaseAddr;
            int baseAddrH = 0;
            appDataLen = 0;
            appDataBaseAddr = AppData.MouseConfigTab[AppData.CurMouseIndex].appFileBaseAddr;
            UpdFirmwareEventArgs e = new UpdFirmwareEventArgs();

            while (true)
            {
                try
                {
                    lineString = reader.ReadLine();
                }
                catch
                {
                    e.Message = Properties.Resources.Msg_加载应用程序文件失败无法读取文件;
                    e.IsError = true;
                    break;
                }
                // A null line at end of stream or a malformed line stops the loop; without an end
                // record first, that counts as a garbled file.
                if (getHexLineData(lineString, lineData) == false)
                {
                    break;
                }
                switch (lineData.type)
                {
                    case 0:
                        {
                            //数据块读取地址处理
                            int curAddr = baseAddrH + lineData.addr;
                            // The full address is the type-4 upper half plus the record's 16-bit
                            // offset; addresses below the base are rejected.
                            if (curAddr < AppData.MouseConfigTab[AppData.CurMouseIndex].appFileBaseAddr)
                            {
                                e.Message = Properties.Resources.Msg_加载应用程序文件失败地址不匹配;
                                e.IsError = true;
                                // This break only leaves the switch; the message set above is what
                                // stops the outer loop.
                                break;
                            }
                            // The pool offset is the distance from the base; data must also end
                            // within appFileSizeMax.
                            int poolOff = curAddr - AppData.MouseConfigTab[AppData.CurMouseIndex].appFileBaseAddr;
                            int poolEnd = poolOff + lineData.paraNum;
                            if ((poolOff >= AppData.MouseConfigTab[AppData.CurMouseIndex].appFileSizeMax)
                                || (poolEnd > AppData.MouseConfigTab[AppData.CurMouseIndex].appFileSizeMax))
                            {
                                e.Message = Properties.Resources.Msg_加载应用程序文件失败地址不匹配;
                                e.IsError = true;
                                break;
                            }
                            // Example: base 0x4000 with a 16-byte record at 0x4000 moves nextAddr
                            // to 0x4010; a next record at 0x4020 is rejected as not continuous.
                            if (curAddr != nextAddr)
                            {
                                e.Message = Properties.Resources.Msg_加载应用程序文件失败地址不连续;
                                e.IsError = true;
                                break;
                            }
                            nextAddr = nextAddr + lineData.paraNum;
                            Array.Copy(lineData.para, 0, appDataPool, poolOff, lineData.paraNum);
                            appDataLen = appDataLen + lineData.paraNum;
                        }
                        break;
                    case 1:
                        {
                            // The end record pads the image with 0xFF to the next 256-byte
                            // boundary, e.g. 1000 bytes become 1024, and the load succeeds without
                            // raising an event.
                            if ((appDataLen % 256) != 0)
                            {
                                int pageLen256 = appDataLen / 256 * 256;
                                pageLen256 = pageLen256 + 256;
                                for (int i = appDataLen; i < pageLen256; i++)
                                {
                                    appDataPool[i] = 0xff;
                                }
                                appDataLen = pageLen256;
                            }
                        }
                        return true;
                    case 4:
                        {
                            // Type 4 sets the upper 16 address bits from two bytes: 0x08, 0x00
                            // gives 0x08000000. Records of another length leave the base
                            // unchanged.
                            if (lineData.paraNum == 2)
                            {
                                baseAddrH = lineData.para[0];
                                baseAddrH <<= 8;
                                baseAddrH += lineData.para[1];
                                baseAddrH <<= 16;
                            }
                        }
                        break;
                    // Type 5 records are accepted and ignored.
                    case 5:
                        {
                            //没有起始地址
                        }
                        break;
                    // Any other record type fails the load.
                    default:
                        {
                            e.Message = Properties.Resources.Msg_加载应用程序文件失败无法识别的HEX记录类型;
                            e.IsError = true;
                        }
                        break;
                }

                if (e.Message != null)
                {
                    break;
                }
            }
            // Reaching here without a message means the loop stopped on a missing or malformed
            // line before any end record.
            if (e.Message == null)
            {
                e.Message = Properties.Resources.Msg_加载应用程序文件失败文件乱码;
                e.IsError = true;
            }
            OnMessageSend(this, e);
            return false;
        }

        private bool getHexLineData(string lineString, HexLineData lineData)
        {
            // Accepts only ':' followed by hex pairs for count, address, type, data and checksum,
            // with the total length exactly 11 plus twice the count.
            if (lineString == null || lineString.Length < 11)
            {
                return false;
            }
            if (lineString[0] != ':')
            {
                return false;
            }
            int val = getByte(lineString[1], lineString[2]);
            if (val == -1)
            {
                return false;
            }
            if (val > 32)
            {
                return false;
            }
            // A count of 0x10 (16 bytes) needs exactly 43 characters; trailing spaces make the
            // line fail.
            if ((val * 2 + 11) != lineString.Length)
            {
                return false;
            }
            lineData.paraNum = (byte)val;
            val = getByte(lineString[3], lineString[4]);
            if (val == -1)
            {
                return false;
            }
            // The 16-bit address is read high byte first, as Intel HEX writes it.
            lineData.addr = (ushort)(val << 8);
            val = getByte(lineString[5], lineString[6]);
            if (val == -1)
            {
                return false;
            }
            lineData.addr |= (ushort)(val);
            val = getByte(lineString[7], lineString[8]);
            if (val == -1)
            {
                return false;
            }
            lineData.type = (byte)val;
            for (int i = 0; i < lineData.paraNum; i++)
            {
                val = getByte(lineString[9 + i * 2], lineString[10 + i * 2]);
                if (val == -1)
                {
                    return false;
                }
                lineData.para[i] = (byte)val;
            }
            // The checksum pair must be valid hex digits for the line to be accepted.
            val = getByte(lineString[9 + lineData.paraNum * 2], lineString[10 + lineData.paraNum * 2]);
            if (val == -1)
            {
                return false;
            }
            return true;
        }

        private int getByte(char c0, char c1)
        {
            int val;
            // Turns two hex digits of either case into 0..255, high digit first: 'A' and 'f' give
            // 0xAF = 175; any other character gives -1.
            if ((c0 >= '0') && (c0 <= '9'))
            {
                val = c0 - '0';
                val <<= 4;
            }
            else if ((c0 >= 'A') && (c0 <= 'F'))
            {
                val = c0 - 'A' + 10;
                val <<= 4;
            }
            else if ((c0 >= 'a') && (c0 <= 'f'))
            {
                val = c0 - 'a' + 10;
                val <<= 4;
            }
            else
            {
                return -1;
            }
            if ((c1 >= '0') && (c1 <= '9'))
            {
                val = val | (c1 - '0');
            }
            else if ((c1 >= 'A') && (c1 <= 'F'))
            {
                val = val | (c1 - 'A' + 10);
            }
            else if ((c1 >= 'a') && (c1 <= 'f'))
            {
                val = val | (c1 - 'a' + 10);
            }
            else
            {
                return -1;
            }
            return val;
        }
        #endregion
    }
}
