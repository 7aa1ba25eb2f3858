/*
 * Connection states of GSNetAPI and the callbacks it makes on connect, connect failure or timeout,
 * a received message, and a receive failure (the int is GSNetAPI's error code).
 */
public enum GSAPIState
{
    INIT,
    CONNECTING,
    CONNECT_OK,
    CONNECT_FAILED,
    CONNECT_TIMEOUT,
    RECV_FAILED,
}

public delegate void OnConnectOK(GSNetAPI api);
public delegate void OnConnectFailed(GSNetAPI api, int errCode);
public delegate void OnConnectTimeOut(GSNetAPI api);
public delegate void OnRecvMsg(GSNetAPI api, LuaStringBuffer msg);
public delegate void OnRecvMsgFailed(GSNetAPI api, int errCode);
