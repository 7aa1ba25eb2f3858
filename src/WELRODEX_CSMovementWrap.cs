/*
 * Exposes WELRODEX.CSMovement to Lua scripts through LuaInterface. Register builds one table of
 * callable methods and one table of member accessors, then hands both to LuaScriptMgr.RegisterLib
 * under the Lua name "WELRODEX.CSMovement". Each callback receives the Lua state pointer and reads
 * the instance from stack slot 1 and any further values after it. It converts those values to .NET
 * types, forwards the work to the CSMovement instance, pushes any result back and returns the
 * number of values pushed. Field getters and setters share one null check that turns a missing
 * instance into a Lua error, with wording that depends on the Lua type in slot 1. Register must
 * run against a state before scripts can call New or any member, and the wrappers keep no state of
 * their own apart from the cached classType.
 */
using System;
using LuaInterface;

/// <summary>
/// Every member is static: the Lua callbacks, the Register entry point and the cached classType, so
/// no instance of this class is needed at any point.
/// </summary>
public class WELRODEX_CSMovementWrap
{
    /// <summary>
    /// Builds the method table and the field table and registers both in one call. The string names
    /// are what scripts use, so renaming a C# method does not change its Lua name. A CSMovement
    /// member with no entry here cannot be reached through this wrapper.
    /// </summary>
    public static void Register(IntPtr L)
    {
        // Each LuaMethod pairs a Lua-visible name with a static callback further down. "New" and
        // "GetClassType" map to wrappers that call no CSMovement instance method: the first
        // constructs an instance, the second pushes classType.
        LuaMethod[] methods = new LuaMethod[] 
		{
			new LuaMethod("GetBaseHeight", GetBaseHeight), 
			new LuaMethod("Init", Init), 
			new LuaMethod("SetRoundWanderInfos", SetRoundWanderInfos), 
			new LuaMethod("InitCrowdIndex", InitCrowdIndex), 
			new LuaMethod("RemoveCrowdAgentAndAddObticle", RemoveCrowdAgentAndAddObticle), 
			new LuaMethod("CantMove", CantMove), 
			new LuaMethod("MoveToFrontUnit", MoveToFrontUnit), 
			new LuaMethod("MoveToHero", MoveToHero), 
			new LuaMethod("MoveToBornPos", MoveToBornPos), 
			new LuaMethod("MoveToPos", MoveToPos), 
			new LuaMethod("MoveToUsingPath", MoveToUsingPath), 
			new LuaMethod("TeleportToPos", TeleportToPos), 
			new LuaMethod("MoveInRound", MoveInRound), 
			new LuaMethod("MoveStop", MoveStop), 
			new LuaMethod("MoveToTeamFrontPatrol", MoveToTeamFrontPatrol), 
			new LuaMethod("StabbedAtCurPos", StabbedAtCurPos), 
			new LuaMethod("JumpUpAtCurPos", JumpUpAtCurPos), 
			new LuaMethod("SetAgentPosForSkillMove", SetAgentPosForSkillMove), 
			new LuaMethod("SetPosForHero", SetPosForHero), 
			new LuaMethod("StopAtPositionNoCalcNearestGround", StopAtPositionNoCalcNearestGround), 
			new LuaMethod("StopAtPosition", StopAtPosition), 
			new LuaMethod("LookAt", LookAt), 
			new LuaMethod("ClearTargetMovePos", ClearTargetMovePos), 
			new LuaMethod("IsAtTargetMovePos", IsAtTargetMovePos), 
			new LuaMethod("SetTargetMovePos", SetTargetMovePos), 
			new LuaMethod("SetBlankRectangleObstacle", SetBlankRectangleObstacle), 
			new LuaMethod("SetRectangleObstacle", SetRectangleObstacle), 
			new LuaMethod("GetNearestTransferID", GetNearestTransferID), 
			new LuaMethod("New", _CreateWELRODEX_CSMovement), 
			new LuaMethod("GetClassType", GetClassType)
		};
		// Each LuaField names a member and supplies its getter and setter. A null setter, as given
		// here for SQR2, pos, mSkillMoveDuration and mSkillMoveTargetPos, means this table gives
		// scripts no way to assign that member.
		LuaField[] fields = new LuaField[] 
		{
			new LuaField("crowdIndex", get_crowdIndex, set_crowdIndex), 
			new LuaField("obticleIndex", get_obticleIndex, set_obticleIndex), 
			new LuaField("baseHeight", get_baseHeight, set_baseHeight), 
			new LuaField("rectangleIndex", get_rectangleIndex, set_rectangleIndex), 
			new LuaField("SQR2", get_SQR2, null), 
			new LuaField("blockPos", get_blockPos, set_blockPos), 
			new LuaField("blockSize", get_blockSize, set_blockSize), 
			new LuaField("lastPos", get_lastPos, set_lastPos), 
			new LuaField("skillMoveDurationLast", get_skillMoveDurationLast, set_skillMoveDurationLast), 
			new LuaField("curDir", get_curDir, set_curDir), 
			new LuaField("mPosMoveTarget", get_mPosMoveTarget, set_mPosMoveTarget), 
			new LuaField("heroMoveThisFrame", get_heroMoveThisFrame, set_heroMoveThisFrame), 
			new LuaField("TargetMovePos", get_TargetMovePos, set_TargetMovePos), 
			new LuaField("pos", get_pos, null), 
			new LuaField("mSkillMoveDuration", get_mSkillMoveDuration, null), 
			new LuaField("mSkillMoveTargetPos", get_mSkillMoveTargetPos, null)
		};

		// Registers under the dotted name with the CSMovement type and passes CSBUCBase as the
		// base-type argument. Both arrays are handed over fully built, and nothing in this class
		// adds to them afterwards.
		LuaScriptMgr.RegisterLib(L, "WELRODEX.CSMovement", typeof(WELRODEX.CSMovement), methods, fields, typeof(WELRODEX.CSBUCBase));
    }

