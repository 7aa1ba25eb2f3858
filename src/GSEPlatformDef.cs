/*
 * The platform classes that GSEPlatform reports, and the obsolete machine quality level.
 */
public enum GSEPlatformDef
{
    NotSupport,
    Android_High,
}

public enum WELLANOQualityLevel
{
    MID,
}
