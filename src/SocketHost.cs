/*
 * Advertises this PC on the LAN over UDP and serves one TCP client at a time that sends framed
 * commands to set the PC fan LED colour. Start runs a background loop that, every 5 seconds while
 * no client is connected, restarts the listener thread if needed and broadcasts the host name and
 * MAC address to port 9050. ListenForClients accepts one connection and hands it to
 * HandleClientComm. That method validates each frame, acts on it and acknowledges it. On exit it
 * clears _tcpClient, which resumes broadcasting and listening.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Net;
using System.Net.Sockets;

namespace DeviceManage
{
    public class SocketHost
    {
        private int _iPort = 7420;
        private const byte CMD_TEST = 0x00;
        private const byte CMD_SETHOSTCOLOR = 0x01;

        private TcpListener _tcpListener;
        private TcpClient _tcpClient;
        private Thread _listenThread;
        private static Socket _sock;
        private static IPEndPoint _iep1;
        private static byte[] _data;

        public void Start()
        {
            // The UDP socket, target and payload are static, so every instance shares them and the
            // last Start call wins.
            _sock = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            // The target address comes from the broadcastAddress app setting. IPAddress.Parse
            // throws if that setting is missing or malformed, before any thread starts.
            _iep1 = new IPEndPoint(IPAddress.Parse(CommonUtil.GetAppSetting("broadcastAddress")), 9050);
            _data = Encoding.UTF8.GetBytes(Dns.GetHostName() + "," + AppData.MacAddress);
            _sock.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);
            _tcpListener = new TcpListener(IPAddress.Any, _iPort);
            new Thread(new ThreadStart(delegate
            {
                while (true)
                {
                    // Broadcasts and listener restarts pause while a client is connected, because
                    // HandleClientComm resets _tcpClient to null only on disconnect.
                    if (_tcpClient == null)
                    {
                        // A listener still blocked in AcceptTcpClient stays alive, so this check
                        // avoids starting a second one on the same port.
                        if (_listenThread == null || !_listenThread.IsAlive)
                        {
                            _listenThread = new Thread(new ThreadStart(ListenForClients)) { IsBackground = true };
                            _listenThread.Start();
                        }
                        _sock.SendTo(_data, _iep1);
                    }
                    Thread.Sleep(5000);
                }
            })) { IsBackground = true }.Start();
        }

        private void ListenForClients()
        {
            try
            {
                _tcpListener.Start();
                _tcpClient = _tcpListener.AcceptTcpClient();//阻塞

                Thread clientThread = new Thread(new ThreadStart(HandleClientComm)) { IsBackground = true };
                clientThread.Start();
            }
            catch
            {
            }
            finally
            {
                // Stopping right after the first accept means later connections are refused until
                // this method runs again.
                _tcpListener.Stop();
            }
        }

        private void HandleClientComm()
        {
            if (_tcpClient == null)
                return;

            try
            {
                NetworkStream clientStream = _tcpClient.GetStream();

                byte[] data = new byte[64];
                while (true)
                {
                    int numberOfBytesRead = 0;
                    numberOfBytesRead = clientStream.Read(data, 0, 64);//从客户端读取数据，阻塞
                    if (numberOfBytesRead == 0)
                        break;//说明客户端关闭了连接

                    // A frame is 0x02, payload length, device type, command, payload, XOR
                    // checksum, 0xff, so its size is 6 plus the length. Each Read must return
                    // exactly one whole frame, or the frame is skipped without a reply.
                    if (numberOfBytesRead < 2 + 2 + 2)
                        continue;
                    byte bDataLen = data[1];
                    if (numberOfBytesRead != 2 + 2 + 2 + bDataLen)
                        continue;
                    if (data[0] != 0x02 || data[numberOfBytesRead - 1] != 0xff)
                        continue;
                    byte bCheckSum = 0;
                    // The checksum is the XOR of every byte before the checksum slot, e.g. 02 00
                    // 01 00 gives 03.
                    for (int i = 0; i < numberOfBytesRead - 2; ++i)
                    {
                        bCheckSum ^= data[i];
                    }
                    if (bCheckSum != data[numberOfBytesRead - 2])
                        continue;
                    byte bDeviceType = data[2];
                    byte cmdId = data[3];
                    // Only device type 0x01 triggers device work, and the fan HID connection is
                    // opened first if it is closed.
                    if (bDeviceType == 0x01)
                    {
                        
                        byte[] bData = null;
                        if (bDataLen > 0)
                        {
                            bData = new byte[bDataLen];
                            Array.Copy(data, 2 + 2, bData, 0, bDataLen);
                        }
                        if (!AppData.Td_PcFan.IsDeviceOpened())
                            AppData.Td_PcFan.OpenHidCom();
                        switch (cmdId)
                        {
                            case CMD_SETHOSTCOLOR:
                                {
                                    // A colour needs exactly three payload bytes, red, green and
                                    // blue. Here continue restarts the read loop, so a wrong
                                    // length gets no reply.
                                    if (bDataLen != 3)
                                        continue;
                                    if (AppData.CurPcIndex >= 0 && AppData.Td_PcFan.IsDeviceOpened())
                                        AppData.Td_PcFan.SetLedColor(Color.FromArgb(bData[0], bData[1], bData[2]));
                                }
                                break;
                        }
                    }
                    
                    // Every frame that reaches this point is acknowledged with the same device
                    // type, the command plus 0x80 (0x01 becomes 0x81) and no payload.
                    byte[] bRspData = GetSendData(data[2], (byte)(data[3] + 0x80), null);

                    clientStream.Write(bRspData, 0, bRspData.Length);
                    clientStream.Flush();
                }
            }
            catch (Exception)
            {
            }

            if (_tcpClient != null)
            {
                _tcpClient.Close();
                _tcpClient = null;
            }
        }

        /// <summary>
        /// Builds an outgoing frame in the same layout as incoming ones. With null data the length
        /// byte stays 0 and the frame is six bytes, e.g. 02 00 01 81 82 FF.
        /// </summary>
        private byte[] GetSendData(byte bDeviceType, byte cmdid, byte[] bData)
        {
            int nLen = 6;
            if (bData != null)
                nLen += bData.Length;
            byte[] bRet = new byte[nLen];
            bRet[0] = 0x02;
            bRet[2] = bDeviceType;
            bRet[3] = cmdid;
            if (bData != null)
            {
                bRet[1] = (byte)(bData.Length);
                Array.Copy(bData, 0, bRet, 4, bData.Length);
            }
            byte bSum = 0;
            for (int i = 0; i < bRet.Length - 2; ++i)
            {
                bSum ^= bRet[i];
            }
            bRet[bRet.Length - 2] = bSum;
            bRet[bRet.Length - 1] = 0xff;
            return bRet;
        }
    }
}
