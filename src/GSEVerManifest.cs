/*
 * Holds a four-part resource version and a manifest read from comma-separated key:value text.
 * GSEResVerInfo packs its parts into one ulong, so versions compare as plain integers.
 * GSEVerManifest parses text into a key map and reads ver, obbv, chnl, needobb and skippatch from
 * it. It marks itself valid only when the packed version is above zero. While it is invalid, its
 * version getters return 0 or "0.0.0", so an unparsed manifest compares as the lowest version.
 */
using System;
using System.Collections.Generic;

public class GSEResVerInfo
{
	public const int VERCODE_DIGIT = 4;					//use 3 or 4 is defined here.
	/// <summary>
	/// The parts are major, minor, sub and build, and methods index 0 to 3 directly, so
	/// VERCODE_DIGIT must stay at 4 or more.
	/// </summary>
	private ulong[] mVerCodes = new ulong[VERCODE_DIGIT];

	public GSEResVerInfo()
	{
		Reset();
	}

	public void Reset()
	{
		for (int i = 0; i < VERCODE_DIGIT; ++i)
		{
			mVerCodes[i] = 0;
		}
	}

	/// <summary>
	/// The build part keeps its old value, so call Reset first for a clean three-part version.
	/// </summary>
	public void SetBy3Digit(ulong vmajor, ulong vminor, ulong vsub)
	{
		mVerCodes[0] = vmajor;
		mVerCodes[1] = vminor;
		mVerCodes[2] = vsub;
	}

	public void SetBy4Digit(ulong vmajor, ulong vminor, ulong vsub, ulong vbuild)
	{
		mVerCodes[0] = vmajor;
		mVerCodes[1] = vminor;
		mVerCodes[2] = vsub;
		mVerCodes[3] = vbuild;
	}

	public ulong GetBuildCode()
	{
		return mVerCodes[3];
	}

	public ulong GetVersionCode()
	{
		return mVerCodes[0] * 1000000000000000 + mVerCodes[1] * 1000000000000 + mVerCodes[2] * 10000000 + mVerCodes[3];
	}

	public int GetVersionCodeForServer()
	{
		return (int)mVerCodes[0] * 10000000+(int)mVerCodes[1] * 10000+(int)mVerCodes[2];
	}

	public ulong GetPkgVer()
	{
		return mVerCodes[1];
	}

	/// <summary>
	/// Text with no dot leaves every part zero. Parts beyond four are ignored and missing parts
	/// stay zero, so "2.3" becomes 2.3.0.0. A non-numeric part makes ulong.Parse throw, but the
	/// parts before it are already stored.
	/// </summary>
	public void ParseFromString(string str)
	{
		Reset();
		if (!str.Contains("."))
		{
			return;
		}

		string[] splitstr =  str.Split('.');
		int loopcount = Math.Min(mVerCodes.Length,splitstr.Length);
		for (int i=0;i<loopcount; ++i)
		{
			mVerCodes[i] = ulong.Parse(splitstr[i]);
		}
	}

	public override string ToString()
	{
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		sb.AppendFormat("{0}.{1}.{2}.{3}",mVerCodes[0],mVerCodes[1],mVerCodes[2],mVerCodes[3]);
		return sb.ToString();
	}

	public void CopyFrom(GSEResVerInfo verinfo)
	{
		mVerCodes[0] = verinfo.mVerCodes[0];
		mVerCodes[1] = verinfo.mVerCodes[1];
		mVerCodes[2] = verinfo.mVerCodes[2];
		mVerCodes[3] = verinfo.mVerCodes[3];
	}
}

public class GSEVerManifest
{
	private bool mValid = false;				//==default version(resver.txt may not exist), or has valid version number
	private bool mNeedObbDownload = false;
	private bool mSkipPatchDownload = false;
	private int mPkgVer = 0;

	/// <summary>
	/// Only Reset sets this to 1, and the constructor does not call Reset. A fresh instance
	/// therefore reports 0 here and a null channel until a parse runs.
	/// </summary>
	private int mManifestFormat;

	private string mChannel;

	private GSEResVerInfo mVerInfo = new GSEResVerInfo();
	private Dictionary<string,string> mValueMap = new Dictionary<string, string>();

	//obb setting
	private int mObbVer = 0;

	public GSEVerManifest()
	{
	}

