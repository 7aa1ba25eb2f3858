/*
 * Parses a space-separated patch list into items. Each item pairs a local path with a download
 * path, two md5s, two sizes and a version read from the path's first folder. The list can be
 * written back out or have its sizes totalled. parseString appends to the existing items and
 * clears all of them on any exception, so one bad line leaves no items.
 */
using System.Text;
using System.IO;
using System.Collections.Generic;

namespace WELLANO
{
	//api wrapper for client, only support bundles descripted in the patchlist
	public class FileMD5PatchList
	{
		public GSEResVerInfo patchlistVersion = new GSEResVerInfo();

		public class Item
		{
			public int 	zipFilesize;		//filesize after last patching, use to compute patching progress. filesize( = fileSizeAfterPatching = zipFilesize if patchlist response does not support such item)
			public int 	filesize;			//final file size after patching
			public string localpath;		//local storage path(For Bundles, it is a fixed content. For patchlist files, it is patchlist_SVN0000.zip. For Image files, it is also a fixed content)
			public string downloadPath;		//download source path. 
			public string md5;				//md5 compare for patching target file using this md5.
			public string zipedmd5;			//zip file md5, for final verify.
			public ulong fileVersion;
		};

		private List<Item> _patchInfos = new List<Item>();
		public FileMD5PatchList(){}

		public bool parseFile(string path,string prefix = "")
		{
			// When the read yields null, the list is cleared and false is returned.
			string patchListString = GSEFileUtil.GetFileStringData(path);
			if (patchListString == null)
			{
				_patchInfos.Clear();
				return false;
			}
			return parseString(patchListString,prefix);
		}

		public bool parseString(string patchListString,string prefix)
		{
			bool parseResult = true;
			try
			{
				// Only two-token "#pkgver <ver>" lines and six-token item lines are used. Blank
				// lines and lines with any other token count are skipped without error.
				string[] lines = patchListString.Split('\n');
				GSEResVerInfo resverinfo = new GSEResVerInfo();
				foreach (string line in lines) 
				{
					string[] splits = line.Split ( ' ');
					if (splits.Length == 0 || splits[0].Length == 0) 
					{
						continue;
					}

					if (splits.Length == 2) 
					{
						//#pkgver 1.4.1.15
						if (splits [0] == "#pkgver") {
							patchlistVersion.ParseFromString (splits [1]);
						} 
					}
					else if (splits.Length == 6)
					{
						//ZIPed bundle/Image file
						Item ii = new Item();
						ii.localpath = splits[0];
						ii.downloadPath = prefix+"/"+splits[1];						// splits[1] = relative path
						// Only the first 32 characters are kept. A shorter field throws and
						// empties the whole list.
						ii.md5 = splits[2].Substring(0,32);							// mainbundle(zip file) md5
						resverinfo.ParseFromString(splits[1].Split('/')[0]);
						ii.fileVersion = resverinfo.GetVersionCode();			
						// A size that fails to parse stays 0, and the line is still added.
						int.TryParse(splits[3],out ii.filesize);					// filesize
						ii.zipedmd5 = splits[4].Substring(0,32);					//zip by lzm, md5 after zipped
						int.TryParse(splits[5],out ii.zipFilesize);					//zip by lzm, file size after zipped
						_patchInfos.Add(ii);
					}
				}
			}
			catch(System.Exception e)
			{
				_patchInfos.Clear();
				GSELog.LogImpt(e.ToString());
				parseResult = false;
			}

			return parseResult;
		}

		public void writeToFile(string path)
		{
			GSEFileUtil.EnsureFileWritable(path);
			FileStream fs = File.Open (path, FileMode.Create,FileAccess.Write);
			if(fs == null)
			{
				GSELogBase.LogErr("FileMD5PatchList::writeToFile failed %s", path);
				return;
			}

			// Each line gets four fields: local path, download path, md5 and zipped size. The
			// zipped md5, final size and version are not written.
			foreach (Item ii in _patchInfos) 
			{
				string line = string.Format ("{0} {1} {2} {3}\n",ii.localpath,ii.downloadPath,ii.md5,ii.zipFilesize);
				byte[] bytes = new UTF8Encoding(true).GetBytes(line);
				fs.Write(bytes, 0, bytes.Length);
			}
			fs.Close();
		}

		//zip bundle
		public void addItem(string localpath, string downloadPath, string md5, int zipFileSize, string zipedmd5,int filesize)
		{
			// Items added this way keep fileVersion 0.
			Item ii = new Item();
			ii.localpath = localpath;
			ii.downloadPath = downloadPath;
			ii.md5 = md5;
			ii.zipFilesize = zipFileSize;
			ii.filesize = filesize;
			ii.zipedmd5 = zipedmd5;
			_patchInfos.Add(ii);
		}

		/// <summary>
		/// Returns the live list, so changes made by callers alter this object.
		/// </summary>
		public List<Item> getFiles()
		{
			return this._patchInfos;
		}

		//obb file size is zipFilesize
		public int getFileSizeTotal()
		{
			// Sums the zipped sizes in an int.
			int fileTotalSize = 0;
			for (int i = 0; i < this._patchInfos.Count; ++i)
			{
				fileTotalSize += _patchInfos[i].zipFilesize;
			}

			return fileTotalSize;
		}

		public void clear()
		{
			_patchInfos.Clear();
		}
	}
}
