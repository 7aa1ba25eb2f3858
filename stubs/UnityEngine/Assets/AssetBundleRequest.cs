// Headless stand-in for the Unity engine: the asynchronous load requests of assets and bundles.
// The work runs at the end of the frame in which the request was made (HeadlessPlayer.Tick).
using System;

namespace UnityEngine
{
    /// <summary>Base of the stand-in's load requests: does its work once, at the next frame end.</summary>
    public class AssetLoadOperation : AsyncOperation
    {
        readonly Func<Object> m_Work;
        Object m_Result;

        internal AssetLoadOperation(Func<Object> work)
        {
            m_Work = work;
            HeadlessPlayer.onFrameEnd += Finish;
        }

        void Finish()
        {
            HeadlessPlayer.onFrameEnd -= Finish;
            m_Result = m_Work();
            SetDone();
        }

        internal Object result
        {
            get
            {
                // Reading the result before the frame ends finishes the load at once, as Unity does.
                if (!isDone) Finish();
                return m_Result;
            }
        }
    }

    public class AssetBundleCreateRequest : AssetLoadOperation
    {
        internal AssetBundleCreateRequest(Func<Object> work) : base(work) { }
        public AssetBundle assetBundle { get { return (AssetBundle)result; } }
    }

    public class AssetBundleRequest : AssetLoadOperation
    {
        internal AssetBundleRequest(Func<Object> work) : base(work) { }
        public Object asset { get { return result; } }
        public Object[] allAssets { get { var a = result; return a == null ? new Object[0] : new[] { a }; } }
    }

    public class ResourceRequest : AssetLoadOperation
    {
        internal ResourceRequest(Func<Object> work) : base(work) { }
        public Object asset { get { return result; } }
    }
}