    /// <summary>
    /// MonoPInvokeCallback marks a static method that native Lua code calls back into, which
    /// ahead-of-time Mono builds need for delegates handed to native code. Every callback in this
    /// class carries the attribute, and a new callback added here needs it too.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int _CreateWELRODEX_CSMovement(IntPtr L)
    {
        // lua_gettop_32 gives the number of stack slots in use. Only 0 is accepted, so
        // WELRODEX.CSMovement.New() works, while a colon-style call would put the library table in
        // slot 1 and fall through to the error.
        int count = LuaInterface.LuaDLL.lua_gettop_32(L);

        if (count == 0)
        {
            WELRODEX.CSMovement obj = new WELRODEX.CSMovement();
            // PushObject hands the new instance to Lua, and the return value of 1 tells Lua that
            // one result was pushed.
            LuaScriptMgr.PushObject(L, obj);
            return 1;
        }

        // Any other slot count raises a Lua error that names the method. luaL_error leaves the
        // function by raising that error, so the return 0 after it is not the normal exit.
        LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: WELRODEX.CSMovement.New");
        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        // Pushes the cached Type object and reads no arguments, so it gives the same result
        // whether or not an instance is passed.
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_crowdIndex(IntPtr L)
    {
        // Getter shape shared by every instance-field accessor below: fetch slot 1 as a .NET
        // object and cast it. A null object casts to null, and a non-null object of another .NET
        // type makes the cast throw InvalidCastException.
        object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
        WELRODEX.CSMovement obj = (WELRODEX.CSMovement)luaObject;

        if (obj == null)
        {
            // On null, the Lua type in slot 1 picks the message: a table gets the unknown-member
            // text, and any other type gets the nil-value text. Both texts name the member, so a
            // script error shows which access failed.
            LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type_32(L, 1);

            if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name crowdIndex");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index crowdIndex on a nil value");
            }
        }

