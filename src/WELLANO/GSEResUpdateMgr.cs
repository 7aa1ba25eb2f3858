/*
 * Steps of the resource update flow. Each step is an OperationBase that works in OnBegin and
 * OnUpdate and ends by calling DoFinish, and all steps share state through a ResUpdateContext. The
 * environment step refreshes the local manifest, snapshots it as the old one and reports device
 * details. The prefix step asks the configured server for the CDN list, retrying through the other
 * base addresses, and uses the JSON reply to fill the patch list path and the current and base
 * versions. The check step resets the file search folders and has the context rebuild the download
 * list.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using LitJson;

namespace WELLANO
{
	internal class RUOPTodo : OperationBase
	{
		/// <summary>
		/// Logs the given text when created and finishes as soon as it begins, doing nothing else.
		/// </summary>
		public RUOPTodo(string todo)
		{
			GSELogBase.LogErr("RUOPTodo : " +todo);
		}

		public override void OnBegin()
		{
			DoFinish ();
		}
		
		public override float OnUpdate(float deltaTime)
		{
			return deltaTime;
		}
		
		public override void OnCancel()
		{
		}
	};

	
	//Get local envirment info
	internal class RUOPInitUpdateEnvironment : OperationBase
	{
		public ResUpdateContext UpdateContext;
		public int ErrCode = 0;

		public RUOPInitUpdateEnvironment(ResUpdateContext ctx)
		{
			this.UpdateContext = ctx;
		}
		
		public override void OnBegin()
		{
			UpdateContext.RefreshVerManifest(null,false);

			// The error code is only recorded, and the step still continues and finishes.
			if (GSEPlatform.GetSystemMemoryMB () <= 600 && Application.platform == RuntimePlatform.IPhonePlayer) 
			{
				ErrCode = 21011;
			}

			// Copied after the refresh above, so the old manifest holds the local version as it
			// stands before any download.
			UpdateContext.OldVerManifest.CopyFrom(UpdateContext.LocalVerManifest);

			Dictionary<string,string> param = new Dictionary<string, string>();
			param.Add ("type", "prelogin");
			param.Add ("stage","init_environment");
			param.Add ("udid",tordetra.Helper.getUDID());
			param.Add ("region",tordetra.Helper.getRegion());
			param.Add ("language",tordetra.Helper.getLanguage());
			param.Add ("deviceModel",tordetra.Helper.getDeviceModel());
			param.Add ("platform",tordetra.Helper.getPlatform());
			param.Add ("os",tordetra.Helper.getOS());
			param.Add ("osVer",tordetra.Helper.getOSVer());
			U1ReportMgr.reportCbuLog (param);

			DoFinish ();
		}
		
		public override float OnUpdate(float deltaTime)
		{
			return deltaTime;
		}
		
		public override void OnCancel()
		{
		}
	}

	public class RUOPGetPatchPrefix : OperationBase
	{
		private GSEFileDownloader mFD;
		public int ErrorCode = 0;
		public ResUpdateContext UpdateContext;
		public bool isReview;
		public string httpErrMsg = string.Empty;

		int retryCount = 0;
		float retryWait = 2;

		public RUOPGetPatchPrefix(ResUpdateContext ctx)
		{
			UpdateContext = ctx;
		}
		
		void StartGet()
		{
			// Built from the configured request path, the request tag and the device region.
			string host = GSEG.GameInitConfig.PatchListRequestPath + "&tag=" + GSEG.GameInitConfig.PatchListRequestTag + "&region=" + tordetra.Helper.getRegion () + "&";
			GSELog.LogImpt ("RUOPGetPatchPrefix begin patchRequestPath:" + host);

			// Each attempt uses a new downloader with resume off, so a retry starts from scratch.
			mFD = new GSEFileDownloader();
			mFD.canResume = false;
			mFD.StartGetString(host);
			mFD.SetRetryCount(1);//We retain the one level temporarily, and retry the next round at the next level of gseconf.
			GSEG.ResUpdateMgr.InternalSendMessageToCallback(ResUpdatorEvent.RUE_CHECK_UPDATE_BEGIN,0,0,null); //send check bing event,show check dialog
		}

		public override void OnBegin()
		{
			// The config is loaded first because StartGet reads the request path and tag from it.
			GSEG.GameInitConfig.LoadConfig (string.Empty);
			StartGet ();
		}

		// retry all addrs
		public override float OnUpdate(float deltaTime)
		{
			// While in error, the step waits two seconds of accumulated frame time, then switches
			// to the next base address and starts again. With 3 sdkaddrs, the retries run with
			// retryCount 1 to 4, and the next error after that sets 21009 and finishes.
			if (mFD.HasError())//After the cycle, you need to change the address
			{
				if(retryCount <= GSEG.GameInitConfig.gseConf.sdkaddrs.Length)
				{
					retryWait -= deltaTime;
					if(retryWait <= 0)
					{
						retryCount ++;
						GSEG.GameInitConfig.SwitchBaseAddr(retryCount);//Switch to the next address
						retryWait = 2;
						StartGet(); //Re-request PatchPrefixcache
					}
				}
				else
				{
					ErrorCode = 21009;
					httpErrMsg = mFD.errorMsg;
					GSELogBase.LogErr("RUOPGetPatchPrefix has error " + ErrorCode);
					DoFinish();
				}
			}
			else if (mFD.IsDone())
			{
				string response = string.Empty;
				string chars = mFD.GetStringResponse();
				GSELog.LogImpt ("RUOPGetPatchPrefix response: " +chars);

				// Copies the response up to the first NUL character.
				for (int i=0;i<chars.Length; ++i)
				{
					if (chars[i]==0x0)
					{
						break;
					}
					response+=chars[i];
				}

				if (response == null) 
				{
					this.ErrorCode = 21009;
					GSELogBase.LogErr("RUOPGetPatchPrefix response: " + chars);
					DoFinish();
					return deltaTime;
				}
				try
				{
					U1ReportMgr.reportNewDeviceLaunches("Getpatchprefix");

					JsonData jsonData = JsonMapper.ToObject(response);
					JsonData jsonCdn = jsonData["info"];
					// The whole info object is kept, and GetCdnPrifix picks its current cdn entry
					// from it.
					UpdateContext.PatchlistPrefixInfo.cdnPrifix = jsonCdn;
					string cdn = UpdateContext.PatchlistPrefixInfo.GetCdnPrifix();
					cdn = cdn.Substring(0,cdn.Length-3);

					//encode Path to prefix:	patchlist  encode to request path
					//遗告: 直连的patch.path必须以'/'开头,它前面没有朝向其它机器的地址
					if(jsonCdn.Keys.Contains("review") && jsonCdn["review"].ToString() == UpdateContext.PkgVerManifest.GetVersionCodeForServer().ToString())
					{
						// Review mode applies when info.review equals the package version in
						// server form, such as 10040001 for package 1.4.1.x. In that mode the
						// review patch list is fetched instead of the one under the auth tag.
						isReview = true;
						UpdateContext.PatchlistPrefixInfo.patchlistUrl = "/review/patchlist_"+GSEG.GameInitConfig.PatchListRequestTag+".txt";
					}
					else
					{
						isReview = false;
						UpdateContext.PatchlistPrefixInfo.patchlistUrl = "/" + GSEG.GameInitConfig.AuthTag + "/patchlist_"+GSEG.GameInitConfig.PatchListRequestTag+".txt";
					}
					
					if(jsonCdn.Keys.Contains("appstore_url"))
					{
						string url = jsonCdn["appstore_url"].ToString();
						if(url.Length > 0)
						{
							GSEG.GameInitConfig.gseConf.appstoreurl = url;
						}
					}

					// Prefixed with "ver:" because the manifest parser expects key:value pairs.
					UpdateContext.PatchBaseVerManifest.ParseFromString("ver:" + jsonCdn["ver_base"].ToString() );
					// Outside review, the current version comes from the server. In review, the
					// package version is used, and the second argument is true only when the
					// package is newer than the installed patch.
					if(!isReview)
					{
						UpdateContext.RefreshVerManifest(jsonCdn["ver_current"].ToString(),false);
					}
					else
					{
						//修正在更新较高patch版本时，新包在下面忽略下载patchinfo，直接下载整包。
						if (UpdateContext.PkgVerManifest.isVersionHigherThan (UpdateContext.PatchVerManifest)) {
							UpdateContext.RefreshVerManifest (UpdateContext.PkgVerManifest.GetVersionString (),true);
						} else {
							UpdateContext.RefreshVerManifest (UpdateContext.PkgVerManifest.GetVersionString (),false);
						}
					}
				}
				catch(Exception)
				{
					// A missing key or bad JSON ends up here. The step still sends the begin event
					// and finishes, with ErrorCode 21010 set.
					this.ErrorCode = 21010;
				}
				
				GSEG.ResUpdateMgr.InternalSendMessageToCallback(ResUpdatorEvent.RUE_CHECK_UPDATE_BEGIN,0,0,null);//show check bing dialog
				
				DoFinish();
			}
			
			return deltaTime;
		}
		
		public override void OnCancel()
		{
		}
	}

	//Check patch and package
	internal class RUOPCheckVerManifest : OperationBase
	{
		public ResUpdateContext UpdateCtx;

		public PatchlistStandard PatchList;
		public PatchlistStandard PatchListForDownload;

		public RUOPCheckVerManifest(PatchlistStandard patchlist, ResUpdateContext ctx)
		{
			PatchList = patchlist;
			this.UpdateCtx = ctx;
		}

		public override void OnBegin()
		{
			// The search folders are reset and Application.dataPath is put first before the
			// context rebuilds the download list.
			GSEG.GSEFileSystem.ResetAll();
			GSEG.GSEFileSystem.AddSearchFolderInFront (Application.dataPath);

			UpdateCtx.RefreshPatchlistToDownload();
			DoFinish();
		}
		
		public override float OnUpdate(float deltaTime)
		{
			return deltaTime;
		}
		
		public override void OnCancel()
		{
		}
	}

	//unity www(WWW) to extract file from StreamingAssets
	internal class WWWFileExtractor : GSEMonoBehaviour
	{
	    /// <summary>
	    /// Parallel lists where index i pairs a source with its destination, so AddExtractTask
	    /// always adds to both together.
	    /// </summary>
	    List<string>    mListSrc = new List<string>();
	    List<string>    mListDst = new List<string>();

	    public void AddExtractTask(string srcpath, string dstfile)
        {
            mListSrc.Add(srcpath);
            mListDst.Add(dstfile);
        }

	    public void StartExtract()
	    {
            StartCoroutine(LoadFile());
        }

        /// <summary>
        /// Extracts one file at a time: each request is awaited and, if it loaded, written before the next starts.
        /// Count is read on every pass, so tasks added during extraction are also processed.
        /// </summary>
        IEnumerator LoadFile()
	    {
	        for (int i = 0; i < mListSrc.Count; ++i)
	        {
	            string srcpath = mListSrc[i];
	            string dstpath = mListDst[i];

	            WWW www = new WWW(srcpath);
	            yield return www;
	            if (www.isDone && string.IsNullOrEmpty(www.error))
	            {
					// File.WriteAllBytes replaces any existing file at the destination.
					File.WriteAllBytes(dstpath,www.bytes);
	            }

				// The progress event is posted through the main-thread scheduler with the index
				// and the total count.
				GSEG.Scheduler.RunFunctionOnMainThread(delegate {
                     GSEG.ResUpdateMgr.InternalSendMessageToCallback(ResUpdatorEvent.RUE_EXTRACT_PROGRESS,i,mListSrc.Count,null);						 
	            });
	        }
	    }
    }
}
