/*
 * Exposes the video panel control to Lua by registering a library table of static callbacks under
 * the control's full type name. Each callback reads its arguments off the Lua stack by position,
 * with slot 1 always the control itself. It forwards them to the matching control method, pushes
 * any result back, and returns how many values it pushed. Register must run against a Lua state
 * before any script touches the type. It also wires the single OnMediaPlayerCallback field through
 * a getter and setter pair and names GSEMonoBehaviour as the base type. The setter wraps a Lua
 * function in a delegate that hands each call to LuaDelegateColletor.AddFuncDelegate instead of
 * calling into Lua directly.
 */
using UnityEngine;
using LuaInterface;
using RenderHeads.Media.AVProVideo.U1;
using System;
using Object = UnityEngine.Object;
using RenderHeads.Media.AVProVideo;

/// <summary>
/// Holds only static members; every entry point receives the raw Lua state pointer L and talks to
/// the script through its stack.
/// </summary>
public class RenderHeads_Media_AVProVideo_U1_BGCUDisplayUGUIControlWrap
{
	/// <summary>
	/// Cached Type object that GetClassType pushes, so scripts can get the .NET type without a
	/// lookup each time.
	/// </summary>
	static System.Type classType = typeof(RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl);

	/// <summary>
	/// The string in each LuaMethod is the name scripts call. Renaming an entry breaks existing Lua
	/// code even if the C# method beside it keeps its name.
	/// </summary>
	public static void Register(System.IntPtr L)
	{
		// "New" is routed to a function that always raises an error. "__eq" is the Lua equality
		// metamethod, so == between two controls in a script lands in Lua_Eq.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("SetMediaPlayerEnable", SetMediaPlayerEnable),
			new LuaMethod("OnMediaPlayerEvent", OnMediaPlayerEvent),
			new LuaMethod("SetDisplayDebugGUI", SetDisplayDebugGUI),
			new LuaMethod("IsMuteAudio", IsMuteAudio),
			new LuaMethod("GetAudioVolume", GetAudioVolume),
			new LuaMethod("SetVideoLoop", SetVideoLoop),
			new LuaMethod("VideoIsReady", VideoIsReady),
			new LuaMethod("AudioIsReady", AudioIsReady),
			new LuaMethod("VideoCanPlay", VideoCanPlay),
			new LuaMethod("IsVideoPaused", IsVideoPaused),
			new LuaMethod("IsVideoFinished", IsVideoFinished),
			new LuaMethod("IsVideoPlaying", IsVideoPlaying),
			new LuaMethod("PlayVideo", PlayVideo),
			new LuaMethod("PauseVideo", PauseVideo),
			new LuaMethod("StopVideo", StopVideo),
			new LuaMethod("RewindVideo", RewindVideo),
			new LuaMethod("SetMuteAudio", SetMuteAudio),
			new LuaMethod("SetAudioVolume", SetAudioVolume),
			new LuaMethod("LoadVideoByStreamingAssets", LoadVideoByStreamingAssets),
			new LuaMethod("LoadVideoByAbsoluteOrUrl", LoadVideoByAbsoluteOrUrl),
			new LuaMethod("LoadVideoByProjectFolder", LoadVideoByProjectFolder),
			new LuaMethod("LoadVideoByDataFolder", LoadVideoByDataFolder),
			new LuaMethod("LoadVideoByPeristentDataFolder", LoadVideoByPeristentDataFolder),
			new LuaMethod("New", _CreateRenderHeads_Media_AVProVideo_U1_BGCUDisplayUGUIControl),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// The only field exposed; reads go to get_OnMediaPlayerCallback and assignments go to
		// set_OnMediaPlayerCallback.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("OnMediaPlayerCallback", get_OnMediaPlayerCallback, set_OnMediaPlayerCallback),
		};

