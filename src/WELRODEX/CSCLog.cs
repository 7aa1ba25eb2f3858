/*
 * Writes battle log lines to a text file in the temporary directory, one per game and process, and
 * feeds the raw log templates to a CSCInfoChecker for consistency checks. Nothing happens unless
 * the static s_OpenCSLog switch is on. The expected order is SetConf to pick the game index and
 * file name, OpenLog with a level above zero to create the file, EnableLog(true) to allow writing,
 * then LogBtl and LogBtlDetail calls, and CloseLog at the end. Level 1 writes LogBtl lines and
 * level 2 also writes LogBtlDetail lines. The checker sees LogBtl templates at any positive level,
 * even when writing is disabled.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using System.Text;


namespace WELRODEX
{
public class CSCLog
{
	private const string LOG_FILE_NAME_PREFIX	=	"cs_battle_log";

	/// <summary>
	/// Lines written since the last flush; LogImpl flushes and resets it at 30.
	/// </summary>
	private int		mFlushCount;
	/// <summary>
	/// 0 means off; 1 writes LogBtl lines and feeds the checker; 2 and above also writes
	/// LogBtlDetail lines.
	/// </summary>
	private int		mLogLevel;
	private bool	mLogEnabled;
	private FileStream	mFS;
	private StreamWriter mSW;

	public	string			logFileName = LOG_FILE_NAME_PREFIX;
	/// <summary>
	/// Global switch checked first by every logging entry point and shared by all instances.
	/// </summary>
	public	static	bool	s_OpenCSLog = false;
	private	string			mGameIdx = string.Empty;

	private CSCInfoChecker  mInfoChecker = new CSCInfoChecker();

	public CSCLog()
	{
	}

	// 设置配置
	public void SetConf(string gameIdx)
	{
		mGameIdx = gameIdx;

		Process proc = Process.GetCurrentProcess();
		// For example, gameIdx "3" in process 1200 gives <tmp>/cs_battle_log3_1200.txt, so
		// processes running at the same time get separate files.
		logFileName = GSEFileUtil.GetTmpPath()+'/'+LOG_FILE_NAME_PREFIX+gameIdx+'_'+proc.Id+".txt";
	}

	public void SetLogLevel(int level)
	{
		mLogLevel = level;
	}

	public void EnableLog(bool enabled)
	{
		mLogEnabled	=	enabled;
	}

	public	void		OpenLog(int level)
	{
		// OpenLog does nothing until SetConf has supplied a non-empty game index.
		if(mGameIdx.Length <= 0 || !s_OpenCSLog)
			return;

		mLogLevel		=	level;

		// A second OpenLog while the file is open only changes the level.
		if(level > 0 && mFS==null)
		{
			//打开log文件
			try
			{
				//如果文件已存在其中内容将被清除，不在乎log会不会比较大
				mFS				=	new FileStream(logFileName,FileMode.Create);	
				mSW				=	new StreamWriter(mFS);
				mFlushCount		=	0;
			}
			catch
			{
				// A failed open turns writing off and releases any half-built writer or stream;
				// exceptions from closing are swallowed.
				mLogEnabled		=	false;
				try
				{
					if(mSW != null)
					{
						mSW.Close();
						mSW			=	null;
					}

					if(mFS!=null)
					{
						mFS.Close();
						mFS				=	null;
					}
				}
				catch
				{
				}
			}
		}
	}

	public	void		CloseLog()
	{
		if(!s_OpenCSLog)
			return;

		try
		{
			if(mSW!=null)
			{
				mSW.Close();
			}

			if(mFS!=null)
			{
				mFS.Close();
			}
		}
		catch
		{
		}
		// State is reset even if closing threw, so OpenLog needs a fresh SetConf before it can
		// open again.
		mSW				=	null;
		mFS				=	null;
		mLogLevel		=	0;
		mFlushCount		=	0;
		mGameIdx		=	string.Empty;
	}

	public	string		GetLogMD5()
	{
		// Returns an empty string when no file is open or logging is globally off.
		if(mFS==null || !s_OpenCSLog)
			return string.Empty;

		try
		{
			MD5 md5					=	new MD5CryptoServiceProvider();
			// The whole file from its start, buffered lines included; hashing leaves the
			// stream at the end, where writing goes on.
			mSW.Flush();
			mFS.Position			=	0;
			byte[]	md5Byte			=	md5.ComputeHash(mFS);

			StringBuilder res		=	new StringBuilder();
			// Each of the 16 hash bytes becomes two lowercase hex digits, giving a 32-character
			// string.
			for(int i=0;i<md5Byte.Length;i++)
			{
				res.Append(md5Byte[i].ToString("x2"));
			}

			return ""+res;
		}
		catch(Exception ex)
		{
			// Any hashing or stream failure is rethrown with the original message prefixed.
			throw new Exception("md5file() fail, error:"+ex.Message);
		}
	}

	public	void		LogBtl(string log)
	{
		if(!s_OpenCSLog)
			return;
		
		// Writing needs both EnableLog(true) and a level of 1 or higher.
		if(mLogEnabled && mLogLevel>=1)
		{
			LogImpl(log);
		}

		// The checker receives the template even when file writing is disabled.
		if (mLogLevel > 0)
		{
			mInfoChecker.CheckInfo(log);
		}
	}

	/// <summary>
	/// The generic overloads are kept out of the Lua bindings; they fill the template with
	/// string.Format before writing, but the checker still gets the unfilled template.
	/// </summary>
	[NoToLuaAttribute]
	public void LogBtl<T1>(string log,T1 arg0)
	{
		if(!s_OpenCSLog)
			return;

		if (mLogEnabled && mLogLevel >= 1)
		{
			LogImpl(string.Format(log, arg0));
		}

		if (mLogLevel > 0)
		{
			mInfoChecker.CheckInfo(log);
		}
	}

	[NoToLuaAttribute]
	public void LogBtl<T1, T2>(string log, T1 arg0, T2 arg1)
    {
		if(!s_OpenCSLog)
			return;

		if (mLogEnabled && mLogLevel >= 1)
		{
			LogImpl(string.Format(log, arg0, arg1));
		}

		if (mLogLevel > 0)
		{
			mInfoChecker.CheckInfo(log);
		}
	}

	[NoToLuaAttribute]
	public void LogBtl<T1, T2, T3>(string log, T1 arg0, T2 arg1, T3 arg2)
    {
		if(!s_OpenCSLog)
			return;

		if (mLogEnabled && mLogLevel >= 1)
		{
			LogImpl(string.Format(log, arg0, arg1, arg2));
		}

		if (mLogLevel > 0)
		{
			mInfoChecker.CheckInfo(log);
		}
	}

	[NoToLuaAttribute]
	public void LogBtl<T1, T2, T3, T4>(string log, T1 arg0, T2 arg1, T3 arg2, T4 arg3)
    {
		if(!s_OpenCSLog)
			return;

		if (mLogEnabled && mLogLevel >= 1)
		{
			LogImpl(string.Format(log, arg0, arg1, arg2, arg3));
		}

		if (mLogLevel > 0)
		{
			mInfoChecker.CheckInfo(log);
		}
	}

	[NoToLuaAttribute]
	public void LogBtl<T1, T2, T3, T4, T5>(string log, T1 arg0, T2 arg1, T3 arg2, T4 arg3, T5 arg4)
    {
		if(!s_OpenCSLog)
			return;

		if (mLogEnabled && mLogLevel >= 1)
		{
			LogImpl(string.Format(log, arg0, arg1, arg2, arg3, arg4));
		}

		if (mLogLevel > 0)
		{
			mInfoChecker.CheckInfo(log);
		}
	}

	[NoToLuaAttribute]
	public void LogBtl<T1, T2, T3, T4, T5, T6>(string log, T1 arg0, T2 arg1, T3 arg2, T4 arg3, T5 arg4, T6 arg5)
    {
		if(!s_OpenCSLog)
			return;

		if (mLogEnabled && mLogLevel >= 1)
		{
			LogImpl(string.Format(log, arg0, arg1, arg2, arg3, arg4, arg5));
		}

		if (mLogLevel > 0)
		{
			mInfoChecker.CheckInfo(log);
		}
	}
	
	/// <summary>
	/// Detail lines are written only at level 2 or higher and are never passed to the checker.
	/// </summary>
	public	void		LogBtlDetail(string log)
	{
		if(!s_OpenCSLog)
			return;

		if(mLogEnabled && mLogLevel>=2)
		{
			LogImpl(log);
		}
	}
	
	[NoToLuaAttribute]
	public void LogBtlDetail<T1>(string log,T1 arg0)
	{
		if(!s_OpenCSLog)
			return;

		if (mLogEnabled && mLogLevel >= 2)
		{
			LogImpl(string.Format(log, arg0));
		}
	}

	[NoToLuaAttribute]
	public void LogBtlDetail<T1, T2>(string log, T1 arg0, T2 arg1)
    {
		if(!s_OpenCSLog)
			return;

		if (mLogEnabled && mLogLevel >= 2)
		{
			LogImpl(string.Format(log, arg0, arg1));
		}
	}

	[NoToLuaAttribute]
	public void LogBtlDetail<T1, T2, T3>(string log, T1 arg0, T2 arg1, T3 arg2)
    {
		if(!s_OpenCSLog)
			return;

		if (mLogEnabled && mLogLevel >= 2)
		{
			LogImpl(string.Format(log, arg0, arg1, arg2));
		}
	}

	[NoToLuaAttribute]
	public void LogBtlDetail<T1, T2, T3, T4>(string log, T1 arg0, T2 arg1, T3 arg2, T4 arg3)
    {
		if(!s_OpenCSLog)
			return;

		if (mLogEnabled && mLogLevel >= 2)
		{
			LogImpl(string.Format(log, arg0, arg1, arg2, arg3));
		}
	}

	[NoToLuaAttribute]
	public void LogBtlDetail<T1, T2, T3, T4, T5>(string log, T1 arg0, T2 arg1, T3 arg2, T4 arg3, T5 arg4)
    {
		if(!s_OpenCSLog)
			return;

		if (mLogEnabled && mLogLevel >= 2)
		{
			LogImpl(string.Format(log, arg0, arg1, arg2, arg3, arg4));
		}
	}

	[NoToLuaAttribute]
	public void LogBtlDetail<T1, T2, T3, T4, T5, T6>(string log, T1 arg0, T2 arg1, T3 arg2, T4 arg3, T5 arg4, T6 arg5)
    {
		if(!s_OpenCSLog)
			return;

		if (mLogEnabled && mLogLevel >= 2)
		{
			LogImpl(string.Format(log, arg0, arg1, arg2, arg3, arg4, arg5));
		}
	}

	private	void		LogImpl(string log)
	{
		if(!s_OpenCSLog)
			return;

		// Without an open file stream, messages are dropped silently.
		if(mFS==null)
			return;

		try
		{
			mSW.WriteLine("LB:" + log);

			++mFlushCount;
			// Flushing every 30 lines limits disk writes; up to 29 lines can wait in the buffer
			// until the next flush or CloseLog.
			if(mFlushCount >= 30)
			{
				mSW.Flush();
				mFlushCount		=	0;
			}
		}
		catch
		{
			// A write failure closes the log, which also drops the level to 0 and stops feeding
			// the checker until the log is reopened.
			CloseLog();
		}
	}
	
	//检测
	public	void		SetCheckMode(int mode, int param=0)
	{
		mInfoChecker.SetCheckMode(mode, param);
	}

	public	int			GetCheckMode()
	{
		return mInfoChecker.GetCheckMode();
	}

	public	string		GetCheckError()
	{
		return mInfoChecker.GetCheckError();
	}

	public	void		ClearCheckInfoList()
	{
		mInfoChecker.ClearCheckInfoList();
	}
	
	public	void		ClearCheckError()
	{
		mInfoChecker.ClearCheckError();
	}

	public	void		AddCheckInfoResOne(int idx,string str)
	{
		mInfoChecker.AddCheckInfoResOne(idx,str);
	}

	public  CSCInfoCheckData   PopCheckInfo()
	{
		return mInfoChecker.PopCheckInfo();
	}

	public	int			GetCheckInfoListCount()
	{
		return mInfoChecker.GetCheckInfoListCount();
	}
}
}
