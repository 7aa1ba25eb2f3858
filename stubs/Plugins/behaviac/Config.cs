// Stand-in for the behaviac behaviour-tree runtime: its global switches. Logging, the designer
// socket and hot reload are not part of this replacement; the switches are kept as set.

namespace behaviac
{
    public static class Config
    {
        public static bool IsLogging { get; set; }
        public static bool IsLoggingFlush { get; set; }
        public static bool IsSocketing { get; set; }
        public static bool IsSocketBlocking { get; set; }
        public static bool IsHotReload { get; set; }
    }
}
