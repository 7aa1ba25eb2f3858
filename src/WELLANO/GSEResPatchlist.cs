/*
 * Reads the server's patch list into patch entries sorted by version, per-platform minimum package
 * versions and an obb entry, and picks what a client still has to download.
 * PatchlistPrefixStandard holds the CDN list from the prefix response. It builds the patch list
 * address from the current CDN and moves to the next CDN each time OnError is called.
 * GetSortedPatchListForDownload returns a new PatchlistStandard. That result holds either only the
 * full package entry, or the patches newer than the highest of the package, patch and obb
 * versions.
 */
using System;
using WELLANO;
using System.Collections.Generic;
using LitJson;

namespace WELLANO
{
	public class ResPatchInfo
	{
		public string verStr;
		public string url;
		public string md5;
		public int	  filesize;

		public string channel;			//if patch list editor not set channel, full package will be dispatched to use of all channels
		public string platform;

		/// <summary>
		/// ParseVerCodes fills this from verStr, and sorting and filtering compare its packed code.
		/// </summary>
		public GSEResVerInfo verInfo = new GSEResVerInfo();
	}

	public class PatchlistPrefixStandard
	{
		public string _patchlistUrl;
		private JsonData _cdnPrifix;
		public int errCount = 0;

		public string patchlistUrl
		{
			get
			{
				// When the context skips the prefix request, the stored path is used as it is.
				// Otherwise the current CDN, minus its last three characters, is put in front of
				// the path.
				if (GSEG.ResUpdateMgr.GetContext ().skipGetPrefix) {
					return _patchlistUrl;
				}
				string cdn = GetCdnPrifix ();
				cdn = cdn.Substring (0, cdn.Length - 3);
				return cdn + _patchlistUrl;
			}
			set { _patchlistUrl = value; }
		}

		public JsonData cdnPrifix
		{
			get { return _cdnPrifix; }
			set { _cdnPrifix = value; }
		}

		public string GetCdnPrifix()
		{
			if (_cdnPrifix == null)
			{
				return string.Empty;
			}
			// Rotates through the cdn array by error count: with 3 entries and errCount 4, it
			// returns entry 1.
			return _cdnPrifix["cdn"][errCount%_cdnPrifix ["cdn"].Count].ToString();
		}

		public List<string> GetAllCDNs()
		{
			List<string> list = new List<string>();
			for (int i = 0; i < _cdnPrifix ["cdn"].Count; i++) 
			{
				list.Add (_cdnPrifix ["cdn"] [i].ToString ());
			}

			return list;
		}

		public void OnError()
		{
			errCount ++;
		}
	}

	public class PatchlistStandard
	{
		public PatchlistStandard()
		{
		}
	
	
		//patchlist infomations
		List<ResPatchInfo> mPatchInfos = new List<ResPatchInfo>();								//patches need download
		Dictionary<string, GSEResVerInfo> mMinPkgVerBySdkChannel = new Dictionary<string, GSEResVerInfo>();	//pkgver need by platform
		ResPatchInfo mObbInfo = new ResPatchInfo();
		ResPatchInfo mFullPkgInfo = new ResPatchInfo();

		public List<ResPatchInfo> GetPatchInfos()
		{
			return mPatchInfos;
		}

		public ResPatchInfo GetOBBInfo()
		{
			return mObbInfo;
		}

		public ResPatchInfo GetFullPkgInfo()
		{
			return mFullPkgInfo;
		}

		public bool ParsePatchListString(string patchliststr,string patchlistPrefix)
		{
			string[] lineArray = patchliststr.Split('\n');
			for (int j = 0; j < lineArray.Length; ++j)
			{
				string[] wordinline = lineArray[j].Split(' ');
				// A #pkgver line needs exactly three tokens, and #luaand and #luaios lines are
				// ignored. An #obb line needs at least five tokens, and its url is used without
				// the prefix. Every header line is skipped once handled.
				if (wordinline.Length > 1 && wordinline[0].StartsWith("#"))
				{
					if(wordinline[0] == "#pkgver" && wordinline.Length == 3)
					{
						// The first line for a given key wins, and later lines with the same key
						// are ignored.
						if(!mMinPkgVerBySdkChannel.ContainsKey(wordinline[1]))
						{
							GSEResVerInfo ver = new GSEResVerInfo();
							ver.ParseFromString (wordinline [2]);
							mMinPkgVerBySdkChannel[wordinline[1]] = ver;
						}
					}
					else if (wordinline[0] == "#luaand" || wordinline[0] == "#luaios")
					{

					}
					else if (wordinline[0] == "#obb")
					{
						ResPatchInfo pi = new ResPatchInfo();
						pi.verStr = wordinline[1];
						pi.url = wordinline[2];
						pi.md5 = wordinline[3];
						int.TryParse(wordinline[4],out pi.filesize);
						
						ParseUrl(pi);
						ParseVerCodes(pi);
						mObbInfo = pi;
					}
					continue;
				}

				// A four-token line (version, relative path, md5, size) becomes a patch, and its
				// path gets the prefix.
				if (wordinline.Length == 4) 
				{
					//patchlist can not indicate channel, or only community code available, in these cases, each package install the full version of view, 

					ResPatchInfo pi = new ResPatchInfo();
					pi.verStr = wordinline[0];
					pi.url = patchlistPrefix + "/"+wordinline[1];
					pi.md5 = wordinline[2];
					int.TryParse(wordinline[3],out pi.filesize);
					
					ParseUrl(pi);
					ParseVerCodes(pi);
					mPatchInfos.Add (pi);
					continue;
				}

				// Any other non-empty line fails the whole parse. Entries already added are kept
				// but left unsorted.
				if(lineArray[j].Length > 0)
				{
					GSELogBase.LogErr("ResPatchListStandard error line : " + lineArray[j]);
					return false;
				}
			}

			// Sorted ascending by packed version, so patches run oldest first and the download
			// list keeps that order.
			mPatchInfos.Sort((ResPatchInfo x, ResPatchInfo y) => {
				return x.verInfo.GetVersionCode ().CompareTo (y.verInfo.GetVersionCode ());
			});
			return true;
		}
		
