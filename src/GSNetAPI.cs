/*
 * A polled, non-blocking TCP client. StartConnect opens the socket and begins connecting, and the
 * owner then calls Run repeatedly. Run switches on gsAPIState: RunForConnecting checks for
 * timeout, error and writability and fires the connect callbacks, and once the state is
 * CONNECT_OK, RunForRecv appends bytes to recvBuff and splits out every complete frame. A frame is
 * a 2-byte flag word holding the start marker and control bits, then a 4-byte big-endian body
 * length, then the body; the body is decompressed when the compress bit is set and then handed to
 * onRecvMsg. SendMsgBuff builds the same frame, compressing according to GSConfig, and
 * SendBuffPure writes it. Callbacks are invoked directly, so they must be registered before Run
 * reaches them, and every failure closes the socket and leaves a state in which Run does nothing.
 */
using System;
using System.Net.Sockets;
using System.Net;
using UnityEngine;
public class GSNetAPI
{
    Socket socketToServer;
    /// <summary>
    /// DateTime tick count (100 ns units) taken just before Connect; RunForConnecting passes it to
    /// GSTime together with connectTimeOut, which is in seconds.
    /// </summary>
    long startConnectTimeTick;
    /// <summary>
    /// Run does work only in CONNECTING and CONNECT_OK; every other value is a resting state until
    /// StartConnect is called again.
    /// </summary>
    GSAPIState gsAPIState;

    /// <summary>
    /// Used three ways: as the socket ReceiveBuffer option, as the length of recvBuff, and, minus
    /// the header size, as the limit on an accepted body length.
    /// </summary>
    readonly int recvBuffSize;
    readonly int sendBuffSize;

    String serverIP;
    int serverPort;

    int connectTimeOut;

    /// <summary>
    /// Count of valid bytes held at the start of recvBuff. Receive appends after them, and
    /// SpiltOneMsgOut shifts any leftover bytes back to index 0.
    /// </summary>
    int receivedBuffLen;
    byte[] recvBuff;
    ///回调注册
    OnConnectOK onConnectOK;
    OnConnectFailed onConnectFailed;
    OnConnectTimeOut onConnectTimeOut;

    OnRecvMsg onRecvMsg;
    OnRecvMsgFailed onRecvMsgFailed;
  
    /// <summary>
    /// Allocates the receive buffer once and creates no socket, so in the INIT state Run does
    /// nothing until StartConnect is called.
    /// </summary>
    public GSNetAPI(int recvBuffSize, int sendBuffSize)
    {
        this.recvBuffSize = recvBuffSize;
        this.sendBuffSize = sendBuffSize;

        this.recvBuff = new byte[recvBuffSize];

        SetAPIState(GSAPIState.INIT);

        Debug.LogFormat("ThisInfo:{0}", this.ToString());

    }
    public void SetOnConnectDelegate(OnConnectOK onConnectOK,OnConnectFailed onConnectFailed,OnConnectTimeOut onConnectTimeOut)
    {
        this.onConnectOK = onConnectOK;
        this.onConnectFailed = onConnectFailed;
        this.onConnectTimeOut = onConnectTimeOut;
    }
    public void SetOnRecvMsgDelegate(OnRecvMsg onRecvMsg)
    {
        this.onRecvMsg = onRecvMsg;
    }

    public void SetOnRecvMsgFailedDelegate(OnRecvMsgFailed onRecvMsgFailed)
    {
        this.onRecvMsgFailed = onRecvMsgFailed;

    }
    void SetAPIState(GSAPIState enState)
    {
        gsAPIState = enState;
    }
    /// <summary>
    /// Moves to a state that Run ignores and closes the socket; callers fire the matching callback
    /// themselves.
    /// </summary>
    void MarkSocketError()
    {
        SetAPIState(GSAPIState.CONNECT_FAILED);
        socketToServer.Close();
    }
    void MarkSocketRecvError()
    {
        SetAPIState(GSAPIState.RECV_FAILED);
        socketToServer.Close();
    }