	public void Reset()
	{
		mValid = false;
		mNeedObbDownload = false;
		mSkipPatchDownload = false;
		mPkgVer = 0;
		mManifestFormat = 1;
		mChannel = string.Empty;
		mVerInfo.Reset();
		mValueMap.Clear();
		mObbVer = 0;
	}

	public string GetChannel()
	{
		return mChannel;
	}

	public bool SkipPatchDownload()
	{
		return mSkipPatchDownload;
	}

	/// <summary>
	/// This can only switch mValid on, never off. Unlike ParseFromString, it does not catch parse
	/// exceptions.
	/// </summary>
	public void UpdateVersionInfo(string version)
	{
		mVerInfo.ParseFromString (version);
		if (mVerInfo.GetVersionCode () > 0) 
		{
			mValid = true;
		}
	}

	public GSEResVerInfo GetVerInfo()
	{
		return mVerInfo;
	}

	/// <summary>
	/// Empty bytes leave the manifest as it was instead of resetting it.
	/// </summary>
	public void ParseFromBytes(byte[] databytes)
	{
		String verstr = System.Text.Encoding.UTF8.GetString(databytes);
		if (string.IsNullOrEmpty(verstr))
		{
			return;
		}
		ParseFromString(verstr);
	}

	//ver前的字符串内容只是凑数的
	public void ParseFromString(string manStr)
	{
		Reset();
		try
		{
			//Load to k-v
			string[] kvstrlist = manStr.Split(',');
			for (int i=0; i < kvstrlist.Length;++i)
			{
				string[] keyvaluelist = kvstrlist[i].Split(':');
				mValueMap.Add(keyvaluelist[0],keyvaluelist[1]);
			}

			string strvalue = string.Empty;
			if (mValueMap.TryGetValue("ver", out strvalue))
			{
				mVerInfo.ParseFromString(strvalue);
			}

			if (mValueMap.TryGetValue("obbv", out strvalue))
			{
				int intval = 0;
				if (int.TryParse(strvalue,out intval))
				{
					mObbVer = intval;
				}
			}

			if (mValueMap.TryGetValue("chnl", out strvalue))
			{
				mChannel = strvalue;
			}
			// These flags are set only by the exact lowercase text true.
			if (mValueMap.TryGetValue("needobb", out strvalue) && strvalue == "true")
			{
				mNeedObbDownload = true;
			}
			if (mValueMap.TryGetValue("skippatch", out strvalue) && strvalue == "true")
			{
				mSkipPatchDownload = true;
			}

			if (mVerInfo.GetVersionCode () > 0) 
			{
				mValid = true;
			}

		}catch(Exception e)
		{
			GSELog.LogImpt("ParseFromString. Exception: "+e.ToString());
			Reset();
		}
	}

	/// <summary>
	/// Compares the raw packed codes and ignores mValid.
	/// </summary>
	public bool isVersionHigherThan(GSEVerManifest b)
	{
		if (mVerInfo.GetVersionCode() > b.mVerInfo.GetVersionCode())
		{
			return true;
		}
		return false;
	}

	public bool NeedOBBDownload()
	{
		return mNeedObbDownload;
	}

	public ulong GetVersionCode()
	{
		if (!mValid) 
		{
			return 0;
		}
		return mVerInfo.GetVersionCode();
	}

	public int GetVersionCodeForServer()
	{
		if (!mValid)
		{
			return 0;
		}
		return mVerInfo.GetVersionCodeForServer();
	}

	public string GetVersionString()
	{
		if(!mValid)
		{
			return "0.0.0";
		}
		return mVerInfo.ToString ();
	}

	public int GetObbVersion()
	{
		return mObbVer;
	}

	public bool IsValid()
	{
		return mValid;
	}

	public override string ToString()
	{
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		sb.AppendFormat("fv:{0},ver:{1},chnl:{2},obbv:{3}",mManifestFormat,
			mVerInfo.ToString(),mChannel,mObbVer.ToString());
		return sb.ToString();
	}

	/// <summary>
	/// The version parts are copied into this instance's own GSEResVerInfo, so later changes to b
	/// do not reach it.
	/// </summary>
	public void CopyFrom(GSEVerManifest b)
	{
		mValid = b.mValid;
		mNeedObbDownload = b.mNeedObbDownload;
		mSkipPatchDownload = b.mSkipPatchDownload;
		mPkgVer = b.mPkgVer;
		mManifestFormat = b.mManifestFormat;
		mChannel = b.mChannel;
		mVerInfo.CopyFrom(b.mVerInfo);
		mObbVer = b.mObbVer;
	}
}