		public bool NeedDownloadFullPackage(GSEResVerInfo resver, string platform,string resmanChnl,string sdkChnl)
		{
			// This channel never gets a full package.
			if(resmanChnl == "pingce")
			{
				return false;
			}

			GSEResVerInfo ver = null;
			if(mMinPkgVerBySdkChannel.TryGetValue(platform,out ver))
			{
				if (ver.GetVersionCode () > resver.GetVersionCode ())
				{
					return true;
				}
				return false;
			}
			
			return false;
		}

		void ParseUrl(ResPatchInfo curInfo)
		{
			// Takes the text after the slash of the first "/patch" and splits it on dots; the
			// fifth and sixth pieces become channel and platform. For example,
			// patch.1.4.1.chn.and.zip gives channel chn and platform android. Fewer than six
			// pieces throws.
			string[] urlparts = curInfo.url.Substring(curInfo.url.IndexOf ("/patch")+1).Split('.');

			curInfo.channel = urlparts [4];
			curInfo.platform = urlparts [5];
			
			if (curInfo.platform == "and" || curInfo.platform == "ad") 
			{
				curInfo.platform = "android";
			}
		}

		void ParseVerCodes(ResPatchInfo curInfo)
		{
			curInfo.verInfo.ParseFromString (curInfo.verStr);
		}

		//请确保patch的patchlist是正确的，否则混合整包和patch时version高的最先下载是不正确的
		//!pkgver和obbver一样会被patchlist编辑器修改
		public PatchlistStandard GetSortedPatchListForDownload(GSEVerManifest pkgManifest,GSEVerManifest patchManifest)
		{
			// The result is always a fresh list. The full-package check below fixes the platform
			// to win and passes the package channel for both channel arguments.
			PatchlistStandard sortedPatchList = new PatchlistStandard();

			//full package
			if (NeedDownloadFullPackage (pkgManifest.GetVerInfo(), "win", pkgManifest.GetChannel(),pkgManifest.GetChannel()))
			{
				sortedPatchList.mFullPkgInfo = this.mFullPkgInfo;
				return sortedPatchList;
			}

			GSEResVerInfo verSetted = new GSEResVerInfo();
			verSetted.CopyFrom(pkgManifest.GetVerInfo());
			if (verSetted.GetVersionCode() < patchManifest.GetVerInfo().GetVersionCode())
			{
				verSetted.CopyFrom(patchManifest.GetVerInfo());
			}

			//only add 1 obb
			if (pkgManifest.NeedOBBDownload() && verSetted.GetVersionCode() < mObbInfo.verInfo.GetVersionCode())
			{
				// An obb newer than the base raises the base to the obb version, so patches it
				// covers are skipped. The obb entry itself is not copied into the result.
				verSetted.CopyFrom(mObbInfo.verInfo);

			}

			//patchlist's patches
			for (int i = 0; i < this.mPatchInfos.Count; ++i)
			{
				if (this.mPatchInfos[i].verInfo.GetVersionCode() > verSetted.GetVersionCode())
				{
					sortedPatchList.mPatchInfos.Add(this.mPatchInfos[i]);
				}
			}

			return sortedPatchList;
		}

		/// <summary>
		/// The int sizes are summed as a long, and the obb counts only when its size is positive.
		/// </summary>
		public long GetTotalPatchDownloadSizeBytes()
		{
			long sizetotal = 0;
			for (int i = 0; i < mPatchInfos.Count; ++i)
			{
				sizetotal += mPatchInfos[i].filesize;
			}

			if (mObbInfo.filesize > 0)
			{
				sizetotal += mObbInfo.filesize;
			}
			return sizetotal;
		}
	}
}
