/*
 * Profiling hooks whose calls are removed at compile time unless NEVER_COMPILE is defined.
 */
using System.Diagnostics;

namespace WELRODEX
{
public class CSProfiler
{
    public static bool Enable = false;

	[Conditional("NEVER_COMPILE")]
    public static void ProfileBegin(string name)
    {
    }
	[Conditional("NEVER_COMPILE")]
	public static void ProfileEnd()
    {
    }
}
}
