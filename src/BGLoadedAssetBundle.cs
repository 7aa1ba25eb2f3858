using UnityEngine;

// A loaded asset bundle with the number of users that hold it.
public class BGLoadedAssetBundle
{
    public AssetBundle bundle;
    public int refCount;

    public BGLoadedAssetBundle(AssetBundle bundle, int refCount)
    {
        this.bundle = bundle;
        this.refCount = refCount;
    }
}
