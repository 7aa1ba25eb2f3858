/*
 * Exposes the SuperTextMesh component to Lua scripts through uLua. Register builds one table of
 * method callbacks and one table of field accessors, then hands both to LuaScriptMgr.RegisterLib
 * under the global name SuperTextMesh, with MonoBehaviour as the base type. Every field getter and
 * setter runs the same sequence. It resolves stack slot 1 to a component and raises a Lua error if
 * that fails. A getter then pushes the member and returns one result; a setter assigns the value
 * in slot 3 and returns none. Method callbacks fetch self with GetUnityObjectSelf, check or branch
 * on the argument count, and forward to the matching component method, keeping no state of their
 * own apart from the cached classType.
 */
using System;
using LuaInterface;

/// <summary>
/// Every member is static, so the class is used only through Register and the callbacks it gives to
/// uLua; no instance of it is needed or created here.
/// </summary>
public class SuperTextMeshWrap
{
    /// <summary>
    /// Builds both lookup tables and registers them under the name SuperTextMesh. It must run on a
    /// live Lua state before any script touches that name, and both arrays are built fresh on every
    /// call.
    /// </summary>
    public static void Register(IntPtr L)
    {
        // Each entry pairs the name Lua sees with a static callback. New is bound to
        // _CreateSuperTextMesh and __eq to Lua_Eq, so those two are reached under names unlike
        // their C# methods, while Undraw and UnDraw, and Unread and UnRead, are separate entries
        // bound to separate C# methods.
        LuaMethod[] regs = new LuaMethod[]
        {
            new LuaMethod("RebuildAll", RebuildAll),
            new LuaMethod("Rebuild", Rebuild),
            new LuaMethod("Read", Read),
            new LuaMethod("Unread", Unread),
            new LuaMethod("Undraw", Undraw),
            new LuaMethod("UnDraw", UnDraw),
            new LuaMethod("UnRead", UnRead),
            new LuaMethod("SpeedRead", SpeedRead),
            new LuaMethod("SkipToEnd", SkipToEnd),
            new LuaMethod("RegularRead", RegularRead),
            new LuaMethod("ShowAllText", ShowAllText),
            new LuaMethod("Append", Append),
            new LuaMethod("Continue", Continue),
            new LuaMethod("New", _CreateSuperTextMesh),
            new LuaMethod("GetClassType", GetClassType),
            new LuaMethod("__eq", Lua_Eq),
        };

        // Each entry pairs a member name with a getter and a setter. Entries with a null setter
        // (t, f, r, c, GetDeltaTime, GetTime, GetDeltaTime2) can only be read from Lua. The names
        // here must match the strings used in each accessor's error messages, so a failing script
        // is told the member it actually used.
        LuaField[] fields = new LuaField[]
        {
            new LuaField("showAppearanceFoldout", get_showAppearanceFoldout, set_showAppearanceFoldout),
            new LuaField("showMaterialFoldout", get_showMaterialFoldout, set_showMaterialFoldout),
            new LuaField("showPositionFoldout", get_showPositionFoldout, set_showPositionFoldout),
            new LuaField("showTimingFoldout", get_showTimingFoldout, set_showTimingFoldout),
            new LuaField("showFunctionalityFoldout", get_showFunctionalityFoldout, set_showFunctionalityFoldout),
            new LuaField("showAudioFoldout", get_showAudioFoldout, set_showAudioFoldout),
            new LuaField("showEventFoldout", get_showEventFoldout, set_showEventFoldout),
            new LuaField("uiMode", get_uiMode, set_uiMode),
            new LuaField("_text", get__text, set__text),
            new LuaField("drawText", get_drawText, set_drawText),
            new LuaField("hyphenedText", get_hyphenedText, set_hyphenedText),
            new LuaField("font", get_font, set_font),
            new LuaField("color", get_color, set_color),
            new LuaField("richText", get_richText, set_richText),
            new LuaField("readDelay", get_readDelay, set_readDelay),
            new LuaField("speedReadScale", get_speedReadScale, set_speedReadScale),
            new LuaField("ignoreTimeScale", get_ignoreTimeScale, set_ignoreTimeScale),
            new LuaField("disableAnimatedText", get_disableAnimatedText, set_disableAnimatedText),
            new LuaField("drawAnimName", get_drawAnimName, set_drawAnimName),
            new LuaField("unreadDelay", get_unreadDelay, set_unreadDelay),
            new LuaField("undrawOrder", get_undrawOrder, set_undrawOrder),
            new LuaField("undrawAnimName", get_undrawAnimName, set_undrawAnimName),
            new LuaField("audioSource", get_audioSource, set_audioSource),
            new LuaField("audioClips", get_audioClips, set_audioClips),
            new LuaField("stopPreviousSound", get_stopPreviousSound, set_stopPreviousSound),
            new LuaField("pitchMode", get_pitchMode, set_pitchMode),
            new LuaField("overridePitch", get_overridePitch, set_overridePitch),
            new LuaField("minPitch", get_minPitch, set_minPitch),
            new LuaField("maxPitch", get_maxPitch, set_maxPitch),
            new LuaField("speedReadPitch", get_speedReadPitch, set_speedReadPitch),
            new LuaField("perlinPitchMulti", get_perlinPitchMulti, set_perlinPitchMulti),
            new LuaField("reading", get_reading, set_reading),
            new LuaField("unreading", get_unreading, set_unreading),
            new LuaField("size", get_size, set_size),
            new LuaField("quality", get_quality, set_quality),
            new LuaField("filterMode", get_filterMode, set_filterMode),
            new LuaField("style", get_style, set_style),
            new LuaField("baseOffset", get_baseOffset, set_baseOffset),
            new LuaField("lineSpacing", get_lineSpacing, set_lineSpacing),
            new LuaField("characterSpacing", get_characterSpacing, set_characterSpacing),
            new LuaField("tabSize", get_tabSize, set_tabSize),
            new LuaField("autoWrap", get_autoWrap, set_autoWrap),
            new LuaField("wrapText", get_wrapText, set_wrapText),
            new LuaField("breakText", get_breakText, set_breakText),
            new LuaField("insertHyphens", get_insertHyphens, set_insertHyphens),
            new LuaField("anchor", get_anchor, set_anchor),
            new LuaField("alignment", get_alignment, set_alignment),
            new LuaField("lineCountLimit", get_lineCountLimit, set_lineCountLimit),
            new LuaField("textMat", get_textMat, set_textMat),
            new LuaField("textMesh", get_textMesh, set_textMesh),
            new LuaField("rawTopLeftBounds", get_rawTopLeftBounds, set_rawTopLeftBounds),
            new LuaField("rawBottomRightBounds", get_rawBottomRightBounds, set_rawBottomRightBounds),
            new LuaField("topLeftBounds", get_topLeftBounds, set_topLeftBounds),
            new LuaField("topRightBounds", get_topRightBounds, set_topRightBounds),
            new LuaField("bottomLeftBounds", get_bottomLeftBounds, set_bottomLeftBounds),
            new LuaField("bottomRightBounds", get_bottomRightBounds, set_bottomRightBounds),
            new LuaField("centerBounds", get_centerBounds, set_centerBounds),
            new LuaField("onCompleteEvent", get_onCompleteEvent, set_onCompleteEvent),
            new LuaField("onUndrawnEvent", get_onUndrawnEvent, set_onUndrawnEvent),
            new LuaField("onRebuildEvent", get_onRebuildEvent, set_onRebuildEvent),
            new LuaField("customEvent", get_customEvent, set_customEvent),
            new LuaField("modifyVertices", get_modifyVertices, set_modifyVertices),
            new LuaField("vertexMod", get_vertexMod, set_vertexMod),
            new LuaField("debugMode", get_debugMode, set_debugMode),
            new LuaField("totalReadTime", get_totalReadTime, set_totalReadTime),
            new LuaField("totalUnreadTime", get_totalUnreadTime, set_totalUnreadTime),
            new LuaField("currentReadTime", get_currentReadTime, set_currentReadTime),
            new LuaField("autoRead", get_autoRead, set_autoRead),
            new LuaField("rememberReadPosition", get_rememberReadPosition, set_rememberReadPosition),
            new LuaField("drawOrder", get_drawOrder, set_drawOrder),
            new LuaField("latestNumber", get_latestNumber, set_latestNumber),
            new LuaField("lowestLine", get_lowestLine, set_lowestLine),
            new LuaField("data", get_data, set_data),
            new LuaField("t", get_t, null),
            new LuaField("f", get_f, null),
            new LuaField("r", get_r, null),
            new LuaField("c", get_c, null),
            new LuaField("text", get_text, set_text),
            new LuaField("Text", get_Text, set_Text),
            new LuaField("GetDeltaTime", get_GetDeltaTime, null),
            new LuaField("GetTime", get_GetTime, null),
            new LuaField("GetDeltaTime2", get_GetDeltaTime2, null),
        };

        // Passing typeof(SuperTextMesh) ties the tables to that component type, and the last
        // argument names MonoBehaviour as the base type registered alongside them.
        LuaScriptMgr.RegisterLib(L, "SuperTextMesh", typeof(SuperTextMesh), regs, fields, typeof(UnityEngine.MonoBehaviour));
    }

