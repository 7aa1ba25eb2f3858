/*
 * Five attribute classes with no fields and empty constructors, so only their presence on a type
 * carries meaning.
 */
using System;
using UnityEngine;
using LuaInterface;

public class NoToLuaAttribute : Attribute
{
	public NoToLuaAttribute()
	{
	}
}

public class OnlyGCAttribute : Attribute
{
    public OnlyGCAttribute()
    {
    }
}
public class UseDefinedAttribute : Attribute
{
    public UseDefinedAttribute()
    {
    }
}

public class PCPlatformOnlyClass : Attribute
{
    public PCPlatformOnlyClass()
    {
    }
}

public class MobilePlatformOnlyClass : Attribute
{
    public MobilePlatformOnlyClass()
    {
    }
}
