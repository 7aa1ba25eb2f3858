/*
 * Stand-in for the Lua framework's LuaScriptMgr over the native Lua 5.1 state: it runs scripts,
 * builds the class tables that the generated wraps register, and moves values and objects
 * between C# and Lua. C# objects live in Lua as userdata that hold their index in the
 * ObjectTranslator, with the class table of their type (or of its nearest registered base) as
 * metatable. Unity's vectors, quaternions and colors travel as tables {x=,y=,z=(,w=)} / {r=,g=,b=,a=},
 * with the script's global of that name (if any) as metatable. Every call into Lua is protected;
 * the C# functions that Lua calls never let an error unwind through them (see LuaDLL).
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using LuaInterface;
using UnityEngine;

public partial class LuaScriptMgr
{
    public static LuaScriptMgr Instance { get; private set; }
    public static LuaState lua;

    static ObjectTranslator translator;
    static bool hasGC;
    static HashSet<string> namespaces;
    static Dictionary<string, string> wrapNames;

    const int OBJECT_TAG = 0x0B1EC7;
    const int VALUE_TAG = 0x0B1EC8;

    /// <summary>
    /// Registry references of the state: the weak table index → userdata, the helpers of the
    /// bootstrap chunk, and the class table of each registered type.
    /// </summary>
    static int weakRef;
    static int libRef;
    static int classRef;
    static int objectMetaRef;
    static Dictionary<Type, int> typeMetas = new Dictionary<Type, int>();
    static Dictionary<Type, int> pushMetas = new Dictionary<Type, int>();

    static LuaCSFunction gcFunction = Collect;
    static LuaCSFunction toStringFunction = ObjectToString;
    static LuaCSFunction bindFunction = BindFunction;
    static LuaCSFunction isNamespaceFunction = IsNamespace;
    static LuaCSFunction hasGCFunction = SetHasGC;

    const string bootstrap = @"
local bind, isns, hasgc = ...
local rawget, rawset, rawequal, setmetatable, getmetatable, type, tostring, error = rawget, rawset, rawequal, setmetatable, getmetatable, type, tostring, error
local gsub, gmatch = string.gsub, string.gmatch
local classes = setmetatable({}, {__mode = 'k'})
local namespace
local function lazy(t, path, key)
    if type(key) ~= 'string' then return nil end
    local full = path and path .. '.' .. key or key
    bind((gsub(full, '%.', '_')))
    if path == 'UnityEngine' then bind(key) end
    local v = rawget(t, key)
    if v == nil and isns(full) then
        v = namespace({}, full)
        rawset(t, key, v)
    end
    return v
end
namespace = function(t, path)
    return setmetatable(t, {__index = function(t, k) return lazy(t, path, k) end})
end
setmetatable(_G, {__index = function(t, k) return lazy(t, nil, k) end})
local function lib(path)
    local t, cur = _G, nil
    for name in gmatch(path, '[^%.]+') do
        cur = cur and cur .. '.' .. name or name
        local v = rawget(t, name)
        if v == nil then
            v = namespace({}, cur)
            rawset(t, name, v)
        end
        t = v
    end
    return t
end
local function class(T, path, get, set, base)
    classes[T] = {get = get, set = set, base = base}
    T.__index = function(self, k)
        local c = T
        repeat
            local v = rawget(c, k)
            if v ~= nil then return v end
            local info = classes[c]
            local g = info.get[k]
            if g ~= nil then return g(self) end
            c = info.base
        until c == nil
        if rawequal(self, T) then return lazy(T, path, k) end
        return nil
    end
    T.__newindex = function(self, k, v)
        local c = T
        repeat
            local info = classes[c]
            local s = info.set[k]
            if s ~= nil then return s(self, k, v) end
            if info.get[k] ~= nil then error('field or property ' .. tostring(k) .. ' is read only', 2) end
            c = info.base
        until c == nil
        if rawequal(self, T) then return rawset(T, k, v) end
        error('field or property ' .. tostring(k) .. ' does not exist', 2)
    end
    return setmetatable(T, T)
end
local function arm()
    local p = newproxy(true)
    getmetatable(p).__gc = function() hasgc() arm() end
end
arm()
return lib, class
";

    public LuaScriptMgr()
    {
        Instance = this;
        IntPtr L = LuaDLL.luaL_newstate();
        lua = new LuaState(L);
        translator = new ObjectTranslator();
        ObjectTranslator.Current = translator;
        typeMetas.Clear();
        pushMetas.Clear();
        LuaDLL.luaL_openlibs(L);
        LuaDLL.ulua_openlibs(L);

        LuaDLL.lua_newtable(L);
        LuaDLL.lua_newtable(L);
        LuaDLL.lua_pushstring(L, "__mode");
        LuaDLL.lua_pushstring(L, "v");
        LuaDLL.lua_rawset(L, -3);
        LuaDLL.lua_setmetatable(L, -2);
        weakRef = LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX);

        LuaDLL.lua_newtable(L);
        SetFunction(L, "__gc", gcFunction);
        SetFunction(L, "__tostring", toStringFunction);
        objectMetaRef = LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX);

        int oldTop = LuaDLL.lua_gettop(L);
        LuaDLL.ulua_pushtraceback(L);
        Load(L, System.Text.Encoding.UTF8.GetBytes(bootstrap), "=LuaScriptMgr");
        LuaDLL.lua_pushstdcallcfunction(L, bindFunction);
        LuaDLL.lua_pushstdcallcfunction(L, isNamespaceFunction);
        LuaDLL.lua_pushstdcallcfunction(L, hasGCFunction);
        Call(L, oldTop, 3, 2);
        classRef = LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX);
        libRef = LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX);
        LuaDLL.lua_settop(L, oldTop);
    }

    public void Start()
    {
        InitPkg();
    }

    /// <summary>
    /// Opens the script package, in LuaScriptMgr.Pkg.cs (in the build once LuaPkg.cs is).
    /// </summary>
    partial void InitPkg();

    public IntPtr GetL()
    {
        return lua.L;
    }

    public object[] DoString(string str)
    {
        return DoBuffer(System.Text.Encoding.UTF8.GetBytes(str), str);
    }

    object[] DoBuffer(byte[] chunk, string chunkName)
    {
        IntPtr L = lua.L;
        int oldTop = LuaDLL.lua_gettop(L);
        LuaDLL.ulua_pushtraceback(L);
        Load(L, chunk, chunkName);
        Call(L, oldTop, 0, LuaDLL.LUA_MULTRET);
        object[] ret = PopValues(L, oldTop + 1);
        LuaDLL.lua_settop(L, oldTop);
        return ret;
    }

    static void Load(IntPtr L, byte[] chunk, string chunkName)
    {
        if (LuaDLL.luaL_loadbuffer(L, chunk, chunkName) != 0)
        {
            string err = LuaDLL.lua_tostring(L, -1);
            LuaDLL.lua_pop(L, 2);
            throw new LuaScriptException(err, chunkName);
        }
    }

    /// <summary>
    /// Protected call of the function below nArgs arguments; the traceback handler sits at
    /// oldTop + 1. An error leaves the stack at oldTop and comes back as LuaScriptException.
    /// </summary>
    internal static void Call(IntPtr L, int oldTop, int nArgs, int nResults)
    {
        bool checkDeadLoop = LuaFunction.CheckDeadLoop;
        if (checkDeadLoop)
        {
            LuaDeadloopChecker.PostCall(L);
        }
        int status = LuaDLL.lua_pcall(L, nArgs, nResults, oldTop + 1);
        if (checkDeadLoop)
        {
            LuaDeadloopChecker.PreCall();
        }
        if (status != 0)
        {
            string err = LuaDLL.lua_tostring(L, -1) ?? "error object is not a string";
            LuaDLL.lua_settop(L, oldTop);
            throw new LuaScriptException(err, string.Empty);
        }
    }

    internal static object[] PopValues(IntPtr L, int oldTop)
    {
        int top = LuaDLL.lua_gettop(L);
        object[] ret = new object[Math.Max(top - oldTop, 0)];
        for (int i = oldTop + 1; i <= top; i++)
        {
            ret[i - oldTop - 1] = GetVarObject(L, i);
        }
        LuaDLL.lua_settop(L, oldTop);
        return ret;
    }

    /// <summary>
    /// Pushes the value at a dotted global path ("Module.Func"), read without metamethods.
    /// </summary>
    static void PushGlobal(IntPtr L, string path)
    {
        LuaDLL.lua_pushvalue(L, LuaDLL.LUA_GLOBALSINDEX);
        foreach (string name in path.Split('.'))
        {
            if (LuaDLL.lua_type(L, -1) != LuaTypes.LUA_TTABLE)
            {
                LuaDLL.lua_pop(L, 1);
                LuaDLL.lua_pushnil(L);
                return;
            }
            LuaDLL.lua_pushstring(L, name);
            LuaDLL.lua_rawget(L, -2);
            LuaDLL.lua_remove(L, -2);
        }
    }

    public LuaFunction GetLuaFunction(string name)
    {
        IntPtr L = lua.L;
        PushGlobal(L, name);
        if (LuaDLL.lua_type(L, -1) != LuaTypes.LUA_TFUNCTION)
        {
            LuaDLL.lua_pop(L, 1);
            return null;
        }
        return new LuaFunction(LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX), L);
    }

    public object[] CallLuaModuleFunction(string name, params object[] args)
    {
        LuaFunction func = GetLuaFunction(name);
        if (func == null)
        {
            Debugger.LogError("Lua function {0} not exists", name);
            return null;
        }
        object[] ret = func.Call(args);
        func.Dispose();
        return ret;
    }

    public int GetGCTotalMemKB()
    {
        return LuaDLL.lua_gc_32(lua.L, LuaGCOptions.LUA_GCCOUNT, 0);
    }

    public int GetExportObjectCount()
    {
        return translator.Count;
    }

    public static bool GetAndResetHasGC()
    {
        bool ret = hasGC;
        hasGC = false;
        return ret;
    }

    public static void ClearObjectTranslator()
    {
        if (translator != null)
        {
            translator.ClearDestroyed();
        }
    }

    /// <summary>
    /// Closes the state and forgets what was bound to it, so that the next state binds its
    /// classes afresh and no queued callback runs on the closed one.
    /// </summary>
    public static void OnGameRestart()
    {
        LuaDelegateColletor.ClearAll();
        ClearWraps();
        if (lua != null)
        {
            IntPtr L = lua.L;
            lua = null;
            LuaDLL.lua_close(L);
        }
        translator = null;
        ObjectTranslator.Current = null;
        typeMetas.Clear();
        pushMetas.Clear();
        Instance = null;
    }

    static void SetFunction(IntPtr L, string name, LuaCSFunction func)
    {
        LuaDLL.lua_pushstring(L, name);
        LuaDLL.lua_pushstdcallcfunction(L, func);
        LuaDLL.lua_rawset(L, -3);
    }

    // ---- binding ----------------------------------------------------------------------------

    /// <summary>
    /// The one place where Lua's first use of a class name registers its wrap: reading a missing
    /// global, a missing member of a namespace table or of a class table, or pushing an object of
    /// a type whose class table is not there yet, comes here with the flat key ("WELRODEX_CSPoint2D",
    /// "UnityEngine_UI_Text", "Space"); the key of a wrapped type that LuaBinder names otherwise
    /// ("System_String", UnityEvent<bool>'s) is turned into that name ("string", "UnityEvent_bool").
    /// </summary>
    static void Bind(IntPtr L, string name)
    {
        string wrapName;
        BindWrap(L, WrapNames().TryGetValue(name, out wrapName) ? wrapName : name);
    }

    /// <summary>
    /// LuaBinder's name of each wrapped type (its wrap's name less "Wrap"), by the type's flat key.
    /// </summary>
    static Dictionary<string, string> WrapNames()
    {
        if (wrapNames == null)
        {
            Dictionary<string, string> names = new Dictionary<string, string>();
            foreach (Type t in typeof(LuaScriptMgr).Assembly.GetTypes())
            {
                System.Reflection.FieldInfo f = t.Name.EndsWith("Wrap") ? t.GetField("classType", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic) : null;
                if (f != null)
                {
                    names[KeyOf((Type)f.GetValue(null))] = t.Name.Substring(0, t.Name.Length - 4);
                }
            }
            wrapNames = names;
        }
        return wrapNames;
    }

    /// <summary>
    /// LuaBinder.Bind, in LuaScriptMgr.Binder.cs (in the build once LuaBinder.cs is).
    /// </summary>
    static partial void BindWrap(IntPtr L, string name);

    static partial void ClearWraps();

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int BindFunction(IntPtr L)
    {
        Bind(L, LuaDLL.lua_tostring(L, 1));
        return 0;
    }

    /// <summary>
    /// Whether a dotted name is a namespace (or outer type) of some binding: a prefix of a wrap
    /// class name, or a C# namespace of the game or the engine.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IsNamespace(IntPtr L)
    {
        if (namespaces == null)
        {
            HashSet<string> set = new HashSet<string>();
            foreach (System.Reflection.Assembly asm in new[] { typeof(LuaScriptMgr).Assembly, typeof(UnityEngine.Object).Assembly })
            {
                foreach (Type t in asm.GetTypes())
                {
                    string[] parts = null;
                    if (t.Namespace != null)
                    {
                        parts = (t.Namespace + ".x").Split('.');
                    }
                    else if (t.Name.EndsWith("Wrap"))
                    {
                        parts = t.Name.Substring(0, t.Name.Length - 4).Split('_');
                    }
                    for (int i = 1; parts != null && i < parts.Length; i++)
                    {
                        set.Add(string.Join(".", parts, 0, i));
                    }
                }
            }
            foreach (string key in WrapNames().Keys)
            {
                string[] parts = key.Split('_');
                for (int i = 1; i < parts.Length; i++)
                {
                    set.Add(string.Join(".", parts, 0, i));
                }
            }
            namespaces = set;
        }
        LuaDLL.lua_pushboolean(L, namespaces.Contains(LuaDLL.lua_tostring(L, 1)));
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetHasGC(IntPtr L)
    {
        hasGC = true;
        return 0;
    }

    static string KeyOf(Type t)
    {
        if (t.Namespace == "UnityEngine" && !t.IsNested)
        {
            return t.Name;
        }
        return t.FullName.Replace('.', '_').Replace('+', '_');
    }

    static void PushLib(IntPtr L, string path)
    {
        int oldTop = LuaDLL.lua_gettop(L);
        LuaDLL.ulua_pushtraceback(L);
        LuaDLL.lua_rawgeti(L, LuaDLL.LUA_REGISTRYINDEX, libRef);
        LuaDLL.lua_pushstring(L, path);
        Call(L, oldTop, 1, 1);
        LuaDLL.lua_remove(L, -2);
    }

    public static void RegisterLib(IntPtr L, string libName, LuaMethod[] regs)
    {
        PushLib(L, libName);
        foreach (LuaMethod m in regs)
        {
            SetFunction(L, m.name, m.func);
        }
        LuaDLL.lua_pop(L, 1);
    }

    /// <summary>
    /// An enum: its values read as fields (E.Value), IntToEnum stays a function.
    /// </summary>
    public static void RegisterLib(IntPtr L, string libName, Type t, LuaMethod[] enums)
    {
        List<LuaMethod> methods = new List<LuaMethod>();
        List<LuaField> fields = new List<LuaField>();
        foreach (LuaMethod m in enums)
        {
            if (m.name == "IntToEnum")
            {
                methods.Add(m);
            }
            else
            {
                fields.Add(new LuaField(m.name, m.func, null));
            }
        }
        RegisterLib(L, libName, t, methods.ToArray(), fields.ToArray(), null);
    }

    /// <summary>
    /// A class: methods (and metamethods such as __eq, __add, __tostring) in its table, which is
    /// also the metatable of its instances; fields through getters and setters; members missing
    /// here are looked up in the class table of the nearest registered base type.
    /// </summary>
    public static void RegisterLib(IntPtr L, string libName, Type t, LuaMethod[] regs, LuaField[] fields, Type baseType)
    {
        int baseRef = -1;
        for (Type b = baseType; b != null && b != typeof(object) && baseRef < 0; b = b.BaseType)
        {
            if (!typeMetas.TryGetValue(b, out baseRef))
            {
                Bind(L, KeyOf(b));
                if (!typeMetas.TryGetValue(b, out baseRef))
                {
                    baseRef = -1;
                }
            }
        }

        int oldTop = LuaDLL.lua_gettop(L);
        PushLib(L, libName);
        int T = LuaDLL.lua_gettop(L);
        foreach (LuaMethod m in regs)
        {
            SetFunction(L, m.name, m.func);
        }
        LuaDLL.lua_pushstring(L, "__gc");
        LuaDLL.lua_rawget(L, T);
        bool hasGc = !LuaDLL.lua_isnil(L, -1);
        LuaDLL.lua_pop(L, 1);
        if (!hasGc)
        {
            SetFunction(L, "__gc", gcFunction);
        }

        LuaDLL.ulua_pushtraceback(L);
        LuaDLL.lua_rawgeti(L, LuaDLL.LUA_REGISTRYINDEX, classRef);
        LuaDLL.lua_pushvalue(L, T);
        LuaDLL.lua_pushstring(L, libName);
        LuaDLL.lua_newtable(L);
        LuaDLL.lua_newtable(L);
        foreach (LuaField f in fields ?? new LuaField[0])
        {
            if (f.getter != null)
            {
                LuaDLL.lua_pushstring(L, f.name);
                LuaDLL.lua_pushstdcallcfunction(L, f.getter);
                LuaDLL.lua_rawset(L, -4);
            }
            if (f.setter != null)
            {
                LuaDLL.lua_pushstring(L, f.name);
                LuaDLL.lua_pushstdcallcfunction(L, f.setter);
                LuaDLL.lua_rawset(L, -3);
            }
        }
        if (baseRef >= 0)
        {
            LuaDLL.lua_rawgeti(L, LuaDLL.LUA_REGISTRYINDEX, baseRef);
        }
        else
        {
            LuaDLL.lua_pushnil(L);
        }
        Call(L, T, 5, 0);

        LuaDLL.lua_pushvalue(L, T);
        typeMetas[t] = LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX);
        pushMetas.Clear();
        LuaDLL.lua_settop(L, oldTop);
    }

    // ---- userdata ---------------------------------------------------------------------------

    /// <summary>
    /// Registry reference of the metatable for objects of type t: the class table of t or of its
    /// nearest registered base (binding them on first use), else a plain one.
    /// </summary>
    static int GetMetaRef(IntPtr L, Type t)
    {
        int meta;
        if (pushMetas.TryGetValue(t, out meta))
        {
            return meta;
        }
        meta = objectMetaRef;
        for (Type b = t; b != null && b != typeof(object); b = b.BaseType)
        {
            int found;
            if (typeMetas.TryGetValue(b, out found))
            {
                meta = found;
                break;
            }
            if (!b.IsGenericType && !b.IsArray)
            {
                Bind(L, KeyOf(b));
                if (typeMetas.TryGetValue(b, out found))
                {
                    meta = found;
                    break;
                }
            }
        }
        pushMetas[t] = meta;
        return meta;
    }

    static void NewUserData(IntPtr L, int id, int tag, Type t)
    {
        IntPtr ud = LuaDLL.lua_newuserdata(L, (UIntPtr)8);
        Marshal.WriteInt32(ud, 0, id);
        Marshal.WriteInt32(ud, 4, tag);
        LuaDLL.lua_rawgeti(L, LuaDLL.LUA_REGISTRYINDEX, GetMetaRef(L, t));
        LuaDLL.lua_setmetatable(L, -2);
    }

    /// <summary>
    /// Translator index of the object behind a userdata at idx, or -1.
    /// </summary>
    static int GetId(IntPtr L, int idx, out int tag)
    {
        tag = 0;
        if (LuaDLL.lua_type(L, idx) != LuaTypes.LUA_TUSERDATA || (int)LuaDLL.lua_objlen(L, idx) != 8)
        {
            return -1;
        }
        IntPtr ud = LuaDLL.lua_touserdata(L, idx);
        tag = Marshal.ReadInt32(ud, 4);
        if (tag != OBJECT_TAG && tag != VALUE_TAG)
        {
            return -1;
        }
        return Marshal.ReadInt32(ud, 0);
    }

    public static void PushObject(IntPtr L, object o)
    {
        if (o == null || translator == null)
        {
            LuaDLL.lua_pushnil(L);
            return;
        }
        int id = translator.Find(o);
        if (id >= 0)
        {
            LuaDLL.lua_rawgeti(L, LuaDLL.LUA_REGISTRYINDEX, weakRef);
            LuaDLL.lua_rawgeti(L, -1, id);
            LuaDLL.lua_remove(L, -2);
            if (!LuaDLL.lua_isnil(L, -1))
            {
                return;
            }
            LuaDLL.lua_pop(L, 1);
        }
        else
        {
            id = translator.Add(o, true);
        }
        NewUserData(L, id, OBJECT_TAG, o.GetType());
        LuaDLL.lua_rawgeti(L, LuaDLL.LUA_REGISTRYINDEX, weakRef);
        LuaDLL.lua_pushvalue(L, -2);
        LuaDLL.lua_rawseti(L, -2, id);
        LuaDLL.lua_pop(L, 1);
    }

    /// <summary>
    /// A copy of a struct, held by its own userdata; field setters write it back with SetValueObject.
    /// </summary>
    public static void PushValue(IntPtr L, object o)
    {
        if (o == null || translator == null)
        {
            LuaDLL.lua_pushnil(L);
            return;
        }
        NewUserData(L, translator.Add(o, false), VALUE_TAG, o.GetType());
    }

    public static void SetValueObject(IntPtr L, int idx, object o)
    {
        int tag;
        int id = GetId(L, idx, out tag);
        if (id >= 0)
        {
            translator.Set(id, o);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Collect(IntPtr L)
    {
        int tag;
        int id = GetId(L, 1, out tag);
        if (id < 0 || translator == null || lua == null)
        {
            return 0;
        }
        if (tag == OBJECT_TAG)
        {
            // The weak entry is gone before __gc runs; a newer userdata for the same object keeps it.
            LuaDLL.lua_rawgeti(L, LuaDLL.LUA_REGISTRYINDEX, weakRef);
            LuaDLL.lua_rawgeti(L, -1, id);
            bool reused = !LuaDLL.lua_isnil(L, -1);
            LuaDLL.lua_pop(L, 2);
            if (reused)
            {
                return 0;
            }
        }
        translator.Remove(id);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ObjectToString(IntPtr L)
    {
        object o = GetLuaObject(L, 1);
        LuaDLL.lua_pushstring(L, o != null ? o.ToString() : "null");
        return 1;
    }

    // ---- push -------------------------------------------------------------------------------

    public static void Push(IntPtr L, bool b) { LuaDLL.lua_pushboolean(L, b); }
    public static void Push(IntPtr L, int n) { LuaDLL.lua_pushnumber(L, n); }
    public static void Push(IntPtr L, uint n) { LuaDLL.lua_pushnumber(L, n); }
    public static void Push(IntPtr L, long n) { LuaDLL.lua_pushnumber(L, n); }
    public static void Push(IntPtr L, ulong n) { LuaDLL.lua_pushnumber(L, n); }
    public static void Push(IntPtr L, float n) { LuaDLL.lua_pushnumber(L, n); }
    public static void Push(IntPtr L, double n) { LuaDLL.lua_pushnumber(L, n); }
    public static void Push(IntPtr L, string s) { LuaDLL.lua_pushstring(L, s); }
    public static void Push(IntPtr L, Type t) { PushObject(L, t); }
    public static void Push(IntPtr L, Delegate d) { PushObject(L, d); }

    /// <summary>
    /// Enum values keep one userdata per value, so equal values are equal in Lua.
    /// </summary>
    public static void Push(IntPtr L, Enum e) { PushObject(L, e); }

    public static void Push(IntPtr L, UnityEngine.Object o)
    {
        if (o == null)
        {
            LuaDLL.lua_pushnil(L);
            return;
        }
        PushObject(L, o);
    }

    public static void Push(IntPtr L, LuaFunction func)
    {
        if (func == null)
        {
            LuaDLL.lua_pushnil(L);
            return;
        }
        func.Push(L);
    }

    public static void Push(IntPtr L, LuaTable table)
    {
        if (table == null)
        {
            LuaDLL.lua_pushnil(L);
            return;
        }
        table.Push(L);
    }

    static void PushFields(IntPtr L, string meta, string names, float a, float b, float c, float d)
    {
        LuaDLL.lua_createtable(L, 0, names.Length);
        float[] values = { a, b, c, d };
        for (int i = 0; i < names.Length; i++)
        {
            LuaDLL.lua_pushstring(L, names[i].ToString());
            LuaDLL.lua_pushnumber(L, values[i]);
            LuaDLL.lua_rawset(L, -3);
        }
        PushGlobal(L, meta);
        if (LuaDLL.lua_type(L, -1) == LuaTypes.LUA_TTABLE)
        {
            LuaDLL.lua_setmetatable(L, -2);
        }
        else
        {
            LuaDLL.lua_pop(L, 1);
        }
    }

    public static void Push(IntPtr L, Vector2 v) { PushFields(L, "Vector2", "xy", v.x, v.y, 0, 0); }
    public static void Push(IntPtr L, Vector3 v) { PushFields(L, "Vector3", "xyz", v.x, v.y, v.z, 0); }
    public static void Push(IntPtr L, Vector4 v) { PushFields(L, "Vector4", "xyzw", v.x, v.y, v.z, v.w); }
    public static void Push(IntPtr L, Quaternion q) { PushFields(L, "Quaternion", "xyzw", q.x, q.y, q.z, q.w); }
    public static void Push(IntPtr L, Color c) { PushFields(L, "Color", "rgba", c.r, c.g, c.b, c.a); }

    /// <summary>
    /// Pushes by the runtime type of o.
    /// </summary>
    public static void Push(IntPtr L, object o)
    {
        switch (o)
        {
            case null: LuaDLL.lua_pushnil(L); break;
            case bool b: Push(L, b); break;
            case string s: Push(L, s); break;
            case Enum e: Push(L, e); break;
            case LuaFunction f: Push(L, f); break;
            case LuaTable t: Push(L, t); break;
            case Vector2 v2: Push(L, v2); break;
            case Vector3 v3: Push(L, v3); break;
            case Vector4 v4: Push(L, v4); break;
            case Quaternion q: Push(L, q); break;
            case Color c: Push(L, c); break;
            case UnityEngine.Object uo: Push(L, uo); break;
            case IntPtr p: LuaDLL.lua_pushlightuserdata(L, p); break;
            case Array a: PushArray(L, a); break;
            default:
                if (o is IConvertible && o.GetType().IsPrimitive)
                {
                    LuaDLL.lua_pushnumber(L, Convert.ToDouble(o));
                }
                else if (o.GetType().IsValueType)
                {
                    PushValue(L, o);
                }
                else
                {
                    PushObject(L, o);
                }
                break;
        }
    }

    /// <summary>
    /// An array as a Lua array table (1-based).
    /// </summary>
    public static void PushArray(IntPtr L, Array array)
    {
        if (array == null)
        {
            LuaDLL.lua_pushnil(L);
            return;
        }
        LuaDLL.lua_createtable(L, array.Length, 0);
        for (int i = 0; i < array.Length; i++)
        {
            Push(L, array.GetValue(i));
            LuaDLL.lua_rawseti(L, -2, i + 1);
        }
    }

    // ---- get --------------------------------------------------------------------------------

    static string TypeName(IntPtr L, int idx)
    {
        return LuaDLL.lua_type(L, idx).ToString().Substring(5).ToLower();
    }

    static Exception ArgError(IntPtr L, int idx, string expected)
    {
        return new LuaScriptException(string.Format("bad argument #{0} ({1} expected, got {2})", idx, expected, TypeName(L, idx)), string.Empty);
    }

    public static void CheckArgsCount(IntPtr L, int count)
    {
        int n = LuaDLL.lua_gettop(L);
        if (n != count)
        {
            throw new LuaScriptException(string.Format("no overload for method takes '{0}' arguments", n), string.Empty);
        }
    }

    public static bool CheckTypes(IntPtr L, int begin, params Type[] types)
    {
        for (int i = 0; i < types.Length; i++)
        {
            if (!CheckType(L, begin + i, types[i]))
            {
                return false;
            }
        }
        return true;
    }

    static bool CheckType(IntPtr L, int idx, Type t)
    {
        switch (LuaDLL.lua_type(L, idx))
        {
            case LuaTypes.LUA_TNUMBER:
                return t.IsPrimitive && t != typeof(bool) || t.IsEnum || t == typeof(object);
            case LuaTypes.LUA_TSTRING:
                return t == typeof(string) || t == typeof(object);
            case LuaTypes.LUA_TBOOLEAN:
                return t == typeof(bool) || t == typeof(object);
            case LuaTypes.LUA_TNIL:
            case LuaTypes.LUA_TNONE:
                return !t.IsValueType;
            case LuaTypes.LUA_TFUNCTION:
                return t == typeof(LuaFunction) || typeof(Delegate).IsAssignableFrom(t) || t == typeof(object);
            case LuaTypes.LUA_TTABLE:
                return t == typeof(LuaTable) || t.IsArray || t == typeof(object) || IsFieldsType(t);
            case LuaTypes.LUA_TUSERDATA:
                object o = GetLuaObject(L, idx);
                return o == null ? !t.IsValueType : t.IsInstanceOfType(o);
        }
        return false;
    }

    static bool IsFieldsType(Type t)
    {
        return t == typeof(Vector2) || t == typeof(Vector3) || t == typeof(Vector4) || t == typeof(Quaternion) || t == typeof(Color);
    }

    public static object GetLuaObject(IntPtr L, int idx)
    {
        int tag;
        int id = GetId(L, idx, out tag);
        return id >= 0 && translator != null ? translator.Get(id) : null;
    }

    public static object GetNetObject(IntPtr L, int idx, Type t)
    {
        switch (LuaDLL.lua_type(L, idx))
        {
            case LuaTypes.LUA_TNIL:
            case LuaTypes.LUA_TNONE:
                return null;
            case LuaTypes.LUA_TNUMBER:
                if (t.IsEnum)
                {
                    return Enum.ToObject(t, (long)LuaDLL.lua_tonumber(L, idx));
                }
                if (t.IsPrimitive)
                {
                    return Convert.ChangeType(LuaDLL.lua_tonumber(L, idx), t);
                }
                break;
            case LuaTypes.LUA_TUSERDATA:
                object o = GetLuaObject(L, idx);
                if (o == null || t.IsInstanceOfType(o))
                {
                    return o;
                }
                break;
        }
        object v = GetVarObject(L, idx);
        if (v != null && t.IsInstanceOfType(v))
        {
            return v;
        }
        throw ArgError(L, idx, t.Name);
    }

    public static object GetNetObjectSelf(IntPtr L, int idx, string typeName)
    {
        object o = GetLuaObject(L, idx);
        if (o == null)
        {
            throw new LuaScriptException(string.Format("trying to call a method of {0} on a nil value", typeName), string.Empty);
        }
        return o;
    }

    public static UnityEngine.Object GetUnityObject(IntPtr L, int idx, Type t)
    {
        UnityEngine.Object o = GetNetObject(L, idx, t) as UnityEngine.Object;
        return o == null ? null : o;
    }

    public static object GetUnityObjectSelf(IntPtr L, int idx, string typeName)
    {
        object o = GetNetObjectSelf(L, idx, typeName);
        UnityEngine.Object uo = o as UnityEngine.Object;
        if (!ReferenceEquals(uo, null) && uo == null)
        {
            throw new LuaScriptException(string.Format("{0} has been destroyed", typeName), string.Empty);
        }
        return o;
    }

    public static double GetNumber(IntPtr L, int idx)
    {
        if (LuaDLL.lua_isnumber(L, idx) == 0)
        {
            throw ArgError(L, idx, "number");
        }
        return LuaDLL.lua_tonumber(L, idx);
    }

    public static bool GetBoolean(IntPtr L, int idx)
    {
        LuaTypes type = LuaDLL.lua_type(L, idx);
        if (type != LuaTypes.LUA_TBOOLEAN && type != LuaTypes.LUA_TNIL)
        {
            throw ArgError(L, idx, "boolean");
        }
        return LuaDLL.lua_toboolean(L, idx) != 0;
    }

    public static string GetLuaString(IntPtr L, int idx)
    {
        LuaTypes type = LuaDLL.lua_type(L, idx);
        if (type == LuaTypes.LUA_TNIL)
        {
            return null;
        }
        if (type != LuaTypes.LUA_TSTRING && type != LuaTypes.LUA_TNUMBER)
        {
            throw ArgError(L, idx, "string");
        }
        return LuaDLL.lua_tostring(L, idx);
    }

    public static string GetString(IntPtr L, int idx)
    {
        switch (LuaDLL.lua_type(L, idx))
        {
            case LuaTypes.LUA_TNIL:
            case LuaTypes.LUA_TNONE:
                return null;
            case LuaTypes.LUA_TSTRING:
            case LuaTypes.LUA_TNUMBER:
                return LuaDLL.lua_tostring(L, idx);
            case LuaTypes.LUA_TUSERDATA:
                object o = GetLuaObject(L, idx);
                return o != null ? o.ToString() : null;
        }
        throw ArgError(L, idx, "string");
    }

    static float GetField(IntPtr L, int idx, string name)
    {
        LuaDLL.lua_pushstring(L, name);
        LuaDLL.lua_rawget(L, idx);
        float v = (float)LuaDLL.lua_tonumber(L, -1);
        LuaDLL.lua_pop(L, 1);
        return v;
    }

    static T GetFields<T>(IntPtr L, int idx, Func<float, float, float, float, T> make, string names)
    {
        if (idx < 0)
        {
            idx = LuaDLL.lua_gettop(L) + idx + 1;
        }
        if (LuaDLL.lua_type(L, idx) == LuaTypes.LUA_TTABLE)
        {
            float[] v = new float[4];
            for (int i = 0; i < names.Length; i++)
            {
                v[i] = GetField(L, idx, names[i].ToString());
            }
            return make(v[0], v[1], v[2], v[3]);
        }
        object o = GetLuaObject(L, idx);
        if (o is T)
        {
            return (T)o;
        }
        throw ArgError(L, idx, typeof(T).Name);
    }

    public static Vector2 GetVector2(IntPtr L, int idx) { return GetFields(L, idx, (x, y, z, w) => new Vector2(x, y), "xy"); }
    public static Vector3 GetVector3(IntPtr L, int idx) { return GetFields(L, idx, (x, y, z, w) => new Vector3(x, y, z), "xyz"); }
    public static Vector4 GetVector4(IntPtr L, int idx) { return GetFields(L, idx, (x, y, z, w) => new Vector4(x, y, z, w), "xyzw"); }
    public static Quaternion GetQuaternion(IntPtr L, int idx) { return GetFields(L, idx, (x, y, z, w) => new Quaternion(x, y, z, w), "xyzw"); }
    public static Color GetColor(IntPtr L, int idx) { return GetFields(L, idx, (r, g, b, a) => new Color(r, g, b, a), "rgba"); }

    /// <summary>
    /// Any Lua value as an object: number → double, table → LuaTable, function → LuaFunction.
    /// </summary>
    public static object GetVarObject(IntPtr L, int idx)
    {
        switch (LuaDLL.lua_type(L, idx))
        {
            case LuaTypes.LUA_TNUMBER:
                return LuaDLL.lua_tonumber(L, idx);
            case LuaTypes.LUA_TSTRING:
                return LuaDLL.lua_tostring(L, idx);
            case LuaTypes.LUA_TBOOLEAN:
                return LuaDLL.lua_toboolean(L, idx) != 0;
            case LuaTypes.LUA_TUSERDATA:
                return GetLuaObject(L, idx);
            case LuaTypes.LUA_TLIGHTUSERDATA:
                return LuaDLL.lua_touserdata(L, idx);
            case LuaTypes.LUA_TTABLE:
                return GetLuaTable(L, idx);
            case LuaTypes.LUA_TFUNCTION:
                return ToLuaFunction(L, idx);
        }
        return null;
    }

    static T[] GetArray<T>(IntPtr L, int idx, Func<int, T> item)
    {
        if (idx < 0)
        {
            idx = LuaDLL.lua_gettop(L) + idx + 1;
        }
        LuaTypes type = LuaDLL.lua_type(L, idx);
        if (type == LuaTypes.LUA_TNIL)
        {
            return null;
        }
        if (type == LuaTypes.LUA_TTABLE)
        {
            int n = (int)LuaDLL.lua_objlen(L, idx);
            T[] ret = new T[n];
            for (int i = 0; i < n; i++)
            {
                LuaDLL.lua_rawgeti(L, idx, i + 1);
                try
                {
                    ret[i] = item(LuaDLL.lua_gettop(L));
                }
                finally
                {
                    LuaDLL.lua_pop(L, 1);
                }
            }
            return ret;
        }
        T[] array = GetLuaObject(L, idx) as T[];
        if (array == null)
        {
            throw ArgError(L, idx, typeof(T).Name + "[]");
        }
        return array;
    }

    public static T[] GetArrayObject<T>(IntPtr L, int idx)
    {
        return GetArray(L, idx, i => (T)GetNetObject(L, i, typeof(T)));
    }

    public static T[] GetArrayNumber<T>(IntPtr L, int idx)
    {
        return GetArray(L, idx, i => (T)Convert.ChangeType(GetNumber(L, i), typeof(T)));
    }

    public static string[] GetArrayString(IntPtr L, int idx)
    {
        return GetArray(L, idx, i => GetString(L, i));
    }

    public static object[] GetParamsObject(IntPtr L, int start, int count)
    {
        object[] ret = new object[Math.Max(count, 0)];
        for (int i = 0; i < ret.Length; i++)
        {
            ret[i] = GetVarObject(L, start + i);
        }
        return ret;
    }

    public static string[] GetParamsString(IntPtr L, int start, int count)
    {
        string[] ret = new string[Math.Max(count, 0)];
        for (int i = 0; i < ret.Length; i++)
        {
            ret[i] = GetLuaString(L, start + i);
        }
        return ret;
    }

    public static LuaFunction ToLuaFunction(IntPtr L, int idx)
    {
        if (LuaDLL.lua_type(L, idx) != LuaTypes.LUA_TFUNCTION)
        {
            return null;
        }
        LuaDLL.lua_pushvalue(L, idx);
        return new LuaFunction(LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX), L);
    }

    public static LuaFunction GetLuaFunction(IntPtr L, int idx)
    {
        LuaTypes type = LuaDLL.lua_type(L, idx);
        if (type != LuaTypes.LUA_TFUNCTION && type != LuaTypes.LUA_TNIL)
        {
            throw ArgError(L, idx, "function");
        }
        return ToLuaFunction(L, idx);
    }

    public static LuaTable GetLuaTable(IntPtr L, int idx)
    {
        if (LuaDLL.lua_type(L, idx) != LuaTypes.LUA_TTABLE)
        {
            return null;
        }
        LuaDLL.lua_pushvalue(L, idx);
        return new LuaTable(LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX), L);
    }
}
