/*
 * Holds the shared state of a resource update: six version manifests, a patchlist prefix
 * description, four patch lists and a few flags. RefreshVerManifest rebuilds the package manifest
 * from the in-package file. It builds the patch manifest either from the patch file or, when a
 * patch version is given, from the package manifest updated to that version, optionally written
 * back. LocalVerManifest is parsed from the patch file's bytes. RefreshPatchlistToDownload only
 * calls RefreshVerManifest with its defaults.
 */
using WELLANO;

namespace WELLANO
{
	public class ResUpdateContext
	{
		public bool skipGetPrefix = false;
		public bool testGetLuaonly = false;
		public bool validateAllErrorLastTime = false;
		public bool networkConfirm = false;

		public ResUpdateContext()
		{
			PkgVerManifest = new GSEVerManifest();
			PatchVerManifest = new GSEVerManifest();
			LocalVerManifest = new GSEVerManifest();
			PatchBaseVerManifest = new GSEVerManifest();
			OldVerManifest = new GSEVerManifest();
			ObbVerManifest = new GSEVerManifest();

			PatchlistPrefixInfo = new PatchlistPrefixStandard();

			remotePatchList = new FileMD5PatchList();
			localPatchList = new FileMD5PatchList();
			resultlist = new FileMD5PatchList();
			remotePatchListLast = new FileMD5PatchList();

        }

		public GSEVerManifest PkgVerManifest { get; private set; }
		public GSEVerManifest PatchVerManifest { get; private set; }
		public GSEVerManifest PatchBaseVerManifest { get; private set; }
		public GSEVerManifest LocalVerManifest { get; private set; }
		public GSEVerManifest OldVerManifest { get; private set; }
		public GSEVerManifest ObbVerManifest { get; set; }

		public PatchlistPrefixStandard PatchlistPrefixInfo { get; set; }

		public int validObbZipVersionCode = -1;

		public FileMD5PatchList remotePatchList { get; set; }
		public FileMD5PatchList remotePatchListLast { get; set; }
		public FileMD5PatchList localPatchList { get; set; }

		public FileMD5PatchList resultlist { get; set; }


		/// <summary>
		/// Empties each list in place, so the same list objects stay referenced.
		/// </summary>
		public void ClearPatchList()
		{
			remotePatchList.clear();
			remotePatchListLast.clear();
			localPatchList.clear();
			resultlist.clear();

		}

		public void RefreshVerManifest(string patchversion = null, bool updateResMan = false)
		{

			var pkgmanfileintmp = GSEG.GSEFileSystem.ReadFileInPackage(ResUpdateMgr.VerManifestFileName);

			// A new manifest is made on each call, so a missing package file leaves it freshly
			// constructed instead of stale.
			PkgVerManifest = new GSEVerManifest();
			if (pkgmanfileintmp != null)
			{
				PkgVerManifest.ParseFromBytes(pkgmanfileintmp);
			}

			var patchmanfileintmp = ResUpdateMgr.GetPatchResManPath();

			byte[] patchByte = null;

			PatchVerManifest = new GSEVerManifest();

			{
				// With a patch version, the patch manifest is derived from the package one and not
				// parsed from disk. The file is still read afterwards to feed LocalVerManifest.
				if(patchversion != null)
                {
					PatchVerManifest.CopyFrom(PkgVerManifest);
					PatchVerManifest.UpdateVersionInfo(patchversion);
					if (updateResMan) {
						// 更新res.man
						System.IO.File.WriteAllText(patchmanfileintmp, PatchVerManifest.ToString());
					}

					patchByte = GSEG.GSEFileSystem.ReadFile(patchmanfileintmp);

                }
				else {
					patchByte = GSEG.GSEFileSystem.ReadFile(patchmanfileintmp);
					if (patchByte != null)
					{
						PatchVerManifest.ParseFromBytes(patchByte);
					}
				}
			}

			// LocalVerManifest is never recreated. When the patch file is absent, it keeps its
			// earlier contents.
			if (patchByte != null)
			{
				LocalVerManifest.ParseFromBytes(patchByte);
			}
		}


		public void RefreshPatchlistToDownload()
		{

			RefreshVerManifest();

		}


	}
}
