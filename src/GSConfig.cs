/// <summary>
/// Holds static settings for compressing outgoing messages, plus the frame constants (start marker,
/// header size, compress bit) that GSNetAPI uses to build and parse packets.
/// </summary>
public static class GSConfig
{
    public static int sendBuffCompressType = 2;
    public static int sendBuffCompressSize = 200;

}

public static class GSDEFINE
{

    public static short GG_STX = 0x66cc;
    public static int GG_NET_HEAD_SIZE = 6;
    public static short GG_NET_FLAG_COMPRESS = 1; //压缩
    //fionread windows
    public static int FIONREAD = 0x4004667f;
    //10035 for EWOULDBLOCK in client
    public static int CONNECTING_ERR_CODE = 10035;
}
