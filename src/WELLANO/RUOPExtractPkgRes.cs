/*
 * An update operation that seeds the patch folder from the installed package. Extraction is needed
 * when the package manifest is newer than the local one, or when either manifest is invalid. On
 * Android it copies every file listed in the package's files.txt out of the APK, then writes the
 * package manifest into the patch folder. On other platforms it only wipes and recreates the patch
 * folder and writes the manifest. The work runs on a thread pool through ThreadPoolTask, and
 * OnUpdate polls mDone and ErrorCode on the main thread to refresh the context and finish.
 */
using System;
using System.IO;
using UnityEngine;

namespace WELLANO
{
	internal class RUOPExtractPkgRes	: OperationBase
	{

		public RUOPExtractPkgRes(ResUpdateContext ctx)
		{
			UpdateContext = ctx;
		}

		/// <summary>
		/// ErrorCode is written by the worker thread and read by OnUpdate. subErrorCode keeps the
		/// last CopyFileOverwrite result.
		/// </summary>
		public int ErrorCode = 0;
		public int subErrorCode = 0;
		ThreadPoolTask mTask;
		/// <summary>
		/// Set through the main-thread scheduler, not directly by the worker.
		/// </summary>
		bool mDone = false;
		public ResUpdateContext	UpdateContext;

		public bool IgnoreValidate = false;

		GSEVerManifest verMan = new GSEVerManifest();


        /// <summary>
        /// On Android it returns ExtractFileFromApk's code. Elsewhere it deletes the target and
        /// copies the source if it exists. It returns 0 even when the source is missing.
        /// </summary>
        static int CopyFileOverwrite(string srcpath, string dstpath)
        {

			if(Application.platform == RuntimePlatform.Android)
			{
				return GSEAndroidUtil.ExtractFileFromApk(AndroidFileReader.PathInApk2RelPath(srcpath), dstpath);
			}
			else
			{

				if (File.Exists(dstpath))
				{
					File.Delete(dstpath);
				}

				if (File.Exists(srcpath))
				{
					File.Copy(srcpath, dstpath, true);
				}

				return 0;
			}
        }