    /// <summary>
    /// The MonoPInvokeCallback attribute marks each static method as a callback that native Lua
    /// code calls back into, which AOT Mono builds need in order to produce a callable entry point;
    /// every callback below therefore has to stay static with this signature. This one backs
    /// SuperTextMesh.New and only ever raises an error, so a script has to get the component some
    /// other way.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateSuperTextMesh(IntPtr L)
    {
        // luaL_error raises a Lua error and does not return to this method, so the return below
        // exists only to satisfy the C# signature.
        LuaDLL.luaL_error(L, "SuperTextMesh class does not have a constructor function");
        return 0;
    }

    /// <summary>
    /// Backs GetClassType: pushes the cached System.Type for SuperTextMesh and returns 1, so the
    /// script receives exactly one value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        // classType is a static field set by its initializer before any static member can read it,
        // so it already holds the type here even if Register has not run.
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    /// <summary>
    /// Every accessor below follows this getter sequence. Slot 1 holds the value being indexed,
    /// which is resolved to a component. A Lua error is raised if that gives null; otherwise the
    /// member is pushed and 1 is returned. This one reads showAppearanceFoldout, which its setter
    /// shows to be a bool.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_showAppearanceFoldout(IntPtr L)
    {
        // The lookup returns an untyped object; the cast on the next line assumes any non-null
        // result is a SuperTextMesh, since an object of another C# type would make the cast throw
        // InvalidCastException.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        // A null here means slot 1 did not resolve to a component; the two branches below only
        // choose the wording of the Lua error, and both end the call.
        if (obj == null)
        {
            // lua_type_32 reports the Lua type stored in slot 1; it is used only to pick which
            // message to raise.
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            // A Lua table in slot 1 gets the unknown-member wording; every other type, nil
            // included, gets the nil-index wording.
            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name showAppearanceFoldout");
            }
            else
            {
                // Neither luaL_error call returns, so control never reaches the push below while
                // obj is still null.
                LuaDLL.luaL_error(L, "attempt to index showAppearanceFoldout on a nil value");
            }
        }