        // Control reaches this line with a non-null obj only because luaL_error above exits by
        // raising a Lua error. The int value is then pushed as a Lua number.
        LuaScriptMgr.Push(L, obj.crowdIndex);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_obticleIndex(IntPtr L)
    {
        // Same shape as get_crowdIndex, applied to obticleIndex, including the same two error
        // texts with the name swapped.
        object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
        WELRODEX.CSMovement obj = (WELRODEX.CSMovement)luaObject;

        if (obj == null)
        {
            LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type_32(L, 1);

            if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name obticleIndex");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index obticleIndex on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.obticleIndex);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_baseHeight(IntPtr L)
    {
        // Reads the baseHeight field directly. The GetBaseHeight wrapper further down calls a
        // CSMovement method instead, and nothing in this file ties the two results together.
        object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
        WELRODEX.CSMovement obj = (WELRODEX.CSMovement)luaObject;

        if (obj == null)
        {
            LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type_32(L, 1);

            if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name baseHeight");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index baseHeight on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.baseHeight);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_rectangleIndex(IntPtr L)
    {
        object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
        WELRODEX.CSMovement obj = (WELRODEX.CSMovement)luaObject;

        if (obj == null)
        {
            LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type_32(L, 1);

            if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name rectangleIndex");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index rectangleIndex on a nil value");
            }
        }

        // PushArray is used because rectangleIndex holds an int array, as the GetArrayNumber<int>
        // read in its setter shows. Lua receives the whole array, not a single number.
        LuaScriptMgr.PushArray(L, obj.rectangleIndex);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_SQR2(IntPtr L)
    {
        // SQR2 is static, so this getter ignores slot 1, needs no instance and has no null check.
        // No setter is registered, so scripts can only read it.
        LuaScriptMgr.Push(L, WELRODEX.CSMovement.SQR2);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_blockPos(IntPtr L)
    {
        object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
        WELRODEX.CSMovement obj = (WELRODEX.CSMovement)luaObject;

        if (obj == null)
        {
            LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type_32(L, 1);

            if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name blockPos");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index blockPos on a nil value");
            }
        }

        // Point-valued members go out through PushValue: those whose setters cast to CSPoint2D,
        // plus pos and mSkillMoveTargetPos. The numeric and bool members use Push.
        LuaScriptMgr.PushValue(L, obj.blockPos);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_blockSize(IntPtr L)
    {
        object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
        WELRODEX.CSMovement obj = (WELRODEX.CSMovement)luaObject;

        if (obj == null)
        {
            LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type_32(L, 1);

            if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name blockSize");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index blockSize on a nil value");
            }
        }

        // blockSize is written through an (int) cast, so a script reads back the truncated whole
        // number. For example, writing 2.7 and reading it back gives 2.
        LuaScriptMgr.Push(L, obj.blockSize);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_lastPos(IntPtr L)
    {
        object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
        WELRODEX.CSMovement obj = (WELRODEX.CSMovement)luaObject;

        if (obj == null)
        {
            LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type_32(L, 1);

            if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name lastPos");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index lastPos on a nil value");
            }
        }

        // Only reads lastPos. Its value comes from set_lastPos or from CSMovement itself.
        LuaScriptMgr.PushValue(L, obj.lastPos);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_skillMoveDurationLast(IntPtr L)
    {
        object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
        WELRODEX.CSMovement obj = (WELRODEX.CSMovement)luaObject;

        if (obj == null)
        {
            LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type_32(L, 1);

            if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name skillMoveDurationLast");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index skillMoveDurationLast on a nil value");
            }
        }