		public override void OnBegin()
		{
			// The shortcut still reloads the manifests, then finishes without extracting or
			// sending any extract events.
			if (ResUpdateMgr.CanIgnoreResUpdateLogic())
			{
				UpdateContext.RefreshVerManifest(null, false);
				DoFinish();
				return;
			}
			SetTimeout(-1);
			GSEG.ResUpdateMgr.InternalSendMessageToCallback(ResUpdatorEvent.RUE_EXTRACT_BEGIN, 0, 0);
			// Loads the package, patch and local manifests that the worker compares below.
			UpdateContext.RefreshVerManifest(null, false);
			// Read here on the main thread and captured by the task delegate.
			var isAndroid = Application.platform == RuntimePlatform.Android;

			ThreadPoolTask.TaskImpl taskimpl = delegate ()
			{
				try
				{
					GSELog.LogImpt(" RUOPExtractPkgRes Extract Task Begin");
					var usePatchFolder = false;

					var patchResManPath = GSEFileUtil.CombinePath(new string[] { GSEFileUtil.GetPatchPath(), ResUpdateMgr.VerManifestFileName });

					// Example: a package version not higher than the local one skips extraction. A
					// higher package version, or an invalid manifest, extracts.
					if (UpdateContext.PkgVerManifest.IsValid() && UpdateContext.LocalVerManifest.IsValid()
						&& ! UpdateContext.PkgVerManifest.isVersionHigherThan(UpdateContext.LocalVerManifest)) {
						GSELog.LogImpt(" RUOPExtractPkgRes usePatchFolder = true");
						usePatchFolder = true;
					}
					else
                    {
						GSELog.LogImpt(" RUOPExtractPkgRes usePatchFolder = false");
					}


					if (!usePatchFolder)
					{

						if (isAndroid)
						{

							var patchPath = GSEFileUtil.GetPatchPath();
							var streamingAssetPath = GSEFileUtil.GetStreamingAssetsPath();

							GSELog.LogImpt("RUOPExtractPkgRes create folder1");
							if (!Directory.Exists(patchPath))
							{
								Directory.CreateDirectory(patchPath);
							}

							// Plain concatenation relies on both folder paths ending with a
							// separator.
							string infile = streamingAssetPath + "files.txt";
							string outfile = patchPath + "files.txt";
							GSELog.LogImpt("RUOPExtractPkgRes delete file1");
							if (File.Exists(outfile))
							{
								File.Delete(outfile);
							}

							GSELog.LogImpt("RUOPExtractPkgRes copying file2");
							CopyFileOverwrite(infile, outfile);
							GSELog.LogImpt("RUOPExtractPkgRes infile:" + infile);
							GSELog.LogImpt("RUOPExtractPkgRes outfile:" + outfile);

							if (File.Exists(outfile))
							{

								GSELog.LogImpt("RUOPExtractPkg Extract File Begin");
								string[] files = File.ReadAllLines(outfile);
								for (int i = 0; i < files.Length; i++)
								{

									// Only the first '|'-separated field of each line is used, as
									// a relative path.
									string[] strs = files[i].Split('|');
									infile = streamingAssetPath + strs[0];
									outfile = patchPath + strs[0];
									{
										GSELog.LogImpt("Extract File:>" + infile + " >> " + outfile);
										string dirPath = Path.GetDirectoryName(outfile);
										if (!Directory.Exists(dirPath))
										{
											Directory.CreateDirectory(dirPath);
										}
										// A nonzero copy result aborts the rest with ErrorCode
										// 21006. mDone is never set, so OnUpdate ends on the
										// error.
										subErrorCode = CopyFileOverwrite(infile, outfile);
										if (subErrorCode != 0)
                                        {
											ErrorCode = 21006;
											return;
                                        }

										// The loop variable is copied so each queued callback
										// reports its own 0-based index. Example: the last file
										// reports files.Length - 1 of files.Length.
										int progressIndex = i;
										GSEG.Scheduler.RunFunctionOnMainThread(delegate ()
										{
											GSEG.ResUpdateMgr.InternalSendMessageToCallback(ResUpdatorEvent.RUE_EXTRACT_PROGRESS, progressIndex, files.Length);
										}
										);
									}
								}
								// The manifest is written only after every listed file was copied,
								// so an aborted extraction leaves no new manifest.
								File.WriteAllText(patchResManPath, UpdateContext.PkgVerManifest.ToString());
							}
							else
							{
								GSELog.LogImpt("RUOPExtractPkg No file.txt in pkg!!!");
							}
						}
						else
						{
							// Requires a valid package manifest with a nonzero version code and a
							// files.txt in streaming assets. No files are copied on this path.
							if (UpdateContext.PkgVerManifest.IsValid() 
                                && UpdateContext.PkgVerManifest.GetVersionCode() != 0
                                && File.Exists(GSEFileUtil.CombinePath(new string[] { GSEFileUtil.GetStreamingAssetsPath(), "files.txt" })))
							{

								GSELog.LogImpt("RUOPExtractPkgRes remove patch folder");
								GSEFileUtil.RemoveFolder(GSEFileUtil.GetPatchPath());
								GSELog.LogImpt("RUOPExtractPkgRes create patch folder");
								GSEFileUtil.CreateFolder(GSEFileUtil.GetPatchPath());

								File.WriteAllText(patchResManPath, UpdateContext.PkgVerManifest.ToString());
							}
						}
						GSELog.LogImpt("ProcExtractRes extract done");

					} else
					{
						GSELog.LogImpt("RUOPExtractPkg No Nedd Extract");
					}


					if (LuaUtil.NeedUseCSharpUpgradeLogic())
					{
						GSEG.GSEFileSystem.AddSearchFolderInFront(GSEFileUtil.GetObbDataPath());
						GSEG.GSEFileSystem.AddSearchFolderInFront(GSEFileUtil.GetPatchPath());
					}

					// mDone is set on the main thread, where OnUpdate reads it.
					GSEG.Scheduler.RunFunctionOnMainThread(delegate ()
					{
						mDone = true;
					}
					);
				}
				catch (Exception e)
                {
					// Any exception ends the work with ErrorCode 21006, and OnUpdate then finishes
					// the operation.
					GSELogBase.LogErr(e.ToString());
					ErrorCode = 21006;

				}
			};

			mTask = new ThreadPoolTask(taskimpl);
		}

		public override float OnUpdate(float deltaTime)
		{
			// Runs on success and on error. The manifests are reloaded so the manifest written
			// into the patch folder is picked up. The success event is sent only when ErrorCode is
			// 0.
			if (mDone || ErrorCode != 0)
			{
				UpdateContext.RefreshPatchlistToDownload();

				if (ErrorCode == 0)
				{
					GSEG.ResUpdateMgr.InternalSendMessageToCallback(ResUpdatorEvent.RUE_EXTRACT_SUCCESS, 0, 0);
					GSELog.LogImpt(" RUOPExtractPkgRes Extract Task End OK");
				}
				else
				{
					GSELog.LogImpt(" RUOPExtractPkgRes Extract Task End Error" + ErrorCode);
				}
				DoFinish();
			}
			return deltaTime;
		}

		public override void OnCancel()
		{

		}

	}
}
