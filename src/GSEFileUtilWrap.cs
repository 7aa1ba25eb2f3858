/*
 * Binds the static GSEFileUtil helpers into Lua as a library table named GSEFileUtil. Register
 * fills a method table and a one-entry field table and hands both to LuaScriptMgr.RegisterLib.
 * Each entry points at a private callback that reads its arguments from the Lua stack by 1-based
 * position, calls the matching GSEFileUtil method, pushes any result and returns how many values
 * it pushed. Callbacks that take a filter or visitor accept either a Lua function, which is
 * wrapped in a C# delegate that calls back into the same Lua state, or a delegate object passed
 * from .NET.
 */
using System;
using LuaInterface;

public class GSEFileUtilWrap
{
	public static void Register(IntPtr L)
	{
		// The array length must equal the number of entries filled below: 33 slots for indices 0
		// to 32. Adding a binding means growing this size too, or the new index is out of range.
		LuaMethod[] array = new LuaMethod[33];
		array[0] = new LuaMethod("Init", new LuaCSFunction(GSEFileUtilWrap.Init));
		array[1] = new LuaMethod("CopyDirWithFilter", new LuaCSFunction(GSEFileUtilWrap.CopyDirWithFilter));
		array[2] = new LuaMethod("CopyFileOrDirectory", new LuaCSFunction(GSEFileUtilWrap.CopyFileOrDirectory));
		array[3] = new LuaMethod("CopyDirectory", new LuaCSFunction(GSEFileUtilWrap.CopyDirectory));
		array[4] = new LuaMethod("CopyDirectoryFile", new LuaCSFunction(GSEFileUtilWrap.CopyDirectoryFile));
		array[5] = new LuaMethod("WalkDir", new LuaCSFunction(GSEFileUtilWrap.WalkDir));
		array[6] = new LuaMethod("RemoveFolder", new LuaCSFunction(GSEFileUtilWrap.RemoveFolder));
		array[7] = new LuaMethod("RemoveFile", new LuaCSFunction(GSEFileUtilWrap.RemoveFile));
		array[8] = new LuaMethod("ForceRemoveFile", new LuaCSFunction(GSEFileUtilWrap.ForceRemoveFile));
		array[9] = new LuaMethod("CreateFolder", new LuaCSFunction(GSEFileUtilWrap.CreateFolder));
		array[10] = new LuaMethod("RenameFile", new LuaCSFunction(GSEFileUtilWrap.RenameFile));
		array[11] = new LuaMethod("CopyFile", new LuaCSFunction(GSEFileUtilWrap.CopyFile));
		array[12] = new LuaMethod("CopyFileSync", new LuaCSFunction(GSEFileUtilWrap.CopyFileSync));
		array[13] = new LuaMethod("CombinePathFast", new LuaCSFunction(GSEFileUtilWrap.CombinePathFast));
		array[14] = new LuaMethod("CombinePath", new LuaCSFunction(GSEFileUtilWrap.CombinePath));
		array[15] = new LuaMethod("FormalizePath", new LuaCSFunction(GSEFileUtilWrap.FormalizePath));
		array[16] = new LuaMethod("EnsureFileWritable", new LuaCSFunction(GSEFileUtilWrap.EnsureFileWritable));
		array[17] = new LuaMethod("GetWritablePath", new LuaCSFunction(GSEFileUtilWrap.GetWritablePath));
		array[18] = new LuaMethod("GetTmpPath", new LuaCSFunction(GSEFileUtilWrap.GetTmpPath));
		array[19] = new LuaMethod("GetPatchPath", new LuaCSFunction(GSEFileUtilWrap.GetPatchPath));
		array[20] = new LuaMethod("GetObbDataPath", new LuaCSFunction(GSEFileUtilWrap.GetObbDataPath));
		array[21] = new LuaMethod("GetStreamingAssetsPath", new LuaCSFunction(GSEFileUtilWrap.GetStreamingAssetsPath));
		array[22] = new LuaMethod("GetDataPath", new LuaCSFunction(GSEFileUtilWrap.GetDataPath));
		array[23] = new LuaMethod("GetFileAbsPath", new LuaCSFunction(GSEFileUtilWrap.GetFileAbsPath));
		array[24] = new LuaMethod("GetDictoryAbsPath", new LuaCSFunction(GSEFileUtilWrap.GetDictoryAbsPath));
		array[25] = new LuaMethod("GetStringMD5", new LuaCSFunction(GSEFileUtilWrap.GetStringMD5));
		array[26] = new LuaMethod("IsFileExist", new LuaCSFunction(GSEFileUtilWrap.IsFileExist));
		array[27] = new LuaMethod("GetFileMD5", new LuaCSFunction(GSEFileUtilWrap.GetFileMD5));
		array[28] = new LuaMethod("GetFileSize", new LuaCSFunction(GSEFileUtilWrap.GetFileSize));
		array[29] = new LuaMethod("GetFileStringData", new LuaCSFunction(GSEFileUtilWrap.GetFileStringData));
		array[30] = new LuaMethod("GetBytesData", new LuaCSFunction(GSEFileUtilWrap.GetBytesData));
		// Scripts construct an instance through the name New, which maps to _CreateGSEFileUtil
		// rather than a method of the same name.
		array[31] = new LuaMethod("New", new LuaCSFunction(GSEFileUtilWrap._CreateGSEFileUtil));
		array[32] = new LuaMethod("GetClassType", new LuaCSFunction(GSEFileUtilWrap.GetClassType));
		// IsInit is exposed as a readable and writable field, so scripts use GSEFileUtil.IsInit
		// instead of calling a function.
		LuaField[] array4 = new LuaField[]
		{
			new LuaField("IsInit", new LuaCSFunction(GSEFileUtilWrap.get_IsInit), new LuaCSFunction(GSEFileUtilWrap.set_IsInit))
		};
		// The library is registered under the Lua name GSEFileUtil with object as its base type,
		// so only the methods and field listed above are added by this call.
		LuaScriptMgr.RegisterLib(L, "GSEFileUtil", typeof(GSEFileUtil), array, array4, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateGSEFileUtil(IntPtr L)
	{
		// lua_gettop gives the number of arguments; only a call with none is accepted.
		int num = LuaDLL.lua_gettop_32(L);
		int result;
		if (num == 0)
		{
			GSEFileUtil o = new GSEFileUtil();
			LuaScriptMgr.PushObject(L, o);
			result = 1;
		}
		else
		{
			// luaL_error raises a Lua error in the calling script, so the assignment after it is
			// not what the script sees.
			LuaDLL.luaL_error(L, "invalid arguments to method: GSEFileUtil.New");
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// Pushes the cached Type object held in classType, not a new typeof lookup.
		LuaScriptMgr.Push(L, GSEFileUtilWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_IsInit(IntPtr L)
	{
		// Reads the static flag on GSEFileUtil, so every Lua state and instance sees the same
		// value.
		LuaScriptMgr.Push(L, GSEFileUtil.IsInit);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_IsInit(IntPtr L)
	{
		// For a field assignment the stack holds the table, the field name and then the new value,
		// which is why the value is read from slot 3.
		GSEFileUtil.IsInit = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Init(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		GSEFileUtil.Init();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CopyDirWithFilter(IntPtr L)
	{
		// Takes exactly three arguments: source directory, destination directory and a filter.
		LuaScriptMgr.CheckArgsCount(L, 3);
		string srcDir = LuaScriptMgr.GetLuaString(L, 1);
		string desDir = LuaScriptMgr.GetLuaString(L, 2);
		LuaTypes luaTypes = LuaDLL.lua_type_32(L, 3);
		GSEFileUtil.FilePathFilter result;
		// A non-function third argument is taken as an already-built FilePathFilter delegate from
		// .NET.
		if (luaTypes != LuaTypes.LUA_TFUNCTION)
		{
			result = (GSEFileUtil.FilePathFilter)LuaScriptMgr.GetNetObject(L, 3, typeof(GSEFileUtil.FilePathFilter));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			// Wraps the Lua function so GSEFileUtil can call it as a FilePathFilter with two
			// strings. The call runs on the captured state L, so the wrapper is only usable while
			// that state is alive.
			result = delegate(string param0, string param1)
			{
				int oldTop = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				LuaScriptMgr.Push(L, param1);
				// PCall is told two arguments were pushed; the values the Lua function returns are
				// then collected by PopValues from oldTop upward.
				func.PCall(oldTop, 2);
				object[] array = func.PopValues(oldTop);
				func.EndPCall(oldTop);
				// The Lua filter must return a boolean as its first result. The cast throws if it
				// returns nil, another type or nothing.
				return (bool)array[0];
			};
		}
		// How the filter decides which entries are copied is up to GSEFileUtil.CopyDirWithFilter;
		// the wrapper only relays the answer.
		GSEFileUtil.CopyDirWithFilter(srcDir, desDir, result);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CopyFileOrDirectory(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		string srcPath = LuaScriptMgr.GetLuaString(L, 1);
		string desPath = LuaScriptMgr.GetLuaString(L, 2);
		GSEFileUtil.CopyFileOrDirectory(srcPath, desPath);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CopyDirectory(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		string srcDir = LuaScriptMgr.GetLuaString(L, 1);
		string desDir = LuaScriptMgr.GetLuaString(L, 2);
		GSEFileUtil.CopyDirectory(srcDir, desDir);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CopyDirectoryFile(IntPtr L)
	{
		// Same argument shape and filter wrapping as CopyDirWithFilter, but forwards to
		// CopyDirectoryFile.
		LuaScriptMgr.CheckArgsCount(L, 3);
		string srcDir = LuaScriptMgr.GetLuaString(L, 1);
		string desDir = LuaScriptMgr.GetLuaString(L, 2);
		LuaTypes luaTypes = LuaDLL.lua_type_32(L, 3);
		GSEFileUtil.FilePathFilter result;
		if (luaTypes != LuaTypes.LUA_TFUNCTION)
		{
			result = (GSEFileUtil.FilePathFilter)LuaScriptMgr.GetNetObject(L, 3, typeof(GSEFileUtil.FilePathFilter));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			result = delegate(string param0, string param1)
			{
				int oldTop = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				LuaScriptMgr.Push(L, param1);
				func.PCall(oldTop, 2);
				object[] array = func.PopValues(oldTop);
				func.EndPCall(oldTop);
				return (bool)array[0];
			};
		}
		GSEFileUtil.CopyDirectoryFile(srcDir, desDir, result);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int WalkDir(IntPtr L)
	{
		// Takes a directory and a visitor that receives one string per call.
		LuaScriptMgr.CheckArgsCount(L, 2);
		string dir = LuaScriptMgr.GetLuaString(L, 1);
		LuaTypes luaTypes = LuaDLL.lua_type_32(L, 2);
		GSEFileUtil.WalkDirDelegate walkDirDelegate;
		if (luaTypes != LuaTypes.LUA_TFUNCTION)
		{
			walkDirDelegate = (GSEFileUtil.WalkDirDelegate)LuaScriptMgr.GetNetObject(L, 2, typeof(GSEFileUtil.WalkDirDelegate));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			// Unlike the filters, the Lua visitor is not called right away. Each visit queues a
			// closure with LuaDelegateColletor, and the Lua function runs only when that collector
			// runs its queued delegates.
			walkDirDelegate = delegate(string param0)
			{
				// The path is captured per visit, so each queued call receives its own string even
				// though the calls run later.
				LuaDelegateColletor.AddFuncDelegate(delegate()
				{
					int oldTop = func.BeginPCall();
					LuaScriptMgr.Push(L, param0);
					// Any value the Lua visitor returns is ignored: nothing is popped before
					// EndPCall restores the stack.
					func.PCall(oldTop, 1);
					func.EndPCall(oldTop);
				});
			};
		}
		// WalkDir returns nothing to Lua, so a script cannot tell from this call whether the walk
		// found anything.
		GSEFileUtil.WalkDir(dir, walkDirDelegate);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveFolder(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string dir = LuaScriptMgr.GetLuaString(L, 1);
		GSEFileUtil.RemoveFolder(dir);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveFile(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string path = LuaScriptMgr.GetLuaString(L, 1);
		GSEFileUtil.RemoveFile(path);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ForceRemoveFile(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string path = LuaScriptMgr.GetLuaString(L, 1);
		GSEFileUtil.ForceRemoveFile(path);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateFolder(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string dir = LuaScriptMgr.GetLuaString(L, 1);
		GSEFileUtil.CreateFolder(dir);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RenameFile(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		string oldpath = LuaScriptMgr.GetLuaString(L, 1);
		string newpath = LuaScriptMgr.GetLuaString(L, 2);
		GSEFileUtil.RenameFile(oldpath, newpath);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CopyFile(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		string srcpath = LuaScriptMgr.GetLuaString(L, 1);
		string targetpath = LuaScriptMgr.GetLuaString(L, 2);
		GSEFileUtil.CopyFile(srcpath, targetpath);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CopyFileSync(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		string srcpath = LuaScriptMgr.GetLuaString(L, 1);
		string targetpath = LuaScriptMgr.GetLuaString(L, 2);
		// Unlike CopyFile, which pushes nothing, this variant returns GSEFileUtil's boolean result
		// to the script.
		bool b = GSEFileUtil.CopyFileSync(srcpath, targetpath);
		LuaScriptMgr.Push(L, b);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CombinePathFast(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		string path1 = LuaScriptMgr.GetLuaString(L, 1);
		string path2 = LuaScriptMgr.GetLuaString(L, 2);
		string s = GSEFileUtil.CombinePathFast(path1, path2);
		LuaScriptMgr.Push(L, s);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CombinePath(IntPtr L)
	{
		// CombinePath has no fixed argument count; every argument on the stack is collected. For
		// example, CombinePath("a", "b", "c") gives num 3 and a three-element array. With no
		// arguments an empty array is passed on.
		int num = LuaDLL.lua_gettop_32(L);
		string[] arg = LuaScriptMgr.GetParamsString(L, 1, num);
		string s = GSEFileUtil.CombinePath(arg);
		LuaScriptMgr.Push(L, s);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int FormalizePath(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string path = LuaScriptMgr.GetLuaString(L, 1);
		// The normalized string is whatever GSEFileUtil.FormalizePath returns; nothing here alters
		// it.
		string s = GSEFileUtil.FormalizePath(path);
		LuaScriptMgr.Push(L, s);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int EnsureFileWritable(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string path = LuaScriptMgr.GetLuaString(L, 1);
		// The boolean result is pushed back so the script can check whether the file was made
		// writable.
		bool b = GSEFileUtil.EnsureFileWritable(path);
		LuaScriptMgr.Push(L, b);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetWritablePath(IntPtr L)
	{
		// This and the path getters below take no arguments and each push one string from
		// GSEFileUtil.
		LuaScriptMgr.CheckArgsCount(L, 0);
		string s = GSEFileUtil.GetWritablePath();
		LuaScriptMgr.Push(L, s);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetTmpPath(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		string s = GSEFileUtil.GetTmpPath();
		LuaScriptMgr.Push(L, s);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetPatchPath(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		string s = GSEFileUtil.GetPatchPath();
		LuaScriptMgr.Push(L, s);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetObbDataPath(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		string s = GSEFileUtil.GetObbDataPath();
		LuaScriptMgr.Push(L, s);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetStreamingAssetsPath(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		string s = GSEFileUtil.GetStreamingAssetsPath();
		LuaScriptMgr.Push(L, s);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetDataPath(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		string s = GSEFileUtil.GetDataPath();
		LuaScriptMgr.Push(L, s);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetFileAbsPath(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string path = LuaScriptMgr.GetLuaString(L, 1);
		string s = GSEFileUtil.GetFileAbsPath(path);
		LuaScriptMgr.Push(L, s);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetDictoryAbsPath(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string path = LuaScriptMgr.GetLuaString(L, 1);
		// The Lua name GetDictoryAbsPath matches the C# method name exactly, so both must change
		// together.
		string s = GSEFileUtil.GetDictoryAbsPath(path);
		LuaScriptMgr.Push(L, s);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetStringMD5(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string srcStr = LuaScriptMgr.GetLuaString(L, 1);
		// Returns the MD5 text produced by GSEFileUtil for the given string, pushed unchanged.
		string s = GSEFileUtil.GetStringMD5(srcStr);
		LuaScriptMgr.Push(L, s);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsFileExist(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string filePath = LuaScriptMgr.GetLuaString(L, 1);
		// Pushes a Lua boolean, so scripts can test the result directly in an if.
		bool b = GSEFileUtil.IsFileExist(filePath);
		LuaScriptMgr.Push(L, b);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetFileMD5(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string filePath = LuaScriptMgr.GetLuaString(L, 1);
		// Like GetStringMD5, but hashes the contents of the file at the given path.
		string s = GSEFileUtil.GetFileMD5(filePath);
		LuaScriptMgr.Push(L, s);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetFileSize(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string filePath = LuaScriptMgr.GetLuaString(L, 1);
		// The size comes back as a C# int and is pushed as a Lua number.
		int num = GSEFileUtil.GetFileSize(filePath);
		LuaScriptMgr.Push(L, num);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetFileStringData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string filePath = LuaScriptMgr.GetLuaString(L, 1);
		// Pushes the file contents as one Lua string.
		string s = GSEFileUtil.GetFileStringData(filePath);
		LuaScriptMgr.Push(L, s);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetBytesData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string filePath = LuaScriptMgr.GetLuaString(L, 1);
		byte[] array = GSEFileUtil.GetBytesData(filePath);
		// PushArray hands the byte array to Lua as an array object rather than converting it to a
		// string.
		LuaScriptMgr.PushArray(L, array);
		return 1;
	}

	/// <summary>
	/// Cached once and returned by GetClassType, so scripts can get the .NET Type of GSEFileUtil.
	/// </summary>
	private static Type classType = typeof(GSEFileUtil);
}
