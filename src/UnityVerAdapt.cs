using UnityEngine;

public class UnityVerAdapt
{

    /// <summary>
    /// 清理缓存
    /// </summary>
    public static void Caching_ClearCache()
    {
#if UNITY_5_6_OR_NEWER
        Caching.ClearCache();
#else
        if(Caching.ready)
        {
            Caching.CleanCache();
        }
#endif
    }
}
