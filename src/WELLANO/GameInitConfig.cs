/*
 * Loads the gse_conf JSON settings and turns their relative endpoint paths into absolute URLs on
 * one chosen server address. The main copy comes from GSEFileSystem.ReadFile, with a bundled
 * Resources text asset as the fallback. The constructor runs LoadConfig once. LoadConfig parses
 * that copy, keeps an appstoreurl that was already set, takes sdkaddrs from the in-package copy
 * when there is one, picks an address and calls SetBaseAddr, which puts a scheme and the address
 * in front of each endpoint. SwitchBaseAddr reloads with another sdkaddrs entry, and each reload
 * reparses the files, so prefixes are applied fresh and never stacked.
 */
using UnityEngine;
using LitJson;
using System.Text;


namespace WELLANO
{
    public class GameInitConfig
    {
        /// <summary>
        /// Filled by LitJson by matching field names. sdkaddr is overwritten by SetBaseAddr after
        /// parsing.
        /// </summary>
        public class GseConf
        {
            public class HttpConf
            {
                public string baseurl;
            }

            public string[] sdkaddrs;
            public string[] patchlistRequestPath;
            public string patchlistRequestTag;
            public string authenv;
            public string authtag;
            public string loginurl;
            public string chnlurl;
            public string bindurl;
            public string prebindurl;
            public string checkroleurl;
            public string cbulog;
            public string goodlisturl;
            public string initorderurl;
            public string payconfirmurl;
            public HttpConf httpconf;
            public string appstoreurl;

            public string sdkaddr;
        }



        public GameInitConfig()
        {
            LoadConfig();
        }

        /// <summary>
        /// Becomes true only after a config was parsed and its URLs were built. It stays false when
        /// LoadConfig finds no bytes.
        /// </summary>
        public bool IsValid { get; private set; }
        public GseConf gseConf { get; private set; }
        /// <summary>
        /// Set only in SetBaseAddr, from the first entry of patchlistRequestPath.
        /// </summary>
        public string PatchListRequestPath { get; private set; }
        public string PatchListRequestTag { get; private set; }
        public string AuthEnv { get; private set; }
        public string AuthTag { get; private set; }

  
        /// <summary>
        /// An empty bestAddress means an address is chosen by PingUtil from sdkaddrs.
        /// SwitchBaseAddr passes a non-empty one, which skips that choice.
        /// </summary>
        public void LoadConfig(string bestAddress = "")
        {

            // Reset first, so a run that finds no config bytes leaves the object marked invalid.
            IsValid = false;

            var bytes = GSEG.GSEFileSystem.ReadFileInPackage("gse_conf");
            var patchbytes = GSEG.GSEFileSystem.ReadFile("gse_conf");
            if (patchbytes == null)
            {
                TextAsset baseConf = Resources.Load<TextAsset>("Prefab/ResUpdator/gse_conf_base");
                patchbytes = baseConf.bytes;
            }

            if (patchbytes != null)
            {
                GSELog.LogImpt("gse_conf path " + GSEG.GSEFileSystem.GetAbsPath("gse_conf"));
                GSELog.LogImpt("gse_conf data " + System.Text.Encoding.UTF8.GetString(patchbytes));
                var patchjsonfile = System.Text.Encoding.UTF8.GetString(patchbytes);

                // JsonMapper builds a new GseConf, so a non-empty appstoreurl from the previous
                // load is saved here. It then replaces whatever the reparsed JSON holds.
                string appstoreurl = null;
                if (gseConf != null)
                {
                    appstoreurl = gseConf.appstoreurl;
                }

                gseConf = LitJson.JsonMapper.ToObject<GseConf>(patchjsonfile);

                if (appstoreurl != null && appstoreurl.Length > 0)
                {
                    gseConf.appstoreurl = appstoreurl;
                }

                // The in-package copy contributes only sdkaddrs. Every other field comes from the
                // patch or base copy.
                if (bytes != null)
                {
                    string jsonfile = System.Text.Encoding.UTF8.GetString(bytes);
                    var pkgConf = LitJson.JsonMapper.ToObject<GseConf>(jsonfile);
                    gseConf.sdkaddrs = pkgConf.sdkaddrs;
                }

                PatchListRequestTag = gseConf.patchlistRequestTag;
                AuthEnv = gseConf.authenv;
                AuthTag = gseConf.authtag;

                if (bestAddress.Length == 0)
                {
                    bestAddress = PingUtil.Instance.GetBestTordetraAddress(gseConf.sdkaddrs);
                }
                SetBaseAddr(bestAddress);
                IsValid = true;
            }
        }


        void SetBaseAddr(string addr)
        {
            string SYMBOL = "http://";
            if (gseConf.authenv != "dev" && Application.platform == RuntimePlatform.IPhonePlayer)
            {
                SYMBOL = "https://";
            }

            gseConf.sdkaddr = SYMBOL + addr;
            {
                PatchListRequestPath = SYMBOL + addr + gseConf.patchlistRequestPath[0];

                gseConf.loginurl = SYMBOL + addr + gseConf.loginurl;
                gseConf.chnlurl = SYMBOL + addr + gseConf.chnlurl;
                gseConf.bindurl = SYMBOL + addr + gseConf.bindurl;
                gseConf.prebindurl = SYMBOL + addr + gseConf.prebindurl;
                gseConf.checkroleurl = SYMBOL + addr + gseConf.checkroleurl;
                gseConf.cbulog = SYMBOL + addr + gseConf.cbulog;
                gseConf.goodlisturl = SYMBOL + addr + gseConf.goodlisturl;
                gseConf.initorderurl = SYMBOL + addr + gseConf.initorderurl;
                gseConf.payconfirmurl = SYMBOL + addr + gseConf.payconfirmurl;
                gseConf.httpconf.baseurl = SYMBOL + addr + gseConf.httpconf.baseurl;

            }



        }

        public void SwitchBaseAddr(int errorCount)
        {
            var arr = gseConf.sdkaddrs;

            // The error count cycles through the addresses. Example: with 3 addresses, errorCount
            // 4 picks index 1.
            string newAddress = arr[errorCount % arr.Length];
            GSELog.LogImpt("SwitchBaseAddr " + newAddress);
            // Reloading reparses the config files, so the new prefix goes onto the relative paths
            // and not onto URLs already made absolute.
            LoadConfig(newAddress);
        }

        public void OnGameRestart()
        {
        }
    }
}
