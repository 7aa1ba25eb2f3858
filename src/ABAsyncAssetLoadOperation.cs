/*
 * Asynchronous asset loads from a bundle: the bundle (with its dependencies) loads through
 * BGAssetBundleManager, then the asset loads from it. BGAssetBundleManager.Update ticks them until
 * Update returns false.
 */
using UnityEngine;

public abstract class BaseABAsyncLoadAssetOperation
{
    // true while the operation still works
    public abstract bool Update();

    public abstract bool IsDone();

    public abstract Object GetAsset();

    public abstract void Abort();
}

public class ABAsyncAssetLoadOperation<T> : BaseABAsyncLoadAssetOperation where T : Object
{
    private string bundleName;
    private string assetName;
    private AssetBundle bundle;
    private bool bundleDone;
    private AssetBundleRequest request;
    private Object asset;
    private bool isDone;

    public ABAsyncAssetLoadOperation(BGAssetBundleManager mgr, string bundleName, string assetName, string path)
    {
        this.bundleName = bundleName;
        this.assetName = assetName;
        bool loaded = BGAssetBundleManager.IsAssetBundleLoaded(bundleName);
        mgr.LoadAssetBundleAsyncWithDepby(bundleName, string.IsNullOrEmpty(path) ? assetName : path, OnBundleLoaded);
        if (loaded)
        {
            // an already loaded bundle only gains a ref; no callback follows
            BGLoadedAssetBundle loadedBundle = mgr.GetLoadedBundle(bundleName);
            OnBundleLoaded(loadedBundle != null ? loadedBundle.bundle : null);
        }
    }

    private void OnBundleLoaded(AssetBundle res)
    {
        bundle = res;
        bundleDone = true;
    }

    public override bool Update()
    {
        if (isDone)
            return false;
        if (!bundleDone)
            return true;
        if (bundle == null)
        {
            isDone = true;
            return false;
        }
        if (request == null)
        {
            request = bundle.LoadAssetAsync<T>(assetName);
        }
        if (!request.isDone)
            return true;
        asset = request.asset;
        isDone = true;
        return false;
    }

    public override bool IsDone()
    {
        return isDone;
    }

    public override Object GetAsset()
    {
        return asset;
    }

    public override void Abort()
    {
        isDone = true;
    }
}
