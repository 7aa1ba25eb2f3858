using UnityEngine;
using ProtoBuf;
using U1;
using U3D_Render;
using ProtoBuf.Meta;
using XLua;


public class U1AutoTestMgr
{
}
