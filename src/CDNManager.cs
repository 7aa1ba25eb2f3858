/*
 * Rewrites download URLs so their host part is replaced by a preferred CDN host, and builds
 * host-free keys for the file cache. Init creates the CDN store and starts RefreshPatchCDN. That
 * coroutine fetches the patch list, stores each CDN's host via SetCDNs and ranks the hosts with
 * CalCdnPings. MatchBestCDN then puts the first-ranked host into a URL through SplitUrlPath, which
 * treats the first path segment after the scheme as the host. Until a refresh succeeds, the store
 * holds only an empty host, so MatchBestCDN returns URLs unchanged.
 */
using UnityEngine;
using System;
using System.Net.Sockets;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using LitJson;
using System.Text.RegularExpressions;

public class CDNManager : ScriptableObject
{
    /// <summary>
    /// Result of SplitUrlPath: the matched scheme prefix plus the rest split on '/', with index 0
    /// being the host; GetUrl rejoins them, so replacing bodySplit[0] swaps only the host.
    /// </summary>
    public class UrlSplit
    {
        public string httpHead = null;
        public string[] bodySplit = null;
        public string GetUrl()
        {
            return httpHead + string.Join("/", bodySplit);
        }
    }

    /// <summary>
    /// Holds CDN hosts and, once CalCdnPings succeeds, pingSortIndex, an array of indexes into
    /// _CDNs in the order PingUtil returned the hosts, first entry first.
    /// </summary>
    class CDNsInfo
    {
        List<string> _CDNs = new List<string>();
		Dictionary<int, int> pingRes = new Dictionary<int, int>() ;
        int[] pingSortIndex = null;
        public CDNsInfo()
        {
            // A single empty host makes GetCDN return an empty string before any list is set,
            // which MatchBestCDN treats as leaving the URL alone.
            _CDNs.Add(string.Empty);
        }
        public void SetCDNs(List<string> cdns)
        {
            _CDNs.Clear();
            for (int i = 0; i < cdns.Count; i++)
            {
                var ssp = CDNManager.SplitUrlPath(cdns[i]);
                _CDNs.Add(ssp.bodySplit[0]);
            }
        }

        public string GetCDN(int index = 0)
        {
			try
			{
				// Before CalCdnPings succeeds, the first stored host is returned whatever the
				// index.
				if (pingSortIndex == null)
				{
					Debug.LogWarning("没有计算ping，默认返回第一个cdn");
					return _CDNs[0];
				}
				// An index past the sorted list, or a -1 entry for a host that IndexOf could not
				// find, throws here and yields an empty string.
				return _CDNs[ pingSortIndex[index] ].ToString();
			}
			catch(Exception e)
			{
				GSELog.LogWarn(e.ToString());
				return string.Empty;
			}
        }
		public int GetCdnPing(int index = 0)
		{
			if(_CDNs.Count < 1)
			{
				return int.MaxValue;
			}
			if (pingSortIndex == null)
			{
				Debug.LogWarning("没有计算ping，默认返回无穷大");
				return int.MaxValue;
			}
			return pingRes[ pingSortIndex[index]];
		}
        public int GetCDNsCount()
        {
            // Reports zero until pings have been computed, even when hosts are stored.
            if (pingSortIndex == null)
            {
                return 0;
            }
            return pingSortIndex.Length;
        }
        public void AddNewCDN(string url)
        {
            string urlHead = CDNManager.SplitUrlPath(url).bodySplit[0];

            //新地址可以及时更新,无需重启游戏
            if (!_CDNs.Contains(urlHead))
            {
                _CDNs.Add(urlHead);
				CalCdnPings();
            }
        }
		//计算各个cdn的ping
		public void CalCdnPings()
		{
			try
			{
				// Every host starts at int.MaxValue in pingRes, keyed by its _CDNs index.
				pingRes = new Dictionary<int, int>();
				for (int i = 0; i < _CDNs.Count; i++)
				{
					pingRes[i] = int.MaxValue;
				}
				for (int i = 0; i < _CDNs.Count; i++)
				{
					var cdnP = CDNManager.SplitUrlPath(_CDNs[i]);
					string preCdn = cdnP.bodySplit[0];
				}
                //这里直接计算， 早期对ping值的计算可以用线程方式，目前没必要了
                List<string> bestCDNs = U1MonoSingleton<PingUtil>.Instance.GetBestCDNAddressList(_CDNs.ToArray());
                
                
                // The order of bestCDNs defines the ranking: pingSortIndex[0] is the _CDNs index
                // of the first host returned.
                this.pingSortIndex = new int[bestCDNs.Count];
                for (int i = 0; i < bestCDNs.Count; i++)
                {
                    int findid = _CDNs.IndexOf(bestCDNs[i]);
                    this.pingSortIndex[i] = findid;
                }
			}
			catch(Exception e)
			{
				GSELog.LogWarn(e.ToString());
            }
        }
    }