    /// <summary>
    /// Returns 0 when the connect finished at once or is still pending (the would-block code 10035
    /// on a non-blocking socket), and -1 otherwise. On 0 the state stays CONNECTING, so Run's
    /// polling confirms the outcome and fires the callbacks.
    /// </summary>
    public int StartConnect(String serverIP, int serverPort, int connectTimeOut)
    {
        this.connectTimeOut = connectTimeOut;
        this.serverIP = serverIP;
        this.serverPort = serverPort;
        Debug.LogFormat("Start ZZZZ Server:{0}#{1} DateTime:{2} TimeOutCfg:{3}", serverIP, serverPort,
       System.DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss.ffffff"), connectTimeOut);
        socketToServer = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
        socketToServer.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveBuffer, recvBuffSize);
        socketToServer.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendBuffer, sendBuffSize);
        socketToServer.SetSocketOption(SocketOptionLevel.Tcp, SocketOptionName.NoDelay, true);
        socketToServer.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, 500);
        // Must be set before Connect, so that Connect throws the would-block code instead of
        // waiting.
        socketToServer.Blocking = false;///////////////////////////////////////non-block
        // Linger is off, so Close returns at once instead of waiting for unsent data.
        LingerOption lingerOption = new LingerOption(false, 0);
        socketToServer.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Linger, lingerOption);
        Debug.LogFormat("Start ABC Server:{0}#{1} DateTime:{2} TimeOutCfg:{3}", serverIP, serverPort,
        System.DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss.ffffff"), connectTimeOut);
        try
        {
            // Taken before Connect so that the timeout covers the whole attempt.
            startConnectTimeTick = System.DateTime.Now.Ticks;
            SetAPIState(GSAPIState.CONNECTING);
            socketToServer.Connect(IPAddress.Parse(serverIP), serverPort);
        }
        catch (System.Net.Sockets.SocketException e)
        {
            // Would-block means the connection is still in progress; it is not treated as a
            // failure.
            if (((int)e.SocketErrorCode).Equals(GSDEFINE.CONNECTING_ERR_CODE))
            {
                Debug.LogFormat("In Connecting... need Poll Later, Info {0} {1}",e.Message,e.Source);
            }
            else
            {
                MarkSocketError();
                Debug.LogException(e);
                return -1;
            }
        }
        catch (System.Exception e)
        {
            MarkSocketError();
            Debug.LogException(e);
            return -1;
        }
        Debug.LogFormat("End Server:{0}:{1} DateTime:{2}", serverIP, serverPort,
      System.DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss.ffffff"));
        return 0;
    }


    /// <summary>
    /// Checks run in order: timeout, then error, then writability. Returns -1 on timeout or
    /// exception, 1 on a polled error, 3 when connected and 0 while still pending. Because the
    /// timeout is checked first, a connect that is too slow is closed even if it would later
    /// succeed.
    /// </summary>
    int RunForConnecting()
    {
        if (GSTime.CheckIsTimeOut(startConnectTimeTick,connectTimeOut))
        {
            Debug.LogErrorFormat("Connect TimeOut, StartConnectTimeTick:{0} CfgTimeOut:{1}", startConnectTimeTick, connectTimeOut);
            SetAPIState(GSAPIState.CONNECT_TIMEOUT);
            socketToServer.Close();
            onConnectTimeOut(this);////connect timeout
            return -1;
        }
        bool isReadable = false;
        bool isIsError = false;
        try
        {
            isIsError = socketToServer.Poll(0, SelectMode.SelectError);
            if (isIsError)
            {
                MarkSocketError();
                int retCode = 1;
                Debug.LogErrorFormat("_socketToServer.Poll Failed, RetCode: {0}", retCode);
                onConnectFailed(this, retCode);///CONNECT error
                return retCode;
            }
            //如果套接字通过 BeginConnect 方法连接， 则当连接成功完成时， Poll 方法返回 true
            isReadable = socketToServer.Poll(0, SelectMode.SelectWrite);
            if (isReadable)
            {
                SetAPIState(GSAPIState.CONNECT_OK);
                Debug.LogFormat("Connect OK");
                onConnectOK(this);////CONNECT SUCCESS
                return 3;
            }
         
        }
        catch (System.Exception e)
        {
            MarkSocketError();
            Debug.LogException(e);
            onConnectFailed(this, 2);///CONNECT error
            return -1;
        }
        Debug.LogFormat("Connect Poll Check END, IsConnectOK:{0} IsError:{1}", isReadable, isIsError);
        return 0;
    }

    /// <summary>
    /// Return codes are: 0 when one body was copied into msgBuff and its bytes removed, 7 when the
    /// buffer is empty, 5 when a frame is incomplete or no marker was found, and 4 when the body
    /// length is invalid. For example, 19 held bytes made of a flag, a length of 10, a 10-byte body
    /// and 3 further bytes give a 10-byte msgBuff; the 3 bytes move to index 0 and receivedBuffLen
    /// becomes 3. With 1 to 6 bytes held, nothing is parsed and 5 is returned.
    /// </summary>
    int SpiltOneMsgOut(ref byte[] msgBuff, ref ushort ctrlFlag)
    {
        int recvedPackageLen = receivedBuffLen;
        if (recvedPackageLen == 0)
        {
            return 7;
        }
        int byteOffset = 0;
        bool _isHasDefinitePackage = false;
        if (recvedPackageLen > GSDEFINE.GG_NET_HEAD_SIZE)
        {//6：sizeof(int) +sizeof(word)packet_header=(oftflag,bodylen)
            //buff -> word

            ushort flag = (ushort)IPAddress.NetworkToHostOrder(System.BitConverter.ToInt16(recvBuff, byteOffset));
            // From here byteOffset and recvedPackageLen move together, so recvedPackageLen always
            // counts the bytes from byteOffset to the end of the valid data.
            byteOffset += 2;
            recvedPackageLen -= 2;
            // The flag word must contain every marker bit. If it does not, the loop scans forward
            // one byte at a time for a word that does.
            if ((flag & GSDEFINE.GG_STX) != GSDEFINE.GG_STX)
            {
                // The scan stops once no more than a header's worth of bytes remains after the
                // offset.
                for (; recvedPackageLen > GSDEFINE.GG_NET_HEAD_SIZE; recvedPackageLen--)
                {
                    flag = (ushort)IPAddress.NetworkToHostOrder(System.BitConverter.ToInt16(recvBuff, byteOffset));
                    if ((flag & GSDEFINE.GG_STX) == GSDEFINE.GG_STX)
                    {
                        break;
                    }
                    byteOffset++;
                }
                // Moves the candidate marker and everything after it to index 0. If no marker was
                // found, the tail is kept so that the next Receive can complete it.
                System.Array.Copy(recvBuff, byteOffset, recvBuff, 0, recvedPackageLen);//move to buffer head
                receivedBuffLen = recvedPackageLen;
                if ((flag & GSDEFINE.GG_STX) != GSDEFINE.GG_STX)
                {
                    return 5;
                }
                // Offsets are now relative to the moved buffer, so the parse skips the 2-byte
                // marker at index 0.
                recvedPackageLen -= 2;
                byteOffset = 2;
            }
            // The low two bits of the flag word are the control bits; bit 0 marks a compressed
            // body.
            ctrlFlag = (ushort)(flag & 3);
            int pkLen = IPAddress.NetworkToHostOrder(System.BitConverter.ToInt32(recvBuff, byteOffset));
            // A body must leave room for the header inside recvBuff, or the frame could never fit.
            // On rejection, the bytes from the length field onward move to index 0, which drops
            // the flag word so the next call resyncs from there.
            if (pkLen < 0 || pkLen >= recvBuffSize - GSDEFINE.GG_NET_HEAD_SIZE)
            {
                Debug.LogErrorFormat("Invalid Package BodyLen:{0} MaxMsgLen:{1} Info:{2}", pkLen, recvBuffSize - GSDEFINE.GG_NET_HEAD_SIZE, this.ToString());
                System.Array.Copy(recvBuff, byteOffset, recvBuff, 0, recvedPackageLen);
                receivedBuffLen = recvedPackageLen;
                return 4;
            }
            byteOffset += 4;
            recvedPackageLen -= 4;
            // package or packages
            if (pkLen > recvedPackageLen)
            {
                return 5;
            }
            else
            {
                msgBuff = new byte[pkLen];
                System.Array.Copy(recvBuff, byteOffset, msgBuff, 0, pkLen);
                _isHasDefinitePackage = true;
                byteOffset += pkLen;
                recvedPackageLen -= pkLen;
            }

        }
        // Drops the consumed bytes: either the buffer is emptied or the remainder is moved to
        // index 0.
        if (recvedPackageLen == 0)
        {
           
            receivedBuffLen = 0;
        }else if(recvedPackageLen > 0 && byteOffset != 0)
        {//too small
            System.Array.Copy(recvBuff, byteOffset, recvBuff, 0, recvedPackageLen);
            receivedBuffLen = recvedPackageLen;
        }
        if(_isHasDefinitePackage)
        {
            return 0;
        }
        else
        {
            return 5;
        }
        
    }

    /// <summary>
    /// Returns 0 after delivering one message so that RunForRecv keeps looping; any other code
    /// means no complete frame is ready and ends the loop.
    /// </summary>
    int ParseAndHandleRecvBuff()
    {
        ushort ctrlFlag = 0;
        if (receivedBuffLen > GSDEFINE.GG_NET_HEAD_SIZE) {
            //常开：sizeof(int) +sizeof(word)packet_header=(oftflag,bodylen)
            byte[] msgBuff = null;

            //buff -> byte[]
            int rsCode = SpiltOneMsgOut(ref msgBuff, ref ctrlFlag);

            if (rsCode != 0)
            {
                return rsCode;
            }

            //call for Decompress
            if ((ctrlFlag & GSDEFINE.GG_NET_FLAG_COMPRESS) != 0)
            {
                byte[] unziped;
                GSZlib.DecompressData(msgBuff, out unziped);
                Debug.LogFormat("DecompressData END zipedLen:{0} unzipedLen:{1}", msgBuff.Length, unziped.Length);
                msgBuff = unziped;
            }

            LuaStringBuffer luaMsgBuff = new LuaStringBuffer(msgBuff);
            onRecvMsg(this, luaMsgBuff);
            return 0;
        }
        return 7;
    }
    /// <summary>
    /// Performs one receive step. It first polls for an error, then for readability, reads into the
    /// free space after the held bytes and dispatches every complete frame. Returns -1 after a
    /// receive failure, 8 after a polled error and 0 otherwise.
    /// </summary>
    int RunForRecv()
    {
        int tmpRetCode = 0;
        try
        {
            bool isError = socketToServer.Poll(0, SelectMode.SelectError);
            if (isError)
            {
                MarkSocketError();
                tmpRetCode = 8;
                Debug.LogErrorFormat("socketToServer.Poll Failed, RetCode: {0}", tmpRetCode);
                onConnectFailed(this, tmpRetCode);///CONNECT error
                return tmpRetCode;
            }
            bool isReadable = socketToServer.Poll(0, SelectMode.SelectRead);
            if (!isReadable)
            {
                return 0;
            }
            // Receive writes after the bytes already held and never past recvBuffSize.
            int freeSpaceSize = recvBuffSize - receivedBuffLen;
            int receivedLength = socketToServer.Receive(recvBuff, receivedBuffLen, freeSpaceSize, SocketFlags.None);
            if (receivedLength > 0)
            {
                receivedBuffLen += receivedLength;
            }
            else if (receivedLength == 0)
            {
                MarkSocketRecvError();
                onRecvMsgFailed(this, 2);///Recv error
                return -1;
            }
        }
        catch (System.Exception e)
        {
            MarkSocketRecvError();
            Debug.LogException(e);
            onRecvMsgFailed(this, 2);///Recv error
            return -1;
        }
        // A single read may carry several frames, and all of them are handled before returning.
        do
        {
            tmpRetCode = ParseAndHandleRecvBuff();
        } while (tmpRetCode == 0);
        return 0;
    }
    /// <summary>
    /// Requires CONNECT_OK. Returns -1 in any other state, -2 if not every byte was sent and -3 on
    /// an exception. Poll(-1) waits until the socket is writable, so this call can block even
    /// though the socket is non-blocking. The loop resends the unsent tail until the whole buffer
    /// has gone.
    /// </summary>
    public int SendBuffPure(byte[] buff)
    {
        if (gsAPIState != GSAPIState.CONNECT_OK)
        {
            Debug.LogErrorFormat("Invalid gsAPIState, Info:{0}",this);
            return -1;
        }
        try
        {
            // may throw exception; the non-blocking socket may take part of the buffer, the rest goes once it can take more
            int sentBytes = 0;
            while (sentBytes < buff.Length && socketToServer.Poll(-1, SelectMode.SelectWrite))
            {
                sentBytes += socketToServer.Send(buff, sentBytes, buff.Length - sentBytes, SocketFlags.None);
            }
            if (sentBytes != buff.Length)
            {
                Debug.LogErrorFormat("socketToServer.Send Failed, sentBytes:{0} buffLen:{1} Info:{2}", sentBytes, buff.Length,this);
                return -2;
            }
        }
        catch (System.Exception e)
        {
            Debug.LogException(e);
            Debug.LogErrorFormat("socketToServer.Send Exception, buffLen:{0} Info:{1}", buff.Length,this);
            return -3;
        }
        return 0;
    }
    /// <summary>
    /// With compress type 1 every message is compressed. With type 2 only messages of at least
    /// sendBuffCompressSize bytes are compressed; with the default of 200, a 150-byte message goes
    /// raw and a 300-byte one gets compressed with bit 0 set in the flag. Any other type sends raw.
    /// </summary>
    public int SendMsgBuff(LuaStringBuffer luaMsgBuff)
    {
        int tmpRetCode = 0;
        //make package buffer by outer-protocol
        short ctrlFlag = GSDEFINE.GG_STX;
        byte[] msgBuff;
        if (GSConfig.sendBuffCompressType == 1 ||
            (GSConfig.sendBuffCompressType == 2 && luaMsgBuff.buffer.Length >= GSConfig.sendBuffCompressSize)
            )
        {
            ctrlFlag |= GSDEFINE.GG_NET_FLAG_COMPRESS;
            GSZlib.CompressData(luaMsgBuff.buffer, out msgBuff);
            Debug.LogFormat("MsgCompressData END zipedLen:{0} unzipedLen:{1}", msgBuff.Length, luaMsgBuff.buffer.Length);
        }
        else
        {
            msgBuff = luaMsgBuff.buffer;
        }

        // Both header fields are converted to network byte order before GetBytes, so the wire
        // bytes are big-endian, matching the NetworkToHostOrder calls used when receiving.
        short headFlag = IPAddress.HostToNetworkOrder(ctrlFlag);
        int bodyLen = IPAddress.HostToNetworkOrder(msgBuff.Length);
        byte[] begTagBuff = System.BitConverter.GetBytes(headFlag);
        byte[] bodyLenBuff = System.BitConverter.GetBytes(bodyLen);
        // The frame is the 2-byte flag, the 4-byte length and the body; a 10-byte body makes a
        // 16-byte frame.
        byte[] combineBuff = new byte[begTagBuff.Length + bodyLenBuff.Length + msgBuff.Length];
        Debug.LogFormat("BegTagLen {0} OrgValue {1} Htons {2}", begTagBuff.Length, GSDEFINE.GG_STX, headFlag);
        Debug.LogFormat("bodyLenBytesLen {0} OrgValue {1} Htons {2}", bodyLenBuff.Length, msgBuff.Length, bodyLen);

        begTagBuff.CopyTo(combineBuff, 0);
        bodyLenBuff.CopyTo(combineBuff, begTagBuff.Length);
        msgBuff.CopyTo(combineBuff, begTagBuff.Length + bodyLenBuff.Length);
        tmpRetCode = SendBuffPure(combineBuff);
        if (tmpRetCode != 0)
        {
            Debug.LogErrorFormat("netForGameSvr.SendPackagePure Failed, MsgBuffLen:{0} TotalSendLen:{1}", msgBuff.Length, combineBuff.Length);
            return tmpRetCode;
        }
        return 0;
    }
    public override string ToString()
    {
        return string.Format("ServerIP:{0} Port:{1} APIState:{2} RecvBuffSize:{3} SendBuffSize:{4} ConnectTimeOut:{5} RecvBuffLen:{6}", serverIP, serverPort, gsAPIState, recvBuffSize, sendBuffSize, connectTimeOut,receivedBuffLen);
    }

    /// <summary>
    /// Meant to be called repeatedly. States after a failure return 0 and do nothing, and a new
    /// StartConnect builds a fresh socket from any state.
    /// </summary>
    public int Run()
    {
        switch (gsAPIState)
        {
            case GSAPIState.CONNECTING:
                return RunForConnecting();
            case GSAPIState.CONNECT_OK:
                return RunForRecv();
            case GSAPIState.INIT:

                break;
            case GSAPIState.CONNECT_FAILED:

                break;
            case GSAPIState.CONNECT_TIMEOUT:

                break;
            case GSAPIState.RECV_FAILED:

                break;
            default:
                Debug.LogErrorFormat("Unknown SocketState:{0}", gsAPIState);
                break;
        }
        return 0;
    }
}
