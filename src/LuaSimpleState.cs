/// <summary>
/// Lua发来的简单状态（LuaObjectUtil.AnimStateCtrlOnSimpleState）；2为冻结，同BGCUTurretController.OnSimpleStateOp
/// </summary>
public enum LuaSimpleState
{
    Anim = 2,
}

/// <summary>
/// 简单状态操作：1开始，3结束，同BGCUTurretController.OnSimpleStateOp
/// </summary>
public enum SimpleOperate
{
    Pause = 1,
    Resume = 3,
}