        // Its setter stores the double from GetNumber without any cast. A value such as 0.25
        // therefore round-trips unchanged, unlike crowdIndex or blockSize, which are truncated to
        // int.
        LuaScriptMgr.Push(L, obj.skillMoveDurationLast);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_curDir(IntPtr L)
    {
        object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
        WELRODEX.CSMovement obj = (WELRODEX.CSMovement)luaObject;

        if (obj == null)
        {
            LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type_32(L, 1);

            if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name curDir");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index curDir on a nil value");
            }
        }

        // curDir is pushed as a point value through PushValue, the same way as lastPos.
        LuaScriptMgr.PushValue(L, obj.curDir);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_mPosMoveTarget(IntPtr L)
    {
        object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
        WELRODEX.CSMovement obj = (WELRODEX.CSMovement)luaObject;

        if (obj == null)
        {
            LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type_32(L, 1);

            if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name mPosMoveTarget");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index mPosMoveTarget on a nil value");
            }
        }

        // mPosMoveTarget is readable and writable here. Unlike TargetMovePos, it has no dedicated
        // method wrapper in the method table.
        LuaScriptMgr.PushValue(L, obj.mPosMoveTarget);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_heroMoveThisFrame(IntPtr L)
    {
        object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
        WELRODEX.CSMovement obj = (WELRODEX.CSMovement)luaObject;

        if (obj == null)
        {
            LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type_32(L, 1);

            if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name heroMoveThisFrame");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index heroMoveThisFrame on a nil value");
            }
        }

        // Pushed as a Lua boolean. Because the setter reads with GetBoolean, a boolean written by
        // a script reads back as the same true or false.
        LuaScriptMgr.Push(L, obj.heroMoveThisFrame);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_TargetMovePos(IntPtr L)
    {
        object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
        WELRODEX.CSMovement obj = (WELRODEX.CSMovement)luaObject;

        if (obj == null)
        {
            LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type_32(L, 1);

            if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name TargetMovePos");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index TargetMovePos on a nil value");
            }
        }

        // Gives direct field access. The SetTargetMovePos, ClearTargetMovePos and
        // IsAtTargetMovePos wrappers reach CSMovement through method calls instead, and which of
        // those methods touch this member is decided inside CSMovement.
        LuaScriptMgr.PushValue(L, obj.TargetMovePos);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_pos(IntPtr L)
    {
        object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
        WELRODEX.CSMovement obj = (WELRODEX.CSMovement)luaObject;

        if (obj == null)
        {
            LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type_32(L, 1);

            if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name pos");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index pos on a nil value");
            }
        }

        // Read-only from Lua because the field table gives pos no setter. Scripts cannot assign
        // it, so any change to it has to come from a CSMovement method.
        LuaScriptMgr.PushValue(L, obj.pos);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_mSkillMoveDuration(IntPtr L)
    {
        object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
        WELRODEX.CSMovement obj = (WELRODEX.CSMovement)luaObject;

        if (obj == null)
        {
            LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type_32(L, 1);

            if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name mSkillMoveDuration");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index mSkillMoveDuration on a nil value");
            }
        }

        // Read-only from Lua. Pushed with Push, so it reaches scripts as a plain number.
        LuaScriptMgr.Push(L, obj.mSkillMoveDuration);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_mSkillMoveTargetPos(IntPtr L)
    {
        object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
        WELRODEX.CSMovement obj = (WELRODEX.CSMovement)luaObject;

        if (obj == null)
        {
            LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type_32(L, 1);

            if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name mSkillMoveTargetPos");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index mSkillMoveTargetPos on a nil value");
            }
        }

        // Read-only from Lua and pushed as a point value. Scripts can call SetAgentPosForSkillMove
        // but cannot assign this member directly.
        LuaScriptMgr.PushValue(L, obj.mSkillMoveTargetPos);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_crowdIndex(IntPtr L)
    {
        // Setter shape shared by every writable field: the instance comes from slot 1 and the new
        // value from slot 3. Nothing is pushed, so the method returns 0. The same null check as in
        // the getters raises a Lua error before the assignment runs.
        object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
        WELRODEX.CSMovement obj = (WELRODEX.CSMovement)luaObject;

        if (obj == null)
        {
            LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type_32(L, 1);

            if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name crowdIndex");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index crowdIndex on a nil value");
            }
        }

        // GetNumber yields a double, and the (int) cast truncates toward zero: 4.9 becomes 4 and
        // -4.9 becomes -4. In C#'s default unchecked context, a double outside the int range gives
        // an unspecified value rather than an exception.
        obj.crowdIndex = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_obticleIndex(IntPtr L)
    {
        object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
        WELRODEX.CSMovement obj = (WELRODEX.CSMovement)luaObject;

        if (obj == null)
        {
            LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type_32(L, 1);

            if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name obticleIndex");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index obticleIndex on a nil value");
            }
        }

        // The same toward-zero truncation as crowdIndex applies, so 7.99 is stored as 7.
        obj.obticleIndex = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_baseHeight(IntPtr L)
    {
        object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
        WELRODEX.CSMovement obj = (WELRODEX.CSMovement)luaObject;

        if (obj == null)
        {
            LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type_32(L, 1);

            if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name baseHeight");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index baseHeight on a nil value");
            }
        }

        // The value is narrowed from double to float, so digits beyond float precision are lost.
        // For example, 0.1 from Lua is stored as the nearest float, about 0.100000001.
        obj.baseHeight = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_rectangleIndex(IntPtr L)
    {
        object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
        WELRODEX.CSMovement obj = (WELRODEX.CSMovement)luaObject;

        if (obj == null)
        {
            LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type_32(L, 1);

            if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name rectangleIndex");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index rectangleIndex on a nil value");
            }
        }

        // GetArrayNumber<int> builds an int array from slot 3, and the assignment replaces the
        // field's array reference. The array that was there before is not modified by this line.
        obj.rectangleIndex = LuaScriptMgr.GetArrayNumber<int>(L, 3);
        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_blockPos(IntPtr L)
    {
        object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
        WELRODEX.CSMovement obj = (WELRODEX.CSMovement)luaObject;

        if (obj == null)
        {
            LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type_32(L, 1);

            if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name blockPos");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index blockPos on a nil value");
            }
        }

        // GetNetObject is asked for a CSPoint2D at slot 3 and its result is cast. A non-null
        // object of another type makes the cast throw InvalidCastException.
        obj.blockPos = (WELRODEX.CSPoint2D)LuaScriptMgr.GetNetObject(L, 3, typeof(WELRODEX.CSPoint2D));
        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_blockSize(IntPtr L)
    {
        object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
        WELRODEX.CSMovement obj = (WELRODEX.CSMovement)luaObject;

        if (obj == null)
        {
            LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type_32(L, 1);

            if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name blockSize");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index blockSize on a nil value");
            }
        }

        // This (int) cast is what makes a written 2.7 read back as 2 through get_blockSize.
        obj.blockSize = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_lastPos(IntPtr L)
    {
        object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
        WELRODEX.CSMovement obj = (WELRODEX.CSMovement)luaObject;

        if (obj == null)
        {
            LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type_32(L, 1);

            if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name lastPos");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index lastPos on a nil value");
            }
        }

        // lastPos takes a CSPoint2D from slot 3, read the same way as blockPos.
        obj.lastPos = (WELRODEX.CSPoint2D)LuaScriptMgr.GetNetObject(L, 3, typeof(WELRODEX.CSPoint2D));
        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_skillMoveDurationLast(IntPtr L)
    {
        object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
        WELRODEX.CSMovement obj = (WELRODEX.CSMovement)luaObject;

        if (obj == null)
        {
            LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type_32(L, 1);

            if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name skillMoveDurationLast");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index skillMoveDurationLast on a nil value");
            }
        }

        // Assigned with no cast, so the field keeps the double exactly as the script passed it.
        obj.skillMoveDurationLast = LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_curDir(IntPtr L)
    {
        object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
        WELRODEX.CSMovement obj = (WELRODEX.CSMovement)luaObject;

        if (obj == null)
        {
            LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type_32(L, 1);

            if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name curDir");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index curDir on a nil value");
            }
        }

        // curDir takes a CSPoint2D from slot 3, read the same way as the other point members.
        obj.curDir = (WELRODEX.CSPoint2D)LuaScriptMgr.GetNetObject(L, 3, typeof(WELRODEX.CSPoint2D));
        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_mPosMoveTarget(IntPtr L)
    {
        object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
        WELRODEX.CSMovement obj = (WELRODEX.CSMovement)luaObject;

        if (obj == null)
        {
            LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type_32(L, 1);

            if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name mPosMoveTarget");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index mPosMoveTarget on a nil value");
            }
        }

        // mPosMoveTarget is replaced as a whole point, not field by field.
        obj.mPosMoveTarget = (WELRODEX.CSPoint2D)LuaScriptMgr.GetNetObject(L, 3, typeof(WELRODEX.CSPoint2D));
        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_heroMoveThisFrame(IntPtr L)
    {
        object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
        WELRODEX.CSMovement obj = (WELRODEX.CSMovement)luaObject;

        if (obj == null)
        {
            LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type_32(L, 1);

            if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name heroMoveThisFrame");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index heroMoveThisFrame on a nil value");
            }
        }

        // GetBoolean reads slot 3 as a bool before it is stored.
        obj.heroMoveThisFrame = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_TargetMovePos(IntPtr L)
    {
        object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
        WELRODEX.CSMovement obj = (WELRODEX.CSMovement)luaObject;

        if (obj == null)
        {
            LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type_32(L, 1);

            if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name TargetMovePos");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index TargetMovePos on a nil value");
            }
        }

        // Writing TargetMovePos here assigns the field directly, without going through the
        // SetTargetMovePos wrapper.
        obj.TargetMovePos = (WELRODEX.CSPoint2D)LuaScriptMgr.GetNetObject(L, 3, typeof(WELRODEX.CSPoint2D));
        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int GetBaseHeight(IntPtr L)
    {
        // Method wrappers from here on fetch self with GetNetObjectSelf and the type name, not
        // with the GetLuaObject-and-null-check path the field accessors use. CheckArgsCount counts
        // the instance too, so 1 means no arguments besides self.
        LuaScriptMgr.CheckArgsCount(L, 1);
        WELRODEX.CSMovement obj = (WELRODEX.CSMovement)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSMovement");
        float result = obj.GetBaseHeight();
        // The float result is pushed as a Lua number, and returning 1 reports that single value.
        LuaScriptMgr.Push(L, result);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int Init(IntPtr L)
    {
        // Expects three slots: the instance, a CSPoint2D at slot 2, and a number at slot 3. The
        // number is truncated to int before Init receives it, so 3.8 arrives as 3.
        LuaScriptMgr.CheckArgsCount(L, 3);
        WELRODEX.CSMovement obj = (WELRODEX.CSMovement)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSMovement");

        WELRODEX.CSPoint2D arg0 = (WELRODEX.CSPoint2D)LuaScriptMgr.GetNetObject(L, 2, typeof(WELRODEX.CSPoint2D));

        int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
        obj.Init(arg0, arg1);

        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int SetRoundWanderInfos(IntPtr L)
    {
        // Three slots: the instance, a CSPoint2D, and a number passed through as a double with no
        // narrowing, unlike Init's int argument.
        LuaScriptMgr.CheckArgsCount(L, 3);
        WELRODEX.CSMovement obj = (WELRODEX.CSMovement)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSMovement");

        WELRODEX.CSPoint2D arg0 = (WELRODEX.CSPoint2D)LuaScriptMgr.GetNetObject(L, 2, typeof(WELRODEX.CSPoint2D));

        double arg1 = LuaScriptMgr.GetNumber(L, 3);
        obj.SetRoundWanderInfos(arg0, arg1);

        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int InitCrowdIndex(IntPtr L)
    {
        // Takes only the instance and pushes nothing. Whatever is set up happens inside
        // CSMovement.
        LuaScriptMgr.CheckArgsCount(L, 1);
        WELRODEX.CSMovement obj = (WELRODEX.CSMovement)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSMovement");
        obj.InitCrowdIndex();
        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int RemoveCrowdAgentAndAddObticle(IntPtr L)
    {
        // Instance-only call with no result. The wrapper adds no ordering check of its own, so
        // whether it may run before or after InitCrowdIndex is left entirely to CSMovement.
        LuaScriptMgr.CheckArgsCount(L, 1);
        WELRODEX.CSMovement obj = (WELRODEX.CSMovement)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSMovement");
        obj.RemoveCrowdAgentAndAddObticle();
        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int CantMove(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        WELRODEX.CSMovement obj = (WELRODEX.CSMovement)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSMovement");
        // The bool from CSMovement is pushed as a Lua boolean, giving one result.
        bool result = obj.CantMove();
        LuaScriptMgr.Push(L, result);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int MoveToFrontUnit(IntPtr L)
    {
        // MoveToFrontUnit, MoveToHero, MoveToBornPos, MoveStop, MoveToTeamFrontPatrol,
        // StabbedAtCurPos and JumpUpAtCurPos share this shape. Each passes 1, the instance alone,
        // to CheckArgsCount and returns zero results.
        LuaScriptMgr.CheckArgsCount(L, 1);
        WELRODEX.CSMovement obj = (WELRODEX.CSMovement)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSMovement");
        obj.MoveToFrontUnit();
        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int MoveToHero(IntPtr L)
    {
        // Same instance-only layout, forwarding to MoveToHero.
        LuaScriptMgr.CheckArgsCount(L, 1);
        WELRODEX.CSMovement obj = (WELRODEX.CSMovement)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSMovement");
        obj.MoveToHero();
        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int MoveToBornPos(IntPtr L)
    {
        // Same instance-only layout, forwarding to MoveToBornPos.
        LuaScriptMgr.CheckArgsCount(L, 1);
        WELRODEX.CSMovement obj = (WELRODEX.CSMovement)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSMovement");
        obj.MoveToBornPos();
        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int MoveToPos(IntPtr L)
    {
        // Two slots: the instance and a CSPoint2D target read from slot 2.
        LuaScriptMgr.CheckArgsCount(L, 2);
        WELRODEX.CSMovement obj = (WELRODEX.CSMovement)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSMovement");

        WELRODEX.CSPoint2D arg0 = (WELRODEX.CSPoint2D)LuaScriptMgr.GetNetObject(L, 2, typeof(WELRODEX.CSPoint2D));
        obj.MoveToPos(arg0);

        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int MoveToUsingPath(IntPtr L)
    {
        // Three slots: the instance, a CSPoint2D, and a double forwarded unchanged to
        // MoveToUsingPath.
        LuaScriptMgr.CheckArgsCount(L, 3);
        WELRODEX.CSMovement obj = (WELRODEX.CSMovement)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSMovement");

        WELRODEX.CSPoint2D arg0 = (WELRODEX.CSPoint2D)LuaScriptMgr.GetNetObject(L, 2, typeof(WELRODEX.CSPoint2D));

        double arg1 = LuaScriptMgr.GetNumber(L, 3);
        obj.MoveToUsingPath(arg0, arg1);

        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int TeleportToPos(IntPtr L)
    {
        // Chooses between two CSMovement overloads by stack size, not by value type. Two slots
        // mean the instance plus a CSPoint2D, and three slots mean the instance plus two numbers.
        // For example, m:TeleportToPos(10, 20) fills three slots and takes the second branch with
        // 10.0 and 20.0 as doubles.
        int count = LuaInterface.LuaDLL.lua_gettop_32(L);

        if (count == 2)
        {
            // Two-slot branch: slot 2 is read as a CSPoint2D and passed to the point overload.
            WELRODEX.CSMovement obj = (WELRODEX.CSMovement)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSMovement");

            WELRODEX.CSPoint2D arg0 = (WELRODEX.CSPoint2D)LuaScriptMgr.GetNetObject(L, 2, typeof(WELRODEX.CSPoint2D));
            obj.TeleportToPos(arg0);

            return 0;
        }
        else if (count == 3)
        {
            WELRODEX.CSMovement obj = (WELRODEX.CSMovement)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSMovement");
            // Three-slot branch: slots 2 and 3 are read as doubles, in that order, and passed to
            // the two-number overload.
            double arg0 = LuaScriptMgr.GetNumber(L, 2);
            double arg1 = LuaScriptMgr.GetNumber(L, 3);
            obj.TeleportToPos(arg0, arg1);

            return 0;
        }

        // Any other slot count, such as 1 or 4, ends in a Lua error naming TeleportToPos.
        LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: WELRODEX.CSMovement.TeleportToPos");
        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int MoveInRound(IntPtr L)
    {
        // Same argument layout as SetRoundWanderInfos: the instance, a CSPoint2D, and an
        // unnarrowed double.
        LuaScriptMgr.CheckArgsCount(L, 3);
        WELRODEX.CSMovement obj = (WELRODEX.CSMovement)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSMovement");

        WELRODEX.CSPoint2D arg0 = (WELRODEX.CSPoint2D)LuaScriptMgr.GetNetObject(L, 2, typeof(WELRODEX.CSPoint2D));

        double arg1 = LuaScriptMgr.GetNumber(L, 3);
        obj.MoveInRound(arg0, arg1);

        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int MoveStop(IntPtr L)
    {
        // Instance-only call with no result, forwarding to MoveStop.
        LuaScriptMgr.CheckArgsCount(L, 1);
        WELRODEX.CSMovement obj = (WELRODEX.CSMovement)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSMovement");
        obj.MoveStop();
        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int MoveToTeamFrontPatrol(IntPtr L)
    {
        // Instance-only call with no result, forwarding to MoveToTeamFrontPatrol.
        LuaScriptMgr.CheckArgsCount(L, 1);
        WELRODEX.CSMovement obj = (WELRODEX.CSMovement)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSMovement");
        obj.MoveToTeamFrontPatrol();
        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int StabbedAtCurPos(IntPtr L)
    {
        // Instance-only call with no result, forwarding to StabbedAtCurPos.
        LuaScriptMgr.CheckArgsCount(L, 1);
        WELRODEX.CSMovement obj = (WELRODEX.CSMovement)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSMovement");
        obj.StabbedAtCurPos();
        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int JumpUpAtCurPos(IntPtr L)
    {
        // Instance-only call with no result, forwarding to JumpUpAtCurPos.
        LuaScriptMgr.CheckArgsCount(L, 1);
        WELRODEX.CSMovement obj = (WELRODEX.CSMovement)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSMovement");
        obj.JumpUpAtCurPos();
        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int SetAgentPosForSkillMove(IntPtr L)
    {
        // Passes a CSPoint2D from slot 2. The readable mSkillMoveTargetPos and mSkillMoveDuration
        // have no setters, so a call like this is how scripts reach skill-move state.
        LuaScriptMgr.CheckArgsCount(L, 2);
        WELRODEX.CSMovement obj = (WELRODEX.CSMovement)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSMovement");

        WELRODEX.CSPoint2D arg0 = (WELRODEX.CSPoint2D)LuaScriptMgr.GetNetObject(L, 2, typeof(WELRODEX.CSPoint2D));
        obj.SetAgentPosForSkillMove(arg0);

        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int SetPosForHero(IntPtr L)
    {
        // Two slots: the instance and a CSPoint2D passed to SetPosForHero unchanged.
        LuaScriptMgr.CheckArgsCount(L, 2);
        WELRODEX.CSMovement obj = (WELRODEX.CSMovement)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSMovement");

        WELRODEX.CSPoint2D arg0 = (WELRODEX.CSPoint2D)LuaScriptMgr.GetNetObject(L, 2, typeof(WELRODEX.CSPoint2D));
        obj.SetPosForHero(arg0);

        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int StopAtPositionNoCalcNearestGround(IntPtr L)
    {
        // Same two-slot layout as StopAtPosition. The point is forwarded unchanged, and any
        // difference between the two calls lies inside CSMovement.
        LuaScriptMgr.CheckArgsCount(L, 2);
        WELRODEX.CSMovement obj = (WELRODEX.CSMovement)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSMovement");

        WELRODEX.CSPoint2D arg0 = (WELRODEX.CSPoint2D)LuaScriptMgr.GetNetObject(L, 2, typeof(WELRODEX.CSPoint2D));
        obj.StopAtPositionNoCalcNearestGround(arg0);

        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int StopAtPosition(IntPtr L)
    {
        // Two slots: the instance and the CSPoint2D to stop at.
        LuaScriptMgr.CheckArgsCount(L, 2);
        WELRODEX.CSMovement obj = (WELRODEX.CSMovement)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSMovement");

        WELRODEX.CSPoint2D arg0 = (WELRODEX.CSPoint2D)LuaScriptMgr.GetNetObject(L, 2, typeof(WELRODEX.CSPoint2D));
        obj.StopAtPosition(arg0);

        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int LookAt(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // Two slots: the instance and the CSPoint2D to look toward. No result is pushed.
        WELRODEX.CSMovement obj = (WELRODEX.CSMovement)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSMovement");

        WELRODEX.CSPoint2D arg0 = (WELRODEX.CSPoint2D)LuaScriptMgr.GetNetObject(L, 2, typeof(WELRODEX.CSPoint2D));
        obj.LookAt(arg0);

        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int ClearTargetMovePos(IntPtr L)
    {
        // Instance-only call with no result.
        LuaScriptMgr.CheckArgsCount(L, 1);
        WELRODEX.CSMovement obj = (WELRODEX.CSMovement)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSMovement");
        obj.ClearTargetMovePos();
        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int IsAtTargetMovePos(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        // The bool is pushed as a Lua boolean, giving one result.
        WELRODEX.CSMovement obj = (WELRODEX.CSMovement)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSMovement");
        bool result = obj.IsAtTargetMovePos();
        LuaScriptMgr.Push(L, result);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int SetTargetMovePos(IntPtr L)
    {
        // Overloaded by slot count. With only the instance (one slot), it calls the no-argument
        // overload and pushes the CSPoint2D it returns. With two slots, it passes a CSPoint2D in
        // and returns nothing. So m:SetTargetMovePos() yields one value and m:SetTargetMovePos(p)
        // yields none.
        int count = LuaInterface.LuaDLL.lua_gettop_32(L);

        if (count == 1)
        {
            WELRODEX.CSMovement obj = (WELRODEX.CSMovement)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSMovement");
            WELRODEX.CSPoint2D result = obj.SetTargetMovePos();
            LuaScriptMgr.PushValue(L, result);
            return 1;
        }
        else if (count == 2)
        {
            WELRODEX.CSMovement obj = (WELRODEX.CSMovement)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSMovement");

            WELRODEX.CSPoint2D arg0 = (WELRODEX.CSPoint2D)LuaScriptMgr.GetNetObject(L, 2, typeof(WELRODEX.CSPoint2D));
            obj.SetTargetMovePos(arg0);

            return 0;
        }

        // Any other slot count raises a Lua error naming SetTargetMovePos.
        LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: WELRODEX.CSMovement.SetTargetMovePos");
        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int SetBlankRectangleObstacle(IntPtr L)
    {
        // Seven slots: the instance plus six numbers, each narrowed from double to float before
        // the call. The int array that CSMovement returns goes back through PushArray, and this
        // wrapper does not store it in rectangleIndex.
        LuaScriptMgr.CheckArgsCount(L, 7);
        WELRODEX.CSMovement obj = (WELRODEX.CSMovement)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSMovement");
        float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
        float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
        float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
        float arg3 = (float)LuaScriptMgr.GetNumber(L, 5);
        float arg4 = (float)LuaScriptMgr.GetNumber(L, 6);
        float arg5 = (float)LuaScriptMgr.GetNumber(L, 7);
        int[] result = obj.SetBlankRectangleObstacle(arg0, arg1, arg2, arg3, arg4, arg5);
        LuaScriptMgr.PushArray(L, result);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int SetRectangleObstacle(IntPtr L)
    {
        // Five slots: the instance plus four numbers narrowed to float. The single int result is
        // pushed as a Lua number.
        LuaScriptMgr.CheckArgsCount(L, 5);
        WELRODEX.CSMovement obj = (WELRODEX.CSMovement)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSMovement");
        float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
        float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
        float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
        float arg3 = (float)LuaScriptMgr.GetNumber(L, 5);
        int result = obj.SetRectangleObstacle(arg0, arg1, arg2, arg3);
        LuaScriptMgr.Push(L, result);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int GetNearestTransferID(IntPtr L)
    {
        // Three slots: the instance and two doubles passed unnarrowed, in slot order. One int
        // result is pushed.
        LuaScriptMgr.CheckArgsCount(L, 3);
        WELRODEX.CSMovement obj = (WELRODEX.CSMovement)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSMovement");
        double arg0 = LuaScriptMgr.GetNumber(L, 2);
        double arg1 = LuaScriptMgr.GetNumber(L, 3);
        int result = obj.GetNearestTransferID(arg0, arg1);
        LuaScriptMgr.Push(L, result);
        return 1;
    }

    /// <summary>
    /// Set once when the type is initialized and pushed by GetClassType. It refers to CSMovement,
    /// not to this wrapper class.
    /// </summary>
    static System.Type classType = typeof(WELRODEX.CSMovement);
}
