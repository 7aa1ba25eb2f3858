/*
 * An attribute whose constructor keeps the given Type in a private field.
 */
using System;
using UnityEngine;
using LuaInterface;

namespace LuaInterface
{
	public class MonoPInvokeCallbackAttribute : Attribute
	{
		private Type type;
		public MonoPInvokeCallbackAttribute(Type t)
		{
			type = t;
		}
	}
}
