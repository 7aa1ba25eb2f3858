/*
 * Exposes System.Type to Lua scripts: Register builds a table of method callbacks and a table of
 * read-only property getters and passes both to LuaScriptMgr.RegisterLib under the name
 * System.Type, with MemberInfo as the base type. Each callback reads its arguments from the Lua
 * stack L, calls the matching System.Type member, pushes the result and returns the number of
 * values pushed. Instance getters take self from stack slot 1 and raise a Lua error when it is not
 * a Type. Static members read no self, and the only shared state is the classType field.
 */
using System;
using LuaInterface;

public class TypeWrap
{
	/// <summary>
	/// Holds typeof(System.Type) once, so GetClassType can push the same Type object on every call
	/// without computing it again.
	/// </summary>
	static Type classType = typeof(System.Type);

	/// <summary>
	/// Builds both registration tables and hands them over in one call. The method table and the
	/// property table are kept separate because RegisterLib takes them as distinct arguments, and
	/// every property entry has a getter and a null setter.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Maps each Lua-visible name to its callback. "New" is bound to _CreateType, which only
		// raises an error, and "__eq" is the Lua metamethod name for equality, routed to Lua_Eq. A
		// name added here needs a callback with the LuaCSFunction shape below.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetType", GetType),
			new LuaMethod("GetArrayRank", GetArrayRank),
			new LuaMethod("GetGenericTypeDefinition", GetGenericTypeDefinition),
			new LuaMethod("GetGenericArguments", GetGenericArguments),
			new LuaMethod("GetOptionalCustomModifiers", GetOptionalCustomModifiers),
			new LuaMethod("GetRequiredCustomModifiers", GetRequiredCustomModifiers),
			new LuaMethod("GetGenericParameterConstraints", GetGenericParameterConstraints),
			new LuaMethod("GetFunctionPointerCallingConventions", GetFunctionPointerCallingConventions),
			new LuaMethod("GetFunctionPointerReturnType", GetFunctionPointerReturnType),
			new LuaMethod("GetFunctionPointerParameterTypes", GetFunctionPointerParameterTypes),
			new LuaMethod("GetNestedTypes", GetNestedTypes),
			new LuaMethod("GetTypeArray", GetTypeArray),
			new LuaMethod("GetInterfaces", GetInterfaces),
			new LuaMethod("IsInstanceOfType", IsInstanceOfType),
			new LuaMethod("GetEnumUnderlyingType", GetEnumUnderlyingType),
			new LuaMethod("MakeArrayType", MakeArrayType),
			new LuaMethod("MakeByRefType", MakeByRefType),
			new LuaMethod("MakePointerType", MakePointerType),
			new LuaMethod("MakeGenericMethodParameter", MakeGenericMethodParameter),
			new LuaMethod("IsEnumDefined", IsEnumDefined),
			new LuaMethod("GetEnumName", GetEnumName),
			new LuaMethod("GetEnumNames", GetEnumNames),
			new LuaMethod("IsSubclassOf", IsSubclassOf),
			new LuaMethod("New", _CreateType),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each field entry pairs a property name with a getter and a null setter, so no entry here
		// provides a way to assign any of these properties from Lua. Delimiter, EmptyTypes and
		// Missing are static on System.Type; the rest read an instance from argument 1.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("Delimiter", get_Delimiter, null),
			new LuaField("EmptyTypes", get_EmptyTypes, null),
			new LuaField("Missing", get_Missing, null),
			new LuaField("Namespace", get_Namespace, null),
			new LuaField("AssemblyQualifiedName", get_AssemblyQualifiedName, null),
			new LuaField("FullName", get_FullName, null),
			new LuaField("IsInterface", get_IsInterface, null),
			new LuaField("IsNested", get_IsNested, null),
			new LuaField("UnderlyingSystemType", get_UnderlyingSystemType, null),
			new LuaField("IsTypeDefinition", get_IsTypeDefinition, null),
			new LuaField("IsArray", get_IsArray, null),
			new LuaField("IsByRef", get_IsByRef, null),
			new LuaField("IsPointer", get_IsPointer, null),
			new LuaField("IsConstructedGenericType", get_IsConstructedGenericType, null),
			new LuaField("IsGenericParameter", get_IsGenericParameter, null),
			new LuaField("IsGenericTypeParameter", get_IsGenericTypeParameter, null),
			new LuaField("IsGenericMethodParameter", get_IsGenericMethodParameter, null),
			new LuaField("IsGenericType", get_IsGenericType, null),
			new LuaField("IsGenericTypeDefinition", get_IsGenericTypeDefinition, null),
			new LuaField("IsSZArray", get_IsSZArray, null),
			new LuaField("IsVariableBoundArray", get_IsVariableBoundArray, null),
			new LuaField("IsByRefLike", get_IsByRefLike, null),
			new LuaField("IsFunctionPointer", get_IsFunctionPointer, null),
			new LuaField("IsUnmanagedFunctionPointer", get_IsUnmanagedFunctionPointer, null),
			new LuaField("HasElementType", get_HasElementType, null),
			new LuaField("GenericTypeArguments", get_GenericTypeArguments, null),
			new LuaField("GenericParameterPosition", get_GenericParameterPosition, null),
			new LuaField("IsAbstract", get_IsAbstract, null),
			new LuaField("IsImport", get_IsImport, null),
			new LuaField("IsSealed", get_IsSealed, null),
			new LuaField("IsSpecialName", get_IsSpecialName, null),
			new LuaField("IsClass", get_IsClass, null),
			new LuaField("IsNestedAssembly", get_IsNestedAssembly, null),
			new LuaField("IsNestedFamANDAssem", get_IsNestedFamANDAssem, null),
			new LuaField("IsNestedFamily", get_IsNestedFamily, null),
			new LuaField("IsNestedFamORAssem", get_IsNestedFamORAssem, null),
			new LuaField("IsNestedPrivate", get_IsNestedPrivate, null),
			new LuaField("IsNestedPublic", get_IsNestedPublic, null),
			new LuaField("IsNotPublic", get_IsNotPublic, null),
			new LuaField("IsPublic", get_IsPublic, null),
			new LuaField("IsAutoLayout", get_IsAutoLayout, null),
			new LuaField("IsExplicitLayout", get_IsExplicitLayout, null),
			new LuaField("IsLayoutSequential", get_IsLayoutSequential, null),
			new LuaField("IsAnsiClass", get_IsAnsiClass, null),
			new LuaField("IsAutoClass", get_IsAutoClass, null),
			new LuaField("IsUnicodeClass", get_IsUnicodeClass, null),
			new LuaField("IsCOMObject", get_IsCOMObject, null),
			new LuaField("IsContextful", get_IsContextful, null),
			new LuaField("IsEnum", get_IsEnum, null),
			new LuaField("IsMarshalByRef", get_IsMarshalByRef, null),
			new LuaField("IsPrimitive", get_IsPrimitive, null),
			new LuaField("IsValueType", get_IsValueType, null),
			new LuaField("IsSignatureType", get_IsSignatureType, null),
			new LuaField("IsSecurityCritical", get_IsSecurityCritical, null),
			new LuaField("IsSecuritySafeCritical", get_IsSecuritySafeCritical, null),
			new LuaField("IsSecurityTransparent", get_IsSecurityTransparent, null),
			new LuaField("ContainsGenericParameters", get_ContainsGenericParameters, null),
			new LuaField("IsVisible", get_IsVisible, null),
		};

		// Registers under the Lua name "System.Type" with the CLR type and
		// typeof(System.Reflection.MemberInfo) as the last argument, the same base class that
		// System.Type derives from in .NET.
		LuaScriptMgr.RegisterLib(L, "System.Type", typeof(System.Type), regs, fields, typeof(System.Reflection.MemberInfo));
	}

	/// <summary>
	/// Bound to the Lua name "New". System.Type has no public constructor to wrap, so a script
	/// calling Type.New gets a Lua error instead of an object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateType(IntPtr L)
	{
		// luaL_error raises a Lua error and does not return normally in standard Lua, so the
		// return 0 below is reached only if that behavior differs.
		LuaDLL.luaL_error(L, "Type class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Pushes the stored typeof(System.Type) and reads no arguments, so whatever the script passes
	/// is ignored.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Returning 1 tells the Lua runtime that one value, the Type object, was left on the stack
		// as the result.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Static property read: it needs no self, so it neither checks nor reads stack slot 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Delimiter(IntPtr L)
	{
		LuaScriptMgr.Push(L, System.Type.Delimiter);
		return 1;
	}

	/// <summary>
	/// Static read of the shared empty Type array; PushArray is used instead of Push because the
	/// value is an array.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EmptyTypes(IntPtr L)
	{
		// System.Type.EmptyTypes is a zero-length Type[], so the script receives an empty array
		// value, not nil.
		LuaScriptMgr.PushArray(L, System.Type.EmptyTypes);
		return 1;
	}

	/// <summary>
	/// Pushes the static Type.Missing sentinel object, again without reading any argument.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Missing(IntPtr L)
	{
		LuaScriptMgr.Push(L, System.Type.Missing);
		return 1;
	}

	/// <summary>
	/// The first instance getter; every get_ method below repeats this exact shape and differs only
	/// in the property read and the member name in its two error messages.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Namespace(IntPtr L)
	{
		// Slot 1 holds the receiver when a script reads the property with dot syntax on a Type
		// value.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// A direct cast: a null object yields a null Type, while a non-null object of another
		// class throws InvalidCastException before the null check is reached.
		System.Type obj = (System.Type)o;

		// A null receiver is turned into a Lua error here so that the property read below is only
		// reached with a real Type.
		if (obj == null)
		{
			// The raw Lua type of slot 1 picks which of the two messages is shown.
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// When slot 1 is a Lua table, not a wrapped .NET object, the name is reported as an
			// unknown member of that table; any other Lua type, nil included, gets the nil-index
			// message.
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Namespace");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Namespace on a nil value");
			}
		}

		// Type.Namespace is null for a type in the global namespace, so a script can receive a
		// nil-like result here even after the receiver check passed.
		LuaScriptMgr.Push(L, obj.Namespace);
		// One value pushed, so one result is returned to the script.
		return 1;
	}

	/// <summary>
	/// Same receiver check as get_Namespace; AssemblyQualifiedName can be null for generic
	/// parameters, and that null is pushed as is.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AssemblyQualifiedName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AssemblyQualifiedName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AssemblyQualifiedName on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.AssemblyQualifiedName);
		return 1;
	}

	/// <summary>
	/// Same pattern; FullName is null for a generic type parameter such as T, and for open types
	/// built from parameters.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FullName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name FullName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index FullName on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.FullName);
		return 1;
	}

	/// <summary>
	/// Same pattern; pushes the bool IsInterface of the receiver.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsInterface(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsInterface");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsInterface on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsInterface);
		return 1;
	}

	/// <summary>
	/// Same pattern; IsNested is true for any type declared inside another type, whatever its
	/// accessibility.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsNested(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsNested");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsNested on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsNested);
		return 1;
	}

	/// <summary>
	/// Same pattern; pushes another Type object, which is the receiver itself for ordinary runtime
	/// types.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UnderlyingSystemType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name UnderlyingSystemType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index UnderlyingSystemType on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.UnderlyingSystemType);
		return 1;
	}

	/// <summary>
	/// Same pattern; IsTypeDefinition is true for List&lt;&gt; but false for List&lt;int&gt;,
	/// arrays, pointers and by-ref types.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsTypeDefinition(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsTypeDefinition");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsTypeDefinition on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsTypeDefinition);
		return 1;
	}

	/// <summary>
	/// Same pattern; IsArray is true for both int[] and int[,].
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsArray(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsArray");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsArray on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsArray);
		return 1;
	}

	/// <summary>
	/// Same pattern; true for types built with MakeByRefType, such as int&amp; from typeof(int).
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsByRef(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsByRef");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsByRef on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsByRef);
		return 1;
	}

	/// <summary>
	/// Same pattern; true for types built with MakePointerType, such as int*.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsPointer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsPointer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsPointer on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsPointer);
		return 1;
	}

	/// <summary>
	/// Same pattern; true for List&lt;int&gt;, false for the definition List&lt;&gt;.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsConstructedGenericType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsConstructedGenericType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsConstructedGenericType on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsConstructedGenericType);
		return 1;
	}

	/// <summary>
	/// Same pattern; true for T whether it belongs to a generic type or a generic method.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsGenericParameter(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsGenericParameter");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsGenericParameter on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsGenericParameter);
		return 1;
	}

	/// <summary>
	/// Same pattern; narrows IsGenericParameter to parameters declared on a type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsGenericTypeParameter(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsGenericTypeParameter");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsGenericTypeParameter on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsGenericTypeParameter);
		return 1;
	}

	/// <summary>
	/// Same pattern; narrows IsGenericParameter to parameters declared on a method.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsGenericMethodParameter(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsGenericMethodParameter");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsGenericMethodParameter on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsGenericMethodParameter);
		return 1;
	}

	/// <summary>
	/// Same pattern; IsGenericType is true for both List&lt;&gt; and List&lt;int&gt;, unlike
	/// IsGenericTypeDefinition.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsGenericType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsGenericType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsGenericType on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsGenericType);
		return 1;
	}

	/// <summary>
	/// Same pattern; true only for the open definition, List&lt;&gt; and not List&lt;int&gt;.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsGenericTypeDefinition(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsGenericTypeDefinition");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsGenericTypeDefinition on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsGenericTypeDefinition);
		return 1;
	}

	/// <summary>
	/// Same pattern; true for int[], false for int[,] and for the rank-1 type int[*] that
	/// MakeArrayType(1) produces.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsSZArray(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsSZArray");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsSZArray on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsSZArray);
		return 1;
	}

	/// <summary>
	/// Same pattern; the complement of IsSZArray among array types, true for int[,] and int[*].
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsVariableBoundArray(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsVariableBoundArray");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsVariableBoundArray on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsVariableBoundArray);
		return 1;
	}

	/// <summary>
	/// Same pattern; pushes IsByRefLike, true for ref struct types.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsByRefLike(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsByRefLike");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsByRefLike on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsByRefLike);
		return 1;
	}

	/// <summary>
	/// Same pattern; pushes IsFunctionPointer of the receiver.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsFunctionPointer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsFunctionPointer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsFunctionPointer on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsFunctionPointer);
		return 1;
	}

	/// <summary>
	/// Same pattern; pushes IsUnmanagedFunctionPointer of the receiver.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsUnmanagedFunctionPointer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsUnmanagedFunctionPointer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsUnmanagedFunctionPointer on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsUnmanagedFunctionPointer);
		return 1;
	}

	/// <summary>
	/// Same pattern; true for arrays, pointers and by-ref types, the cases whose element type is
	/// defined.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasElementType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasElementType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasElementType on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasElementType);
		return 1;
	}

	/// <summary>
	/// Same pattern as the other getters but the value is a Type array, hence PushArray.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GenericTypeArguments(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GenericTypeArguments");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GenericTypeArguments on a nil value");
			}
		}

		// For a type that is not a constructed generic, such as int or List<>,
		// GenericTypeArguments is empty, so an empty array is pushed.
		LuaScriptMgr.PushArray(L, obj.GenericTypeArguments);
		return 1;
	}

	/// <summary>
	/// Same pattern; reading this on a type that is not a generic parameter throws
	/// InvalidOperationException from .NET, which nothing here catches.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GenericParameterPosition(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GenericParameterPosition");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GenericParameterPosition on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.GenericParameterPosition);
		return 1;
	}

	/// <summary>
	/// Same pattern; true for interfaces and for static classes as well as for abstract classes.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsAbstract(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsAbstract");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsAbstract on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsAbstract);
		return 1;
	}

	/// <summary>
	/// Same pattern; pushes IsImport of the receiver.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsImport(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsImport");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsImport on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsImport);
		return 1;
	}

	/// <summary>
	/// Same pattern; true for structs, enums and static classes besides sealed classes.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsSealed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsSealed");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsSealed on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsSealed);
		return 1;
	}

	/// <summary>
	/// Same pattern; pushes IsSpecialName of the receiver.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsSpecialName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsSpecialName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsSpecialName on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsSpecialName);
		return 1;
	}

	/// <summary>
	/// Same pattern; false for interfaces and value types, true for delegates and other classes.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsClass(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsClass");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsClass on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsClass);
		return 1;
	}

	/// <summary>
	/// Same pattern; pushes IsNestedAssembly, which is false for any type that is not nested.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsNestedAssembly(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsNestedAssembly");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsNestedAssembly on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsNestedAssembly);
		return 1;
	}

	/// <summary>
	/// Same pattern; pushes IsNestedFamANDAssem of the receiver.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsNestedFamANDAssem(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsNestedFamANDAssem");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsNestedFamANDAssem on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsNestedFamANDAssem);
		return 1;
	}

	/// <summary>
	/// Same pattern; pushes IsNestedFamily of the receiver.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsNestedFamily(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsNestedFamily");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsNestedFamily on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsNestedFamily);
		return 1;
	}

	/// <summary>
	/// Same pattern; pushes IsNestedFamORAssem of the receiver.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsNestedFamORAssem(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsNestedFamORAssem");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsNestedFamORAssem on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsNestedFamORAssem);
		return 1;
	}

	/// <summary>
	/// Same pattern; pushes IsNestedPrivate of the receiver.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsNestedPrivate(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsNestedPrivate");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsNestedPrivate on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsNestedPrivate);
		return 1;
	}

	/// <summary>
	/// Same pattern; for nested types this flag is the one to read, since IsPublic is false for
	/// them even when they are declared public.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsNestedPublic(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsNestedPublic");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsNestedPublic on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsNestedPublic);
		return 1;
	}

	/// <summary>
	/// Same pattern; pushes IsNotPublic of the receiver.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsNotPublic(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsNotPublic");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsNotPublic on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsNotPublic);
		return 1;
	}

	/// <summary>
	/// Same pattern; false for a nested public type, see IsNestedPublic.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsPublic(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsPublic");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsPublic on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsPublic);
		return 1;
	}

	/// <summary>
	/// Same pattern; one of the three layout flags.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsAutoLayout(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsAutoLayout");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsAutoLayout on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsAutoLayout);
		return 1;
	}

	/// <summary>
	/// Same pattern; pushes IsExplicitLayout of the receiver.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsExplicitLayout(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsExplicitLayout");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsExplicitLayout on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsExplicitLayout);
		return 1;
	}

	/// <summary>
	/// Same pattern; pushes IsLayoutSequential of the receiver.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsLayoutSequential(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsLayoutSequential");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsLayoutSequential on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsLayoutSequential);
		return 1;
	}

	/// <summary>
	/// Same pattern; one of the three string-format flags.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsAnsiClass(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsAnsiClass");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsAnsiClass on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsAnsiClass);
		return 1;
	}

	/// <summary>
	/// Same pattern; pushes IsAutoClass of the receiver.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsAutoClass(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsAutoClass");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsAutoClass on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsAutoClass);
		return 1;
	}

	/// <summary>
	/// Same pattern; pushes IsUnicodeClass of the receiver.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsUnicodeClass(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsUnicodeClass");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsUnicodeClass on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsUnicodeClass);
		return 1;
	}

	/// <summary>
	/// Same pattern; pushes IsCOMObject of the receiver.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsCOMObject(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsCOMObject");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsCOMObject on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsCOMObject);
		return 1;
	}

	/// <summary>
	/// Same pattern; pushes IsContextful of the receiver.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsContextful(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsContextful");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsContextful on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsContextful);
		return 1;
	}

	/// <summary>
	/// Same pattern; gives scripts a way to check a type before calling the GetEnum methods below,
	/// which throw for non-enum types.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsEnum(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsEnum");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsEnum on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsEnum);
		return 1;
	}

	/// <summary>
	/// Same pattern; pushes IsMarshalByRef of the receiver.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsMarshalByRef(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsMarshalByRef");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsMarshalByRef on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsMarshalByRef);
		return 1;
	}

	/// <summary>
	/// Same pattern; true for int and double, false for decimal and string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsPrimitive(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsPrimitive");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsPrimitive on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsPrimitive);
		return 1;
	}

	/// <summary>
	/// Same pattern; true for structs and enums.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsValueType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsValueType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsValueType on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsValueType);
		return 1;
	}

	/// <summary>
	/// Same pattern; true for the types that MakeGenericMethodParameter returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsSignatureType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsSignatureType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsSignatureType on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsSignatureType);
		return 1;
	}

	/// <summary>
	/// Same pattern; pushes IsSecurityCritical of the receiver.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsSecurityCritical(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsSecurityCritical");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsSecurityCritical on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsSecurityCritical);
		return 1;
	}

	/// <summary>
	/// Same pattern; pushes IsSecuritySafeCritical of the receiver.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsSecuritySafeCritical(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsSecuritySafeCritical");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsSecuritySafeCritical on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsSecuritySafeCritical);
		return 1;
	}

	/// <summary>
	/// Same pattern; pushes IsSecurityTransparent of the receiver.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsSecurityTransparent(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsSecurityTransparent");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsSecurityTransparent on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsSecurityTransparent);
		return 1;
	}

	/// <summary>
	/// Same pattern; true for List&lt;&gt; and for List&lt;T&gt; used inside a generic, false for
	/// List&lt;int&gt;.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ContainsGenericParameters(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ContainsGenericParameters");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ContainsGenericParameters on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.ContainsGenericParameters);
		return 1;
	}

	/// <summary>
	/// Same pattern; pushes IsVisible of the receiver, the last getter in the table.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsVisible(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsVisible");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsVisible on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsVisible);
		return 1;
	}

	/// <summary>
	/// Method callbacks check their argument count up front and read self with GetNetObjectSelf,
	/// not with the manual null check the getters use.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "Type");
		// This is object.GetType on the Type instance, so for typeof(int) it yields the reflection
		// class that implements Type, not int.
		System.Type o = obj.GetType();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Count 1 is self alone; Type.GetArrayRank throws ArgumentException for a non-array type and
	/// returns 2 for int[,].
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetArrayRank(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "Type");
		int o = obj.GetArrayRank();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Throws InvalidOperationException unless the receiver is generic; for List&lt;int&gt; it
	/// pushes List&lt;&gt;.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGenericTypeDefinition(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "Type");
		System.Type o = obj.GetGenericTypeDefinition();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// List&lt;int&gt; yields {int}, List&lt;&gt; yields its parameter T, and a non-generic type
	/// yields an empty array.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGenericArguments(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "Type");
		System.Type[] o = obj.GetGenericArguments();
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	/// <summary>
	/// Pushes the optional custom modifiers of the receiver as an array.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetOptionalCustomModifiers(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "Type");
		System.Type[] o = obj.GetOptionalCustomModifiers();
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	/// <summary>
	/// Pushes the required custom modifiers of the receiver as an array.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRequiredCustomModifiers(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "Type");
		System.Type[] o = obj.GetRequiredCustomModifiers();
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	/// <summary>
	/// Only valid on a generic parameter; for other types .NET throws InvalidOperationException.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGenericParameterConstraints(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "Type");
		System.Type[] o = obj.GetGenericParameterConstraints();
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	/// <summary>
	/// Intended for function-pointer types; pushes their calling conventions as a Type array.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFunctionPointerCallingConventions(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "Type");
		System.Type[] o = obj.GetFunctionPointerCallingConventions();
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	/// <summary>
	/// Single Type result, hence Push, not PushArray.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFunctionPointerReturnType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "Type");
		System.Type o = obj.GetFunctionPointerReturnType();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Pushes the parameter types of a function-pointer receiver as an array.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFunctionPointerParameterTypes(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "Type");
		System.Type[] o = obj.GetFunctionPointerParameterTypes();
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	/// <summary>
	/// The no-argument overload returns only public nested types.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNestedTypes(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "Type");
		System.Type[] o = obj.GetNestedTypes();
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	/// <summary>
	/// Static: argument 1 is the array to inspect, not a Type receiver.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTypeArray(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Each element's runtime type is taken in order; a null element makes Type.GetTypeArray
		// throw ArgumentNullException.
		object[] arg0 = LuaScriptMgr.GetArrayObject<object>(L, 1);
		System.Type[] o = System.Type.GetTypeArray(arg0);
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	/// <summary>
	/// Includes interfaces inherited through base classes; .NET does not define the order of the
	/// result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInterfaces(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "Type");
		System.Type[] o = obj.GetInterfaces();
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	/// <summary>
	/// Argument 2 may be any value; Type.IsInstanceOfType returns false for null.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsInstanceOfType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "Type");
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		bool o = obj.IsInstanceOfType(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Throws ArgumentException from .NET when the receiver is not an enum.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEnumUnderlyingType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "Type");
		System.Type o = obj.GetEnumUnderlyingType();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Dispatches on argument count, self included, because Type.MakeArrayType has two overloads.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MakeArrayType(IntPtr L)
	{
		// lua_gettop returns the number of values on the stack, which at entry is the argument
		// count.
		int count = LuaDLL.lua_gettop(L);

		// Self only: builds the vector array type, int from int[].
		if (count == 1)
		{
			System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "Type");
			System.Type o = obj.MakeArrayType();
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		// With a rank: MakeArrayType(2) on int gives int[,], and MakeArrayType(1) gives int[*], a
		// different type from int[].
		if (count == 2)
		{
			System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "Type");
			// The cast truncates toward zero, so 2.7 becomes rank 2; a rank below 1 makes .NET
			// throw IndexOutOfRangeException.
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			System.Type o = obj.MakeArrayType(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		// Zero or three or more arguments fall through to this error.
		LuaDLL.luaL_error(L, "invalid arguments to method: Type.MakeArrayType");
		return 0;
	}

	/// <summary>
	/// Builds the by-ref form, int&amp; from int, which IsByRef then reports as true.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MakeByRefType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "Type");
		System.Type o = obj.MakeByRefType();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Builds the pointer form, int* from int, which IsPointer then reports as true.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MakePointerType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "Type");
		System.Type o = obj.MakePointerType();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Static: slot 1 is the position, not a receiver.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MakeGenericMethodParameter(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The number is truncated to an int; a negative position makes .NET throw
		// ArgumentException.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		System.Type o = System.Type.MakeGenericMethodParameter(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Argument 2 can be a name string or a value; a non-enum receiver makes .NET throw
	/// ArgumentException.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsEnumDefined(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "Type");
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		bool o = obj.IsEnumDefined(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// An undefined value makes Type.GetEnumName return null, and that null is what gets pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEnumName(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "Type");
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		string o = obj.GetEnumName(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Pushes the enum's names as a string array; a non-enum receiver throws.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEnumNames(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "Type");
		string[] o = obj.GetEnumNames();
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	/// <summary>
	/// Strict subclass test: a type is not a subclass of itself, and implemented interfaces do not
	/// count.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsSubclassOf(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "Type");
		// Argument 2 is fetched as a Type; a null Type makes IsSubclassOf throw
		// ArgumentNullException.
		System.Type arg0 = (System.Type)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Type));
		bool o = obj.IsSubclassOf(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Registered as the __eq metamethod, which Lua calls with the two compared operands.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Type arg0 = (System.Type)LuaScriptMgr.GetNetObject(L, 1, typeof(System.Type));
		System.Type arg1 = (System.Type)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Type));
		// Uses the == operator that Type defines; if both arguments come back null the result is
		// true.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