        // Push is chosen by C# overload resolution from the member's static type at compile time,
        // so changing a member's type can silently switch which Push overload this line calls.
        LuaScriptMgr.Push(L, obj.showAppearanceFoldout);
        // Returning 1 tells Lua that one value on top of the stack is the result of the indexing.
        return 1;
    }

    /// <summary>
    /// Returns showMaterialFoldout with the same resolve, check and push sequence as
    /// get_showAppearanceFoldout; the value is a bool, which matches what set_showMaterialFoldout
    /// writes with GetBoolean.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_showMaterialFoldout(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name showMaterialFoldout");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index showMaterialFoldout on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.showMaterialFoldout);
        return 1;
    }

    /// <summary>
    /// Returns showPositionFoldout. The error strings carry the Lua-facing member name, so renaming
    /// the entry in the field table calls for the same change in both messages here.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_showPositionFoldout(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name showPositionFoldout");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index showPositionFoldout on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.showPositionFoldout);
        return 1;
    }

    /// <summary>
    /// Returns showTimingFoldout as a bool. Only slot 1 is read; the member name that Lua passes in
    /// slot 2 is already implied by which callback the field table selected.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_showTimingFoldout(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name showTimingFoldout");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index showTimingFoldout on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.showTimingFoldout);
        return 1;
    }

    /// <summary>
    /// Returns showFunctionalityFoldout. Nothing else is touched, so reading any foldout flag from
    /// Lua has no side effect inside this wrapper.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_showFunctionalityFoldout(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name showFunctionalityFoldout");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index showFunctionalityFoldout on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.showFunctionalityFoldout);
        return 1;
    }

    /// <summary>
    /// Returns showAudioFoldout. All seven foldout getters share this body and differ only in the
    /// member read and the names in the two messages.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_showAudioFoldout(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name showAudioFoldout");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index showAudioFoldout on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.showAudioFoldout);
        return 1;
    }

    /// <summary>
    /// Returns showEventFoldout, the last of the foldout flags; set_showEventFoldout is its writer.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_showEventFoldout(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name showEventFoldout");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index showEventFoldout on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.showEventFoldout);
        return 1;
    }

    /// <summary>
    /// Returns uiMode, a bool as set_uiMode shows; the wrapper only reports the flag and does
    /// nothing with it.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_uiMode(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name uiMode");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index uiMode on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.uiMode);
        return 1;
    }

    /// <summary>
    /// Returns the _text string as stored. _text, text and Text are three distinct members, each
    /// with its own getter, and this one reads _text directly.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get__text(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name _text");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index _text on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj._text);
        return 1;
    }

    /// <summary>
    /// Returns drawText, a string member distinct from _text and hyphenedText; each of the three
    /// comes from its own field with no conversion in the wrapper.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_drawText(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name drawText");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index drawText on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.drawText);
        return 1;
    }

    /// <summary>
    /// Returns hyphenedText as the component currently holds it; the wrapper calls no rebuild
    /// first, so the value is whatever the last update left.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_hyphenedText(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name hyphenedText");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index hyphenedText on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.hyphenedText);
        return 1;
    }

    /// <summary>
    /// Returns the current UnityEngine.Font reference through Push; set_font writes it back using
    /// GetUnityObject with the Font type.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_font(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name font");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index font on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.font);
        return 1;
    }

    /// <summary>
    /// Returns color. Unlike the other getters this one calls PushValue, the path used here for the
    /// Color32 struct.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_color(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name color");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index color on a nil value");
            }
        }

        // Color32 is a struct, so PushValue receives a copy; changing the value on the Lua side
        // leaves the component's color as it was until it is written back through set_color.
        LuaScriptMgr.PushValue(L, obj.color);
        return 1;
    }

    /// <summary>
    /// Returns richText as a bool; set_richText is the matching writer.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_richText(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name richText");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index richText on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.richText);
        return 1;
    }

    /// <summary>
    /// Returns readDelay, a float. Lua numbers are doubles, so the float widens exactly: a stored
    /// 0.1f reads back in Lua as about 0.100000001490116, not 0.1.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_readDelay(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name readDelay");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index readDelay on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.readDelay);
        return 1;
    }

    /// <summary>
    /// Returns speedReadScale, a float that widens to a Lua number with no loss; for example, 2.5f
    /// reads back as exactly 2.5.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_speedReadScale(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name speedReadScale");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index speedReadScale on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.speedReadScale);
        return 1;
    }

    /// <summary>
    /// Returns ignoreTimeScale as a bool; the wrapper never consults it itself.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_ignoreTimeScale(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name ignoreTimeScale");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index ignoreTimeScale on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.ignoreTimeScale);
        return 1;
    }

    /// <summary>
    /// Returns disableAnimatedText as a bool, with the same null handling as every other getter.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_disableAnimatedText(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name disableAnimatedText");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index disableAnimatedText on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.disableAnimatedText);
        return 1;
    }

    /// <summary>
    /// Returns drawAnimName, a string; set_drawAnimName stores a new one with GetString.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_drawAnimName(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name drawAnimName");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index drawAnimName on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.drawAnimName);
        return 1;
    }

    /// <summary>
    /// Returns unreadDelay, a float. Like readDelay it widens to a double, so 0.05f shows in Lua as
    /// about 0.0500000007450581.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_unreadDelay(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name unreadDelay");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index unreadDelay on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.unreadDelay);
        return 1;
    }

    /// <summary>
    /// Returns undrawOrder, a SuperTextMesh.DrawOrder value, through the general Push; drawOrder
    /// further down holds the same type.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_undrawOrder(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name undrawOrder");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index undrawOrder on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.undrawOrder);
        return 1;
    }

    /// <summary>
    /// Returns undrawAnimName, a string, the counterpart of drawAnimName on the undraw side.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_undrawAnimName(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name undrawAnimName");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index undrawAnimName on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.undrawAnimName);
        return 1;
    }

    /// <summary>
    /// Returns the UnityEngine.AudioSource reference; set_audioSource fetches one by type with
    /// GetUnityObject.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_audioSource(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name audioSource");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index audioSource on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.audioSource);
        return 1;
    }

    /// <summary>
    /// Returns audioClips through PushArray, the only array push among the getters; set_audioClips
    /// reads an array back with GetArrayObject of AudioClip.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_audioClips(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name audioClips");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index audioClips on a nil value");
            }
        }

        LuaScriptMgr.PushArray(L, obj.audioClips);
        return 1;
    }

    /// <summary>
    /// Returns stopPreviousSound as a bool.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_stopPreviousSound(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name stopPreviousSound");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index stopPreviousSound on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.stopPreviousSound);
        return 1;
    }

    /// <summary>
    /// Returns pitchMode, a SuperTextMesh.PitchMode value, which set_pitchMode writes through
    /// GetNetObject and an unboxing cast.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_pitchMode(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name pitchMode");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index pitchMode on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.pitchMode);
        return 1;
    }

    /// <summary>
    /// Returns overridePitch, a float widened to a Lua double.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_overridePitch(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name overridePitch");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index overridePitch on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.overridePitch);
        return 1;
    }

    /// <summary>
    /// Returns minPitch. The wrapper enforces no relation between minPitch and maxPitch; each is
    /// read and written on its own, so a script can leave minPitch above maxPitch.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_minPitch(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name minPitch");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index minPitch on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.minPitch);
        return 1;
    }

    /// <summary>
    /// Returns maxPitch as a float, independent of minPitch as far as this wrapper is concerned.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_maxPitch(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name maxPitch");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index maxPitch on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.maxPitch);
        return 1;
    }

    /// <summary>
    /// Returns speedReadPitch, a float.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_speedReadPitch(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name speedReadPitch");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index speedReadPitch on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.speedReadPitch);
        return 1;
    }

    /// <summary>
    /// Returns perlinPitchMulti, a float, with the same widening to a Lua number as the other float
    /// getters.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_perlinPitchMulti(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name perlinPitchMulti");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index perlinPitchMulti on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.perlinPitchMulti);
        return 1;
    }

    /// <summary>
    /// Returns the reading flag as a bool. It is also writable through set_reading, which stores
    /// the value straight into the field.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_reading(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name reading");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index reading on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.reading);
        return 1;
    }

    /// <summary>
    /// Returns the unreading flag as a bool; set_unreading is its writer.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_unreading(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name unreading");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index unreading on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.unreading);
        return 1;
    }

    /// <summary>
    /// Returns size, a float.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_size(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name size");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index size on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.size);
        return 1;
    }

    /// <summary>
    /// Returns quality, an int as set_quality shows. An int widens to a Lua double without loss, so
    /// 3 reads back as exactly 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_quality(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name quality");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index quality on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.quality);
        return 1;
    }

    /// <summary>
    /// Returns filterMode, a UnityEngine.FilterMode value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_filterMode(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name filterMode");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index filterMode on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.filterMode);
        return 1;
    }

    /// <summary>
    /// Returns style, a UnityEngine.FontStyle value; set_style unboxes the same type.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_style(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name style");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index style on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.style);
        return 1;
    }

    /// <summary>
    /// Returns baseOffset, a Vector3. Vector3 is a struct, so Push gets a copy of the field;
    /// editing it on the Lua side does not move the text until the new vector is assigned through
    /// set_baseOffset.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_baseOffset(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name baseOffset");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index baseOffset on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.baseOffset);
        return 1;
    }

    /// <summary>
    /// Returns lineSpacing, a float.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_lineSpacing(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name lineSpacing");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index lineSpacing on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.lineSpacing);
        return 1;
    }

    /// <summary>
    /// Returns characterSpacing, a float.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_characterSpacing(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name characterSpacing");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index characterSpacing on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.characterSpacing);
        return 1;
    }

    /// <summary>
    /// Returns tabSize, a float as its setter shows.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_tabSize(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name tabSize");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index tabSize on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.tabSize);
        return 1;
    }

    /// <summary>
    /// Returns autoWrap. The setter writes a float to it, so the value read here is a number rather
    /// than a boolean.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_autoWrap(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name autoWrap");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index autoWrap on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.autoWrap);
        return 1;
    }

    /// <summary>
    /// Returns wrapText as a bool.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_wrapText(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name wrapText");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index wrapText on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.wrapText);
        return 1;
    }

    /// <summary>
    /// Returns breakText as a bool.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_breakText(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name breakText");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index breakText on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.breakText);
        return 1;
    }

    /// <summary>
    /// Returns insertHyphens as a bool.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_insertHyphens(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name insertHyphens");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index insertHyphens on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.insertHyphens);
        return 1;
    }

    /// <summary>
    /// Returns anchor, a UnityEngine.TextAnchor value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_anchor(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name anchor");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index anchor on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.anchor);
        return 1;
    }

    /// <summary>
    /// Returns alignment, a SuperTextMesh.Alignment value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_alignment(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name alignment");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index alignment on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.alignment);
        return 1;
    }

    /// <summary>
    /// Returns lineCountLimit, an int that widens to a Lua number without loss.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_lineCountLimit(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name lineCountLimit");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index lineCountLimit on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.lineCountLimit);
        return 1;
    }

    /// <summary>
    /// Returns the UnityEngine.Material reference held in textMat.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_textMat(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name textMat");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index textMat on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.textMat);
        return 1;
    }

    /// <summary>
    /// Returns the UnityEngine.Mesh reference held in textMesh.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_textMesh(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name textMesh");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index textMesh on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.textMesh);
        return 1;
    }

    /// <summary>
    /// Returns rawTopLeftBounds, a Vector3 copied into the push like every other Vector3 getter.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_rawTopLeftBounds(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name rawTopLeftBounds");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index rawTopLeftBounds on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.rawTopLeftBounds);
        return 1;
    }

    /// <summary>
    /// Returns rawBottomRightBounds, a Vector3; with rawTopLeftBounds it forms the pair of raw
    /// corners exposed here.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_rawBottomRightBounds(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name rawBottomRightBounds");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index rawBottomRightBounds on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.rawBottomRightBounds);
        return 1;
    }

    /// <summary>
    /// Returns topLeftBounds. The five getters topLeftBounds through centerBounds share this body
    /// and each pushes a copy of its own Vector3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_topLeftBounds(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name topLeftBounds");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index topLeftBounds on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.topLeftBounds);
        return 1;
    }

    /// <summary>
    /// Returns topRightBounds as a Vector3 copy.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_topRightBounds(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name topRightBounds");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index topRightBounds on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.topRightBounds);
        return 1;
    }

    /// <summary>
    /// Returns bottomLeftBounds as a Vector3 copy.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_bottomLeftBounds(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name bottomLeftBounds");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index bottomLeftBounds on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.bottomLeftBounds);
        return 1;
    }

    /// <summary>
    /// Returns bottomRightBounds as a Vector3 copy.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_bottomRightBounds(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name bottomRightBounds");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index bottomRightBounds on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.bottomRightBounds);
        return 1;
    }

    /// <summary>
    /// Returns centerBounds as a Vector3 copy. The wrapper neither derives it from the corner
    /// values nor checks it against them.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_centerBounds(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name centerBounds");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index centerBounds on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.centerBounds);
        return 1;
    }

    /// <summary>
    /// Returns onCompleteEvent through PushObject, the call used here for the UnityEvent members;
    /// the setter swaps in a whole new event object.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_onCompleteEvent(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name onCompleteEvent");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index onCompleteEvent on a nil value");
            }
        }

        LuaScriptMgr.PushObject(L, obj.onCompleteEvent);
        return 1;
    }

    /// <summary>
    /// Returns onUndrawnEvent through PushObject, the same path as onCompleteEvent.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_onUndrawnEvent(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name onUndrawnEvent");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index onUndrawnEvent on a nil value");
            }
        }

        LuaScriptMgr.PushObject(L, obj.onUndrawnEvent);
        return 1;
    }

    /// <summary>
    /// Returns onRebuildEvent through PushObject.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_onRebuildEvent(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name onRebuildEvent");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index onRebuildEvent on a nil value");
            }
        }

        LuaScriptMgr.PushObject(L, obj.onRebuildEvent);
        return 1;
    }

    /// <summary>
    /// Returns customEvent, a SuperTextMesh.CustomEvent, through PushObject like the UnityEvent
    /// members above it.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_customEvent(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name customEvent");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index customEvent on a nil value");
            }
        }

        LuaScriptMgr.PushObject(L, obj.customEvent);
        return 1;
    }

    /// <summary>
    /// Returns modifyVertices as a bool.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_modifyVertices(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name modifyVertices");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index modifyVertices on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.modifyVertices);
        return 1;
    }

    /// <summary>
    /// Returns vertexMod, a SuperTextMesh.VertexMod, through PushObject.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_vertexMod(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name vertexMod");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index vertexMod on a nil value");
            }
        }

        LuaScriptMgr.PushObject(L, obj.vertexMod);
        return 1;
    }

    /// <summary>
    /// Returns debugMode as a bool.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_debugMode(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name debugMode");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index debugMode on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.debugMode);
        return 1;
    }

    /// <summary>
    /// Returns totalReadTime, a float. The wrapper only reports the stored value and computes
    /// nothing from it.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_totalReadTime(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name totalReadTime");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index totalReadTime on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.totalReadTime);
        return 1;
    }

    /// <summary>
    /// Returns totalUnreadTime, a float read straight from the field.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_totalUnreadTime(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name totalUnreadTime");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index totalUnreadTime on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.totalUnreadTime);
        return 1;
    }

    /// <summary>
    /// Returns currentReadTime, a float; set_currentReadTime can overwrite it from Lua at any time.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_currentReadTime(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name currentReadTime");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index currentReadTime on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.currentReadTime);
        return 1;
    }

    /// <summary>
    /// Returns autoRead as a bool.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_autoRead(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name autoRead");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index autoRead on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.autoRead);
        return 1;
    }

    /// <summary>
    /// Returns rememberReadPosition as a bool.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_rememberReadPosition(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name rememberReadPosition");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index rememberReadPosition on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.rememberReadPosition);
        return 1;
    }

    /// <summary>
    /// Returns drawOrder, a SuperTextMesh.DrawOrder value, the same type as undrawOrder.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_drawOrder(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name drawOrder");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index drawOrder on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.drawOrder);
        return 1;
    }

    /// <summary>
    /// Returns latestNumber, an int.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_latestNumber(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name latestNumber");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index latestNumber on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.latestNumber);
        return 1;
    }

    /// <summary>
    /// Returns lowestLine, an int.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_lowestLine(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name lowestLine");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index lowestLine on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.lowestLine);
        return 1;
    }

    /// <summary>
    /// Returns the SuperTextMeshData reference in data; set_data fetches a replacement by that
    /// type.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_data(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name data");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index data on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.data);
        return 1;
    }

    /// <summary>
    /// Pushes member t. The field table gives it no setter, so Lua can read it but has no callback
    /// for writing it.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_t(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name t");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index t on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.t);
        return 1;
    }

    /// <summary>
    /// Pushes member f; read-only from Lua because no setter is registered for it.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_f(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name f");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index f on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.f);
        return 1;
    }

    /// <summary>
    /// Pushes member r; like t and f it has a getter only.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_r(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name r");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index r on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.r);
        return 1;
    }

    /// <summary>
    /// Pushes member c, the last of the four getter-only entries with one-letter names.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_c(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name c");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index c on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.c);
        return 1;
    }

    /// <summary>
    /// Returns text, a string and a member distinct from _text; set_text writes it with GetString.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_text(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name text");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index text on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.text);
        return 1;
    }

    /// <summary>
    /// Returns Text, which is read separately from text and _text even though all three are
    /// strings.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Text(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name Text");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index Text on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.Text);
        return 1;
    }

    /// <summary>
    /// Pushes the GetDeltaTime member as a field value. It sits in the field table rather than the
    /// method table and has no setter, so scripts index it instead of calling it through a method
    /// entry.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_GetDeltaTime(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name GetDeltaTime");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index GetDeltaTime on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.GetDeltaTime);
        return 1;
    }

    /// <summary>
    /// Pushes the GetTime member, registered like GetDeltaTime as a read-only field.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_GetTime(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name GetTime");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index GetTime on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.GetTime);
        return 1;
    }

    /// <summary>
    /// Pushes the GetDeltaTime2 member, the third read-only timing entry in the field table.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_GetDeltaTime2(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name GetDeltaTime2");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index GetDeltaTime2 on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.GetDeltaTime2);
        return 1;
    }

    /// <summary>
    /// Every set_ accessor follows this sequence: slot 1 is resolved and checked exactly as in the
    /// getters, the new value is read from slot 3, assigned straight to the member, and 0 is
    /// returned because an assignment gives Lua no results. Slot 2 is never read.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_showAppearanceFoldout(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name showAppearanceFoldout");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index showAppearanceFoldout on a nil value");
            }
        }

        // GetBoolean reads slot 3, and the wrapper assigns the result with no change check, so
        // writing the same value again still goes through the assignment.
        obj.showAppearanceFoldout = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes showMaterialFoldout from the bool in slot 3; the error branch before it uses the same
    /// wording as the getter.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_showMaterialFoldout(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name showMaterialFoldout");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index showMaterialFoldout on a nil value");
            }
        }

        obj.showMaterialFoldout = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes showPositionFoldout from slot 3 with GetBoolean.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_showPositionFoldout(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name showPositionFoldout");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index showPositionFoldout on a nil value");
            }
        }

        obj.showPositionFoldout = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes showTimingFoldout from slot 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_showTimingFoldout(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name showTimingFoldout");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index showTimingFoldout on a nil value");
            }
        }

        obj.showTimingFoldout = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes showFunctionalityFoldout from slot 3; nothing else changes.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_showFunctionalityFoldout(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name showFunctionalityFoldout");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index showFunctionalityFoldout on a nil value");
            }
        }

        obj.showFunctionalityFoldout = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes showAudioFoldout from slot 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_showAudioFoldout(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name showAudioFoldout");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index showAudioFoldout on a nil value");
            }
        }

        obj.showAudioFoldout = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes showEventFoldout from slot 3, completing the seven foldout setters.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_showEventFoldout(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name showEventFoldout");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index showEventFoldout on a nil value");
            }
        }

        obj.showEventFoldout = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes uiMode from the bool in slot 3. The wrapper performs no further step after the flag
    /// changes.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_uiMode(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name uiMode");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index uiMode on a nil value");
            }
        }

        obj.uiMode = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes _text from the string in slot 3. Whatever logic the member itself runs on assignment
    /// applies, but the wrapper adds none, such as a rebuild.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set__text(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name _text");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index _text on a nil value");
            }
        }

        obj._text = LuaScriptMgr.GetString(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes drawText from slot 3 using GetString.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_drawText(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name drawText");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index drawText on a nil value");
            }
        }

        obj.drawText = LuaScriptMgr.GetString(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes hyphenedText from slot 3 using GetString.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_hyphenedText(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name hyphenedText");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index hyphenedText on a nil value");
            }
        }

        obj.hyphenedText = LuaScriptMgr.GetString(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes font from the object in slot 3, which GetUnityObject looks up with typeof(Font).
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_font(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name font");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index font on a nil value");
            }
        }

        // The reference cast passes a null result through as null, so whether nil can clear the
        // font depends only on what GetUnityObject returns.
        obj.font = (UnityEngine.Font)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Font));
        return 0;
    }

    /// <summary>
    /// Writes color from slot 3, using GetNetObject with typeof(Color32).
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_color(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name color");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index color on a nil value");
            }
        }

        // The cast unboxes the returned object. A null result makes it throw
        // NullReferenceException, and a boxed value of another type makes it throw
        // InvalidCastException, so slot 3 must hold a Color32.
        obj.color = (UnityEngine.Color32)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.Color32));
        return 0;
    }

    /// <summary>
    /// Writes richText from the bool in slot 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_richText(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name richText");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index richText on a nil value");
            }
        }

        obj.richText = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes readDelay. GetNumber gives a double that is narrowed to float, so 0.1 stores as the
    /// nearest float and 1e40 becomes positive infinity.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_readDelay(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name readDelay");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index readDelay on a nil value");
            }
        }

        obj.readDelay = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes speedReadScale, narrowing the Lua double to float; the wrapper applies no lower or
    /// upper limit, so zero or negative values pass straight through.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_speedReadScale(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name speedReadScale");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index speedReadScale on a nil value");
            }
        }

        obj.speedReadScale = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes ignoreTimeScale from the bool in slot 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_ignoreTimeScale(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name ignoreTimeScale");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index ignoreTimeScale on a nil value");
            }
        }

        obj.ignoreTimeScale = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes disableAnimatedText from the bool in slot 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_disableAnimatedText(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name disableAnimatedText");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index disableAnimatedText on a nil value");
            }
        }

        obj.disableAnimatedText = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes drawAnimName from the string in slot 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_drawAnimName(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name drawAnimName");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index drawAnimName on a nil value");
            }
        }

        obj.drawAnimName = LuaScriptMgr.GetString(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes unreadDelay, narrowing the double to float; for example 0.25 stores exactly, while
    /// 0.3 stores as the nearest float.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_unreadDelay(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name unreadDelay");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index unreadDelay on a nil value");
            }
        }

        obj.unreadDelay = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes undrawOrder by unboxing a SuperTextMesh.DrawOrder from the object GetNetObject
    /// returns for slot 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_undrawOrder(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name undrawOrder");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index undrawOrder on a nil value");
            }
        }

        obj.undrawOrder = (SuperTextMesh.DrawOrder)LuaScriptMgr.GetNetObject(L, 3, typeof(SuperTextMesh.DrawOrder));
        return 0;
    }

    /// <summary>
    /// Writes undrawAnimName from the string in slot 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_undrawAnimName(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name undrawAnimName");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index undrawAnimName on a nil value");
            }
        }

        obj.undrawAnimName = LuaScriptMgr.GetString(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes audioSource from the object in slot 3, looked up with typeof(AudioSource).
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_audioSource(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name audioSource");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index audioSource on a nil value");
            }
        }

        obj.audioSource = (UnityEngine.AudioSource)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.AudioSource));
        return 0;
    }

    /// <summary>
    /// Writes audioClips from slot 3 with GetArrayObject of AudioClip. The field is replaced with
    /// the returned array rather than having the old array edited in place.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_audioClips(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name audioClips");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index audioClips on a nil value");
            }
        }

        obj.audioClips = LuaScriptMgr.GetArrayObject<UnityEngine.AudioClip>(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes stopPreviousSound from the bool in slot 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_stopPreviousSound(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name stopPreviousSound");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index stopPreviousSound on a nil value");
            }
        }

        obj.stopPreviousSound = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes pitchMode by unboxing a SuperTextMesh.PitchMode from slot 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_pitchMode(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name pitchMode");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index pitchMode on a nil value");
            }
        }

        obj.pitchMode = (SuperTextMesh.PitchMode)LuaScriptMgr.GetNetObject(L, 3, typeof(SuperTextMesh.PitchMode));
        return 0;
    }

    /// <summary>
    /// Writes overridePitch from slot 3, narrowed to float.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_overridePitch(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name overridePitch");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index overridePitch on a nil value");
            }
        }

        obj.overridePitch = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes minPitch, narrowed to float, with no check against the current maxPitch.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_minPitch(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name minPitch");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index minPitch on a nil value");
            }
        }

        obj.minPitch = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes maxPitch, narrowed to float, with no check against the current minPitch.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_maxPitch(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name maxPitch");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index maxPitch on a nil value");
            }
        }

        obj.maxPitch = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes speedReadPitch from slot 3, narrowed to float.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_speedReadPitch(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name speedReadPitch");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index speedReadPitch on a nil value");
            }
        }

        obj.speedReadPitch = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes perlinPitchMulti from slot 3, narrowed to float.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_perlinPitchMulti(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name perlinPitchMulti");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index perlinPitchMulti on a nil value");
            }
        }

        obj.perlinPitchMulti = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes the reading flag directly. This only changes the field; it does not go through Read,
    /// so any work Read does is skipped.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_reading(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name reading");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index reading on a nil value");
            }
        }

        obj.reading = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes the unreading flag directly, without going through Unread or UnRead.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_unreading(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name unreading");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index unreading on a nil value");
            }
        }

        obj.unreading = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes size from slot 3, narrowed to float; a value beyond float range, such as 1e40,
    /// becomes infinity.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_size(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name size");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index size on a nil value");
            }
        }

        obj.size = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes quality. The cast truncates toward zero, so 2.9 stores 2 and -2.9 stores -2; under
    /// C#'s unchecked conversion, a number outside int range gives an unspecified result.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_quality(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name quality");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index quality on a nil value");
            }
        }

        obj.quality = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes filterMode by unboxing a UnityEngine.FilterMode from slot 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_filterMode(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name filterMode");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index filterMode on a nil value");
            }
        }

        obj.filterMode = (UnityEngine.FilterMode)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.FilterMode));
        return 0;
    }

    /// <summary>
    /// Writes style by unboxing a UnityEngine.FontStyle from slot 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_style(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name style");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index style on a nil value");
            }
        }

        obj.style = (UnityEngine.FontStyle)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.FontStyle));
        return 0;
    }

    /// <summary>
    /// Writes baseOffset from the Vector3 that GetVector3 reads at slot 3; the struct is copied
    /// into the field.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_baseOffset(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name baseOffset");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index baseOffset on a nil value");
            }
        }

        obj.baseOffset = LuaScriptMgr.GetVector3(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes lineSpacing from slot 3, narrowed to float.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_lineSpacing(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name lineSpacing");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index lineSpacing on a nil value");
            }
        }

        obj.lineSpacing = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes characterSpacing from slot 3, narrowed to float.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_characterSpacing(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name characterSpacing");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index characterSpacing on a nil value");
            }
        }

        obj.characterSpacing = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes tabSize from slot 3, narrowed to float, with no range check.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_tabSize(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name tabSize");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index tabSize on a nil value");
            }
        }

        obj.tabSize = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes autoWrap as a float, so a script has to pass a number here; the cast takes it from
    /// GetNumber, not GetBoolean.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_autoWrap(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name autoWrap");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index autoWrap on a nil value");
            }
        }

        obj.autoWrap = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes wrapText from the bool in slot 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_wrapText(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name wrapText");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index wrapText on a nil value");
            }
        }

        obj.wrapText = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes breakText from the bool in slot 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_breakText(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name breakText");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index breakText on a nil value");
            }
        }

        obj.breakText = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes insertHyphens from the bool in slot 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_insertHyphens(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name insertHyphens");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index insertHyphens on a nil value");
            }
        }

        obj.insertHyphens = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes anchor by unboxing a UnityEngine.TextAnchor from slot 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_anchor(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name anchor");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index anchor on a nil value");
            }
        }

        obj.anchor = (UnityEngine.TextAnchor)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.TextAnchor));
        return 0;
    }

    /// <summary>
    /// Writes alignment by unboxing a SuperTextMesh.Alignment from slot 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_alignment(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name alignment");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index alignment on a nil value");
            }
        }

        obj.alignment = (SuperTextMesh.Alignment)LuaScriptMgr.GetNetObject(L, 3, typeof(SuperTextMesh.Alignment));
        return 0;
    }

    /// <summary>
    /// Writes lineCountLimit with the same truncation as quality: 4.7 stores 4, and 0.5 stores 0.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_lineCountLimit(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name lineCountLimit");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index lineCountLimit on a nil value");
            }
        }

        obj.lineCountLimit = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes textMat from the object in slot 3, looked up with typeof(Material).
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_textMat(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name textMat");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index textMat on a nil value");
            }
        }

        obj.textMat = (UnityEngine.Material)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Material));
        return 0;
    }

    /// <summary>
    /// Writes textMesh from the object in slot 3, looked up with typeof(Mesh); the field then
    /// refers to whatever mesh was passed in.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_textMesh(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name textMesh");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index textMesh on a nil value");
            }
        }

        obj.textMesh = (UnityEngine.Mesh)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Mesh));
        return 0;
    }

    /// <summary>
    /// Writes rawTopLeftBounds from the Vector3 at slot 3. The wrapper keeps no consistency between
    /// the bounds members; each is stored on its own.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_rawTopLeftBounds(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name rawTopLeftBounds");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index rawTopLeftBounds on a nil value");
            }
        }

        obj.rawTopLeftBounds = LuaScriptMgr.GetVector3(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes rawBottomRightBounds from the Vector3 at slot 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_rawBottomRightBounds(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name rawBottomRightBounds");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index rawBottomRightBounds on a nil value");
            }
        }

        obj.rawBottomRightBounds = LuaScriptMgr.GetVector3(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes topLeftBounds from the Vector3 at slot 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_topLeftBounds(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name topLeftBounds");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index topLeftBounds on a nil value");
            }
        }

        obj.topLeftBounds = LuaScriptMgr.GetVector3(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes topRightBounds from the Vector3 at slot 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_topRightBounds(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name topRightBounds");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index topRightBounds on a nil value");
            }
        }

        obj.topRightBounds = LuaScriptMgr.GetVector3(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes bottomLeftBounds from the Vector3 at slot 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_bottomLeftBounds(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name bottomLeftBounds");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index bottomLeftBounds on a nil value");
            }
        }

        obj.bottomLeftBounds = LuaScriptMgr.GetVector3(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes bottomRightBounds from the Vector3 at slot 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_bottomRightBounds(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name bottomRightBounds");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index bottomRightBounds on a nil value");
            }
        }

        obj.bottomRightBounds = LuaScriptMgr.GetVector3(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes centerBounds from the Vector3 at slot 3, independent of the four corner values.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_centerBounds(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name centerBounds");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index centerBounds on a nil value");
            }
        }

        obj.centerBounds = LuaScriptMgr.GetVector3(L, 3);
        return 0;
    }

    /// <summary>
    /// Replaces onCompleteEvent with the UnityEvent in slot 3. Assigning the field swaps the whole
    /// event object, so listeners on the previous object stay with that object and are no longer
    /// reached through this field.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_onCompleteEvent(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name onCompleteEvent");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index onCompleteEvent on a nil value");
            }
        }

        obj.onCompleteEvent = (UnityEngine.Events.UnityEvent)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.Events.UnityEvent));
        return 0;
    }

    /// <summary>
    /// Replaces onUndrawnEvent with the UnityEvent in slot 3, dropping the old object from the
    /// field in the same way.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_onUndrawnEvent(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name onUndrawnEvent");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index onUndrawnEvent on a nil value");
            }
        }

        obj.onUndrawnEvent = (UnityEngine.Events.UnityEvent)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.Events.UnityEvent));
        return 0;
    }

    /// <summary>
    /// Replaces onRebuildEvent with the UnityEvent in slot 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_onRebuildEvent(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name onRebuildEvent");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index onRebuildEvent on a nil value");
            }
        }

        obj.onRebuildEvent = (UnityEngine.Events.UnityEvent)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.Events.UnityEvent));
        return 0;
    }

    /// <summary>
    /// Replaces customEvent with the SuperTextMesh.CustomEvent that GetNetObject returns for slot
    /// 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_customEvent(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name customEvent");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index customEvent on a nil value");
            }
        }

        obj.customEvent = (SuperTextMesh.CustomEvent)LuaScriptMgr.GetNetObject(L, 3, typeof(SuperTextMesh.CustomEvent));
        return 0;
    }

    /// <summary>
    /// Writes modifyVertices from the bool in slot 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_modifyVertices(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name modifyVertices");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index modifyVertices on a nil value");
            }
        }

        obj.modifyVertices = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    /// <summary>
    /// Replaces vertexMod with the SuperTextMesh.VertexMod from slot 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_vertexMod(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name vertexMod");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index vertexMod on a nil value");
            }
        }

        obj.vertexMod = (SuperTextMesh.VertexMod)LuaScriptMgr.GetNetObject(L, 3, typeof(SuperTextMesh.VertexMod));
        return 0;
    }

    /// <summary>
    /// Writes debugMode from the bool in slot 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_debugMode(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name debugMode");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index debugMode on a nil value");
            }
        }

        obj.debugMode = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes totalReadTime from slot 3, narrowed to float; the wrapper does not recompute it from
    /// anything.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_totalReadTime(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name totalReadTime");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index totalReadTime on a nil value");
            }
        }

        obj.totalReadTime = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes totalUnreadTime from slot 3, narrowed to float.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_totalUnreadTime(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name totalUnreadTime");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index totalUnreadTime on a nil value");
            }
        }

        obj.totalUnreadTime = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes currentReadTime from slot 3, narrowed to float, with no clamp against totalReadTime.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_currentReadTime(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name currentReadTime");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index currentReadTime on a nil value");
            }
        }

        obj.currentReadTime = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes autoRead from the bool in slot 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_autoRead(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name autoRead");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index autoRead on a nil value");
            }
        }

        obj.autoRead = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes rememberReadPosition from the bool in slot 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_rememberReadPosition(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name rememberReadPosition");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index rememberReadPosition on a nil value");
            }
        }

        obj.rememberReadPosition = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes drawOrder by unboxing a SuperTextMesh.DrawOrder from slot 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_drawOrder(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name drawOrder");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index drawOrder on a nil value");
            }
        }

        obj.drawOrder = (SuperTextMesh.DrawOrder)LuaScriptMgr.GetNetObject(L, 3, typeof(SuperTextMesh.DrawOrder));
        return 0;
    }

    /// <summary>
    /// Writes latestNumber from slot 3, truncated toward zero: 7.9 stores 7.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_latestNumber(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name latestNumber");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index latestNumber on a nil value");
            }
        }

        obj.latestNumber = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes lowestLine from slot 3, truncated toward zero: -1.2 stores -1.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_lowestLine(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name lowestLine");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index lowestLine on a nil value");
            }
        }

        obj.lowestLine = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes data from the object in slot 3, looked up with typeof(SuperTextMeshData).
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_data(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name data");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index data on a nil value");
            }
        }

        obj.data = (SuperTextMeshData)LuaScriptMgr.GetUnityObject(L, 3, typeof(SuperTextMeshData));
        return 0;
    }

    /// <summary>
    /// Writes text from the string in slot 3. The member's own setter logic, if it has any, runs
    /// here; the wrapper adds nothing.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_text(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name text");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index text on a nil value");
            }
        }

        obj.text = LuaScriptMgr.GetString(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes Text from the string in slot 3, separately from text and _text.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_Text(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        SuperTextMesh obj = (SuperTextMesh)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name Text");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index Text on a nil value");
            }
        }

        obj.Text = LuaScriptMgr.GetString(L, 3);
        return 0;
    }

    /// <summary>
    /// Backs the static RebuildAll entry. It takes no self, so it is called on the library table
    /// rather than on a component.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int RebuildAll(IntPtr L)
    {
        // The expected count is zero because the call is static: stm:RebuildAll() would put the
        // component on the stack and give a count of 1.
        LuaScriptMgr.CheckArgsCount(L, 0);
        SuperTextMesh.RebuildAll();
        return 0;
    }

    /// <summary>
    /// Dispatches on the argument count, self included: stm:Rebuild() gives 1, stm:Rebuild(0.5)
    /// gives 2 and stm:Rebuild(0.5, true) gives 3. Any other count, 0 or 4 for example, falls
    /// through to the error at the end.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Rebuild(IntPtr L)
    {
        // lua_gettop_32 returns how many values are on the stack, which for a method call is self
        // plus the arguments.
        int count = LuaDLL.lua_gettop_32(L);

        if (count == 1)
        {
            // GetUnityObjectSelf fetches slot 1 by the type name SuperTextMesh, unlike the field
            // accessors, which use GetLuaObject and their own null check.
            SuperTextMesh obj = (SuperTextMesh)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperTextMesh");
            obj.Rebuild();
            return 0;
        }
        else if (count == 2)
        {
            SuperTextMesh obj = (SuperTextMesh)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperTextMesh");
            // The Lua double is narrowed to float: 0.25 arrives exactly as 0.25f, while 0.1
            // becomes the nearest float.
            System.Single arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
            obj.Rebuild(arg0);
            return 0;
        }
        else if (count == 3)
        {
            SuperTextMesh obj = (SuperTextMesh)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperTextMesh");
            System.Single arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
            // Slots are read by position, so the float must come before the bool;
            // stm:Rebuild(true, 0.5) puts the values in the wrong slots for these reads.
            System.Boolean arg1 = LuaScriptMgr.GetBoolean(L, 3);
            obj.Rebuild(arg0, arg1);
            return 0;
        }

        // Reached only when no branch matched. luaL_error does not return, so the return 0 after
        // it is never run.
        LuaDLL.luaL_error(L, "invalid arguments to method: SuperTextMesh.Rebuild");
        return 0;
    }

    /// <summary>
    /// Dispatches like Rebuild: stm:Read() gives 1 and calls Read(), stm:Read(0.5) gives 2 and
    /// calls Read(float), and any other count raises the error at the end.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Read(IntPtr L)
    {
        int count = LuaDLL.lua_gettop_32(L);

        if (count == 1)
        {
            SuperTextMesh obj = (SuperTextMesh)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperTextMesh");
            obj.Read();
            return 0;
        }
        else if (count == 2)
        {
            SuperTextMesh obj = (SuperTextMesh)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperTextMesh");
            // Narrows the single argument to float before forwarding it, the same way Rebuild
            // does.
            System.Single arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
            obj.Read(arg0);
            return 0;
        }

        // Raised for counts other than 1 or 2, for example stm:Read(0.5, true).
        LuaDLL.luaL_error(L, "invalid arguments to method: SuperTextMesh.Read");
        return 0;
    }

    /// <summary>
    /// Forwards to Unread with no arguments. CheckArgsCount is given 1, which counts self only.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Unread(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        SuperTextMesh obj = (SuperTextMesh)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperTextMesh");
        obj.Unread();
        return 0;
    }

    /// <summary>
    /// Forwards to Undraw. UnDraw below is a separate entry that calls a separate C# method, so the
    /// two are not merged here.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Undraw(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        SuperTextMesh obj = (SuperTextMesh)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperTextMesh");
        obj.Undraw();
        return 0;
    }

    /// <summary>
    /// Forwards to UnDraw, the capitalised entry kept beside Undraw; it takes self only.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int UnDraw(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        SuperTextMesh obj = (SuperTextMesh)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperTextMesh");
        obj.UnDraw();
        return 0;
    }

    /// <summary>
    /// Forwards to UnRead, which sits beside Unread; both expect self as their only argument.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int UnRead(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        SuperTextMesh obj = (SuperTextMesh)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperTextMesh");
        obj.UnRead();
        return 0;
    }

    /// <summary>
    /// Forwards to SpeedRead with self only, returning nothing to Lua.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SpeedRead(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        SuperTextMesh obj = (SuperTextMesh)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperTextMesh");
        obj.SpeedRead();
        return 0;
    }

    /// <summary>
    /// Forwards to SkipToEnd with self only.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SkipToEnd(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        SuperTextMesh obj = (SuperTextMesh)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperTextMesh");
        obj.SkipToEnd();
        return 0;
    }

    /// <summary>
    /// Forwards to RegularRead with self only.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int RegularRead(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        SuperTextMesh obj = (SuperTextMesh)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperTextMesh");
        obj.RegularRead();
        return 0;
    }

    /// <summary>
    /// Forwards to ShowAllText with self only.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ShowAllText(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        SuperTextMesh obj = (SuperTextMesh)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperTextMesh");
        obj.ShowAllText();
        return 0;
    }

    /// <summary>
    /// Expects two values, self and the string to add: stm:Append("abc") gives a count of 2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Append(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        SuperTextMesh obj = (SuperTextMesh)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperTextMesh");
        // GetLuaString reads slot 2, the argument after self; the setters read their strings from
        // slot 3 with GetString instead.
        System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
        obj.Append(arg0);
        return 0;
    }

    /// <summary>
    /// Forwards to Continue and pushes its bool result, returning 1 so a script can write local
    /// more = stm:Continue().
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Continue(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        SuperTextMesh obj = (SuperTextMesh)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperTextMesh");
        System.Boolean o = obj.Continue();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    /// <summary>
    /// Backs the __eq metamethod, which Lua consults when two values are compared with ==.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Lua_Eq(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // The as cast gives null for anything that is not a UnityEngine.Object, so two such
        // non-Unity values compare equal here.
        UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
        // Both operands are declared as UnityEngine.Object, so == uses Unity's overloaded operator
        // instead of reference equality alone.
        bool o = arg0 == arg1;
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    /// <summary>
    /// Set once when the class is first used; GetClassType pushes this same Type object on every
    /// call.
    /// </summary>
    static System.Type classType = typeof(SuperTextMesh);
}