    static Regex httpHeadRegex = new Regex("^http[^/]*/*");
    private static CDNsInfo _cdnInfos = null;

    //游戏启动时先初始化CDN,查看游戏最佳CDN
    public static void Init()
    {
		_cdnInfos = new CDNsInfo();
        CoroutineUtil.StartGlobalCoroutine(RefreshPatchCDN());
    }
    //目前用于获取最佳CDN,所以只返回都有的即可
    public static string MatchBestCDN(string url)
    {
        // When this returns 0 the URL is passed through untouched.
        if (U1G.GSEGameInit.GetGameVersionForServer() == 0)
        {
            return url;
        }
        url = url.Trim();
        // Requires Init to have run, since _cdnInfos is null before that.
        string bestCDN = _cdnInfos.GetCDN(0);
        if (bestCDN.Length > 0)
        {
            return ChangeCDN(url, bestCDN);
        }
        return url;
    }

    public static string GetUrlAbstract(string url)
    {
        UrlSplit us = SplitUrlPath(url);
        // Replacing the host with a fixed value makes the same path on different CDNs produce one
        // key, which FileCacheMgr uses for its cache entries.
        us.bodySplit[0] = "127.0.0.1";
        return us.GetUrl();
    }

    static string ChangeCDN(string url, string replaceCDN)
    {
        UrlSplit us = SplitUrlPath(url);
        us.bodySplit[0] = replaceCDN;
        return us.GetUrl();
    }

    public static UrlSplit SplitUrlPath(string url)
    {
        url = url.Replace("\\", "/");  //patchlist反回了错误的URL，需要手动Replace了

        int httpheadmatchlength = httpHeadRegex.Match(url).Length;
        
        string httpHead = url.Substring(0, httpheadmatchlength);
        string bodyUrl = url.Substring(httpheadmatchlength);

        string[] splitDatas = bodyUrl.Split('/');
        return new UrlSplit()
        {
            httpHead = httpHead,
            bodySplit = splitDatas
        };
    }
    
    /// <summary>
    /// 用来更新patchlist方式获取的CDN列表和IP地址
    /// </summary>
    public static IEnumerator RefreshPatchCDN()
    {
        GSEG.GameInitConfig.LoadConfig(string.Empty);
        // The query is built from the config's request path and tag plus the region, so LoadConfig
        // must run first.
        string patchRequestPath = GSEG.GameInitConfig.PatchListRequestPath + "&tag=" + GSEG.GameInitConfig.PatchListRequestTag + "&region=" + tordetra.Helper.getRegion() + "&";
        GSELog.LogImpt("RefreshCDN begin patchRequestPath:" + patchRequestPath);
        GSEFileDownloader gfd = new GSEFileDownloader();
        gfd.StartGetString(patchRequestPath);
        GSEG.ResUpdateMgr.InternalSendMessageToCallback(WELLANO.ResUpdatorEvent.RUE_CHECK_UPDATE_BEGIN);
        // Polls once per frame until the download finishes; the coroutine sets no timeout of its
        // own.
        while (!gfd.IsDone()) { yield return null; }
        if (gfd.HasError())
        {
            GSELog.LogImpt("RefreshCDN has error " + gfd.errorMsg);
        }
        else if (gfd.IsDone())
        {
            string str = string.Empty;
            string responseStr = gfd.GetStringResponse();
            GSELog.LogImpt("RefreshCDN response: " + responseStr);
            //这里移除字符串尾部非法字符串
            for (int i = 0; i < responseStr.Length; i++)
            {
                // Everything from the first NUL character on is dropped.
                if(responseStr[i]=='\0')
                {
                    break;
                }

                str += responseStr[i];
            }
            if (str == null)
            {
                GSELog.LogImpt("RefreshCDN has error jsondata = null(" + gfd.errorMsg + ")");
            }
            else
            {
                try
                {
                    JsonData jsData = LitJson.JsonMapper.ToObject(str);
                    // A status of "-1" is only logged; the info field is still read below.
                    if ("-1".Equals(jsData["status"].ToString()))  //sample 请求状态为失败
                    {
                        GSELogBase.LogErr("RefreshCDN has error jsData is err (state = -1) : " + jsData["msg"].ToString());
                    }
                    JsonData info = jsData["info"];
                    WELLANO.PatchlistPrefixStandard ps = new WELLANO.PatchlistPrefixStandard();
                    ps.cdnPrifix = info;
                    // If parsing throws before this line, the previous hosts and ranking stay in
                    // place.
                    _cdnInfos.SetCDNs(ps.GetAllCDNs());
                    _cdnInfos.CalCdnPings();
                }
                catch (Exception e) { Debugger.LogWarning(e.ToString()); }
            }
        }
    }
}
