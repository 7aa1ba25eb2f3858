/*
 * Opens the given URL in the browser once, when it begins. It never calls DoFinish; each update
 * only returns the elapsed time.
 */
using LuaInterface;

namespace WELLANO
{
    internal class RUOPJumpToPkgDownloadPage : OperationBase
    {
        private string mUrl;

        public RUOPJumpToPkgDownloadPage(string url)
        {
            mUrl = url;
        }

        public override void OnBegin()
        {

            GSEPlatform.OpenUrlInBrowser(mUrl);
        }


        public override float OnUpdate(float deltaTime)
        {
            return deltaTime;
        }

        public override void OnCancel()
        {
        }

    }
}
