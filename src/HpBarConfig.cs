/*
 * Health bar settings of a unit. HP_TYPE is the kind of bar that CSCUnitCDesc.hp_type names:
 * none, or a hero's bar (1, the type whose unit also draws no blob shadow in BGCUShadowRenderer);
 * other values get a pet's or a monster's bar.
 */
public static class HpBarConfig
{
    public enum HP_TYPE
    {
        NONE = 0,
        HERO = 1,
    }
}
