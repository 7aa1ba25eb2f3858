/*
 * Plain records for the scripting bridge: a method name with its callback, a field name with
 * getter and setter callbacks, a byte copy of a string, a state handle with a reference number,
 * and a network message.
 */
using LuaInterface;
using System.Runtime.InteropServices;
using System;

namespace LuaInterface
{
public struct LuaMethod
{
    public string name;
    public LuaCSFunction func;

    public LuaMethod(string str, LuaCSFunction f)
    {
        name = str;
        func = f;
    }
}

public struct LuaField
{
    public string name;
    public LuaCSFunction getter;
    public LuaCSFunction setter;

    public LuaField(string str, LuaCSFunction g, LuaCSFunction s)
    {
        name = str;
        getter = g;
        setter = s;
    }
}
}

public class LuaStringBuffer
{
    public byte[] buffer;

    public LuaStringBuffer(IntPtr source, int len)
    {
        buffer = new byte[len];
        // Copies exactly len bytes out of unmanaged memory, so the buffer stays valid after the
        // native source goes away; a len of zero gives an empty array.
        Marshal.Copy(source, buffer, 0, len);
    }

    public LuaStringBuffer(byte[] buf)
    {
        buffer = buf;
    }
}

public class LuaRef
{
    public IntPtr L;
    public int reference;

    public LuaRef(IntPtr L, int reference)
    {
        this.L = L;
        this.reference = reference;
    }
}

//*[MessagePacket STRUCT]
//  两Byte -> 长度
//  四Byte -> SEQ
//  两Byte -> Command
//  两Byte -> Errno
//  正文 -> Data
//*[End]
public class MsgPacket
{
    public UInt16 id;
    public int seq;
    public UInt16 errno;
    public LuaStringBuffer data;

    public MsgPacket()
    {

    }
}
