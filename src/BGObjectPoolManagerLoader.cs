/*
 * The pool's async loaders: placeholder GameObjects that adopt an asynchronously created object
 * once its request is done (ObjectAsyncLoader), ticked by the pool's Update.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class BGObjectPoolManager
{
    private List<ObjectAsyncLoader> asyncLoaders = new List<ObjectAsyncLoader>();

    public GameObject CreateLoader(string name, AsyncPoolCreateObjectRequest request, float lifetime)
    {
        GameObject go = new GameObject(name);
        ObjectAsyncLoader loader = go.AddComponent<ObjectAsyncLoader>();
        loader.Init(request, lifetime);
        asyncLoaders.Add(loader);
        return go;
    }

    public void UpdateAsyncLoader()
    {
        for (int i = asyncLoaders.Count - 1; i >= 0; i--)
        {
            ObjectAsyncLoader loader = asyncLoaders[i];
            if (loader == null || !loader.OnUpdate())
            {
                asyncLoaders.RemoveAt(i);
            }
        }
    }

    public int GetAsyncLoadObjectCount()
    {
        return asyncLoaders.Count;
    }

    partial void UpdateAsyncLoaders()
    {
        UpdateAsyncLoader();
    }

    partial void ClearAsyncLoaders()
    {
        asyncLoaders.Clear();
    }
}
