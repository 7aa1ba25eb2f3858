namespace WELRODEX
{
    // Area shape of a map trigger; the numbers are those of the Lua mirror LMAP_AREA_TYPE.
    public enum MAP_AREA_TYPE
    {
        NONE = 0,
        CIRCLE = 1,
        RECT = 2,
        FULL_MAP = 3,
    }
}
