using WELRODEX;

/// <summary>
/// 单位移动模式，同CSConst.CS_MOVE_*
/// </summary>
public enum eMoveMode
{
    NotMove = CSConst.CS_MOVE_MODE_NONE,
}
