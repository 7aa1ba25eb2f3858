/*
 * Application constants as LuaBinder names them for scripts (AppConstWrap); nothing in the C#
 * files reads a member of it.
 */
public class AppConst
{
}