		// The last argument names GSEMonoBehaviour as the base, so members registered for that
		// type are also visible on this one.
		LuaScriptMgr.RegisterLib(L, "RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl", typeof(RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl), regs, fields, typeof(GSEMonoBehaviour));
	}
	
	/// <summary>
	/// MonoPInvokeCallback marks the method as callable from native Lua code, which an
	/// ahead-of-time compiled runtime needs before a static method can be handed over as a
	/// LuaCSFunction.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateRenderHeads_Media_AVProVideo_U1_BGCUDisplayUGUIControl(System.IntPtr L)
	{
		// The control cannot be built from Lua, so scripts can only work with instances passed to
		// them from the C# side.
		LuaDLL.luaL_error(L, "RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl class does not have a constructor function");
		// Reports zero results to Lua; the error has already been raised on the state.
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		// One value, the Type object, is left on the stack.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnMediaPlayerCallback(System.IntPtr L)
	{
		// When a script reads the field, the stack holds the indexed object at slot 1 and the key
		// at slot 2.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);

		RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl control = (RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl)obj;

		// A null here means slot 1 did not hold a control. A plain table gets the "unknown member"
		// message, and any other value, such as nil, gets the "index on a nil value" message.
		if (control == null)
		{
			LuaTypes luaType = LuaDLL.lua_type_32(L, 1);

			if (luaType == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name OnMediaPlayerCallback");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index OnMediaPlayerCallback on a nil value");
			}
		}

		// Pushes the stored delegate as it is, including one that was assigned from C#.
		LuaScriptMgr.Push(L, control.OnMediaPlayerCallback);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnMediaPlayerCallback(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);

		RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl control = (RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl)obj;

		if (control == null)
		{
			LuaTypes luaType = LuaDLL.lua_type_32(L, 1);

			if (luaType == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name OnMediaPlayerCallback");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index OnMediaPlayerCallback on a nil value");
			}
		}

		// For an assignment the stack is object, key, value, so the new value sits at slot 3.
		LuaTypes valueType = LuaDLL.lua_type_32(L, 3);

		// Anything that is not a Lua function is converted as a .NET object and cast to
		// MediaPlayerCallback, so a delegate produced on the C# side can be assigned directly.
		if (valueType != LuaTypes.LUA_TFUNCTION)
		{
			control.OnMediaPlayerCallback = (RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl.MediaPlayerCallback)LuaScriptMgr.GetNetObject(L, 3, typeof(RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl.MediaPlayerCallback));
		}
		else
		{
			// The LuaFunction reference is captured by the closure below and lives as long as the
			// delegate stays assigned.
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			// Plain assignment replaces any earlier callback; scripts cannot stack several
			// handlers on this field.
			control.OnMediaPlayerCallback = delegate(System.UInt32 param0)
			{
				// The Lua call itself is wrapped and handed to AddFuncDelegate, so script code
				// runs whenever the collector invokes it, not inside the player's notification.
				LuaDelegateColletor.AddFuncDelegate(delegate
				{
                    // BeginPCall returns the stack top, which PCall and EndPCall need to find the
                    // argument and restore the stack afterwards.
                    int top = func.BeginPCall();
                    LuaScriptMgr.Push(L, param0);
                    // The 1 is the argument count: param0 is the only value the Lua handler
                    // receives.
                    func.PCall(top , 1);
                    func.EndPCall(top);
				});
			};
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMediaPlayerEnable(System.IntPtr L)
	{
		// The count includes the control itself. With a control in panel,
		// panel:SetMediaPlayerEnable(true) passes 2 values and passes the check, while
		// panel.SetMediaPlayerEnable(true) passes 1 and raises an error.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The type name is used when slot 1 is not a live control of this type.
		RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl control = (RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl");
		System.Boolean enable = LuaScriptMgr.GetBoolean(L, 2);
		control.SetMediaPlayerEnable(enable);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnMediaPlayerEvent(System.IntPtr L)
	{
		// Four slots: the control, the MediaPlayer, the event type and the error code.
		LuaScriptMgr.CheckArgsCount(L, 4);
		RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl control = (RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl");
		// The player is read as a Unity object, while the two enums come through GetNetObject and
		// must already be the matching .NET enum values.
		RenderHeads.Media.AVProVideo.MediaPlayer player = (RenderHeads.Media.AVProVideo.MediaPlayer)LuaScriptMgr.GetUnityObject(L, 2, typeof(RenderHeads.Media.AVProVideo.MediaPlayer));
		RenderHeads.Media.AVProVideo.MediaPlayerEvent.EventType eventType = (RenderHeads.Media.AVProVideo.MediaPlayerEvent.EventType)LuaScriptMgr.GetNetObject(L, 3, typeof(RenderHeads.Media.AVProVideo.MediaPlayerEvent.EventType));
		RenderHeads.Media.AVProVideo.ErrorCode errorCode = (RenderHeads.Media.AVProVideo.ErrorCode)LuaScriptMgr.GetNetObject(L, 4, typeof(RenderHeads.Media.AVProVideo.ErrorCode));
		// Lets a script feed an event into the control's handler by hand, with any player and
		// event it chooses.
		control.OnMediaPlayerEvent(player, eventType, errorCode);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetDisplayDebugGUI(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl control = (RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl");
		// GetBoolean reads slot 2 as a Lua boolean.
		System.Boolean display = LuaScriptMgr.GetBoolean(L, 2);
		control.SetDisplayDebugGUI(display);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsMuteAudio(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl control = (RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl");
		// Each query follows the same shape: call on the control, push the single result, return
		// 1.
		System.Boolean o = control.IsMuteAudio();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAudioVolume(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl control = (RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl");
		// The float volume reaches Lua as an ordinary number.
		System.Single volume = control.GetAudioVolume();
		LuaScriptMgr.Push(L, volume);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetVideoLoop(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl control = (RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl");
		// The loop flag is passed through unchanged; this wrapper keeps no state of its own.
		System.Boolean loop = LuaScriptMgr.GetBoolean(L, 2);
		control.SetVideoLoop(loop);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int VideoIsReady(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl control = (RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl");
		// VideoIsReady and AudioIsReady are separate calls, so a script can check each stream on
		// its own.
		System.Boolean ready = control.VideoIsReady();
		LuaScriptMgr.Push(L, ready);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AudioIsReady(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl control = (RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl");
		System.Boolean ready = control.AudioIsReady();
		LuaScriptMgr.Push(L, ready);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int VideoCanPlay(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl control = (RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl");
		// Pushes the control's answer unchanged.
		System.Boolean o = control.VideoCanPlay();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsVideoPaused(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl control = (RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl");
		// IsVideoPaused, IsVideoFinished and IsVideoPlaying are three separate calls, each
		// answered by the control on its own.
		System.Boolean o = control.IsVideoPaused();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsVideoFinished(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl control = (RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl");
		System.Boolean o = control.IsVideoFinished();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsVideoPlaying(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl control = (RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl");
		System.Boolean o = control.IsVideoPlaying();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayVideo(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl control = (RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl");
		// The play, pause, stop and rewind commands take only the control and push nothing back.
		control.PlayVideo();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PauseVideo(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl control = (RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl");
		control.PauseVideo();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopVideo(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl control = (RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl");
		control.StopVideo();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RewindVideo(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl control = (RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl");
		control.RewindVideo();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMuteAudio(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl control = (RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl");
		// The mute flag is forwarded as is; IsMuteAudio reads the result back.
		System.Boolean mute = LuaScriptMgr.GetBoolean(L, 2);
		control.SetMuteAudio(mute);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAudioVolume(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl control = (RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl");
		// GetNumber yields a double that is narrowed to float with no range check, so a script
		// value of 1.5 reaches SetAudioVolume as 1.5f.
		System.Single volume = (float)LuaScriptMgr.GetNumber(L, 2);
		control.SetAudioVolume(volume);
		return 0;
	}

	/// <summary>
	/// All five loaders share one shape, path at slot 2 and autoPlay at slot 3. The entry point
	/// chosen decides how the control resolves the path.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadVideoByStreamingAssets(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl control = (RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl");
		// The path is passed as a string and is not checked here; an empty string is forwarded
		// like any other.
		System.String path = LuaScriptMgr.GetLuaString(L, 2);
		System.Boolean autoPlay = LuaScriptMgr.GetBoolean(L, 3);
		control.LoadVideoByStreamingAssets(path, autoPlay);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadVideoByAbsoluteOrUrl(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl control = (RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl");
		System.String path = LuaScriptMgr.GetLuaString(L, 2);
		System.Boolean autoPlay = LuaScriptMgr.GetBoolean(L, 3);
		// The path is handed over unchanged, so the control alone decides how to treat it.
		control.LoadVideoByAbsoluteOrUrl(path, autoPlay);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadVideoByProjectFolder(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl control = (RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl");
		System.String path = LuaScriptMgr.GetLuaString(L, 2);
		System.Boolean autoPlay = LuaScriptMgr.GetBoolean(L, 3);
		// Same three-slot check as the other loaders; a missing autoPlay raises an error instead
		// of defaulting.
		control.LoadVideoByProjectFolder(path, autoPlay);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadVideoByDataFolder(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl control = (RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl");
		System.String path = LuaScriptMgr.GetLuaString(L, 2);
		System.Boolean autoPlay = LuaScriptMgr.GetBoolean(L, 3);
		// Only the control method differs from the other loaders.
		control.LoadVideoByDataFolder(path, autoPlay);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadVideoByPeristentDataFolder(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl control = (RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RenderHeads.Media.AVProVideo.U1.BGCUDisplayUGUIControl");
		System.String path = LuaScriptMgr.GetLuaString(L, 2);
		System.Boolean autoPlay = LuaScriptMgr.GetBoolean(L, 3);
		// The Lua name matches the C# method name exactly as spelled, so scripts must use that
		// spelling.
		control.LoadVideoByPeristentDataFolder(path, autoPlay);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Values that are not Unity objects become null through the as cast before the comparison.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Uses UnityEngine.Object's equality operator, so two references to the same component
		// compare true.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
