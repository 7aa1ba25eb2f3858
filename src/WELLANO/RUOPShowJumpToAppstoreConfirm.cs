/*
 * Fetches the data for the "jump to app store" prompt. OnBegin sends a type=13 request to the
 * configured base URL. For the "herou" channel it also requests a sub-channel store config from
 * the CDN. OnUpdate handles the store config first, replacing appstoreurl with the entry for the
 * channel id from the Java side. Only after that, once the main request is done, it sends
 * RUE_SHOW_JUMP_TO_APPSTORE_CONFIRM with the parsed JSON and finishes, so the event always sees
 * the final store URL.
 */
using System;
using LitJson;
using UnityEngine;

namespace WELLANO
{
    internal class RUOPShowJumpToAppstoreConfirm : OperationBase
    {
        WWW www;
        WWW wwwAppStoreUrl;
        private ResUpdateContext UpdateContext;

        public RUOPShowJumpToAppstoreConfirm(ResUpdateContext updateContext)
        {
            UpdateContext = updateContext;
        }

        public override float OnUpdate(float deltaTime)
		{
			// Returning early while the store config is pending also holds back the main result,
			// even if it has already arrived.
			if (wwwAppStoreUrl != null)
			{
				if (!wwwAppStoreUrl.isDone)
				{
					return deltaTime;
				}
				try
				{
					if (wwwAppStoreUrl.error == null || wwwAppStoreUrl.error == string.Empty)
					{
						GSELog.LogImpt("RUOPShowJumpToAppstoreConfirm wwwAppStoreUrl res = " + wwwAppStoreUrl.text);
						JsonData jsonSubChannelUrls = JsonMapper.ToObject(wwwAppStoreUrl.text);
						int channelId = GSEJavaBridge.CallStaticRetMethod<int>("com.jaltenex.herouImpl.HerouHelper", "getChannelId");
						// The configured URL is kept when the JSON has no key for this channel id.
						// Errors are logged, and the request is disposed either way.
						if (jsonSubChannelUrls.Keys.Contains(channelId.ToString()))
						{
							GSEG.GameInitConfig.gseConf.appstoreurl = jsonSubChannelUrls[channelId.ToString()].ToString();
						}
						GSELog.LogImpt("RUOPShowJumpToAppstoreConfirm chnlID = " + channelId + " gseConf.appstoreurl = " + GSEG.GameInitConfig.gseConf.appstoreurl);
					}
				}
				catch (Exception e)
				{
					GSELog.LogImpt(e.ToString());
				}

				wwwAppStoreUrl.Dispose();
				wwwAppStoreUrl = null;
			}

			if (www != null && www.isDone)
            {
                JsonData jsonData = null;
                try
                {
                    // On an HTTP error or a parse failure, jsonData stays null but the event is
                    // still sent, so the listener must accept null.
                    if (www.error == null || www.error == string.Empty)
                    {
                        GSELog.LogImpt("RUOPShowJumpToAppstoreConfirm res = " + www.text);
                        jsonData = JsonMapper.ToObject(www.text);
                    }
                }
                catch (Exception e)
                {
                    GSELog.LogImpt(e.ToString());
                }

                GSEG.ResUpdateMgr.InternalSendMessageToCallback(ResUpdatorEvent.RUE_SHOW_JUMP_TO_APPSTORE_CONFIRM, 0, 0, jsonData);
                DoFinish();
                www.Dispose();
                www = null;
            }

            return deltaTime;
        }

        public override void OnBegin()
		{
			string httpurl = GSEG.GameInitConfig.gseConf.httpconf.baseurl;
			// The language has dashes turned into underscores, for example "en-US" becomes
			// "en_US".
			httpurl += "?type=13" +
						"&app_channel=" + UpdateContext.LocalVerManifest.GetChannel() +
						"&language=" + tordetra.Helper.getLanguage().Replace("-", "_") +
						"&env=" + GSEG.GameInitConfig.gseConf.authtag +
						"&is_force=1" +
						"&version=" + LuaUtil.GetGameVersionForServer() +
						"&platform=" + tordetra.Helper.getPlatform();

			GSELog.LogImpt("RUOPShowJumpToAppstoreConfirm url " + httpurl);
			www = new WWW(httpurl);

			if (U1G.GSEGameInit.GetGameChannel() == "herou")
			{
				string cdnUrl = GSEG.ResUpdateMgr.GetContext().PatchlistPrefixInfo.GetCdnPrifix();
				// Drops the last three characters of the CDN prefix before appending authtag and
				// the file name; a 20-character prefix keeps its first 17. A prefix shorter than
				// three characters makes Substring throw.
				cdnUrl = cdnUrl.Substring(0, cdnUrl.Length - 3);
				wwwAppStoreUrl = new WWW(cdnUrl + GSEG.GameInitConfig.gseConf.authtag + "/subchnlstore.config");
			}
		}

        public override void OnCancel()
        {
        }
    }
}
