/*
 * Routes Unity log messages and unhandled exceptions into crash reporting through BuglyAgent. On
 * non-mobile platforms, Init hooks the Unity log callback and the AppDomain unhandled-exception
 * event; on mobile it configures BuglyAgent instead. Both hooks end in the unified
 * _HandleException overload. That overload filters by severity, shows the crash window, splits the
 * message into reason and detail, records the last stack trace and reports it. All state is
 * static, so every instance shares the caught flag and the last trace.
 */
using System;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Diagnostics;
using WELLANO;
using UnityEngine;
using Debug = UnityEngine.Debug;
using System.Collections;


/// <summary>
///  异常处理类.
/// </summary>
public class U1ErrorMgr
{

    /// <summary>
    /// Reporting threshold: messages whose level compares below it are dropped when marked
    /// uncaught.
    /// </summary>
    private static LogSeverity _autoReportLogLevel = LogSeverity.LogError;
    
    private static string _lastTrackback = null;
    /// <summary>
    /// Set when an exception is reported; read by hasCaughtException and cleared only by reset.
    /// </summary>
    private static bool _exceptionCaught = false;

    private static Application.LogCallback _original;
    private static UnhandledExceptionEventHandler _originalUncaughtHandler;
    private static BuglyAgent.CrashLogCallbackDelegate _originalCallback;

    public void Init()
    {
        if (!Application.isMobilePlatform)
        {
            // A registration failure is swallowed, leaving the process without these hooks.
            try
            {
                Application.RegisterLogCallback(_OnLogCallbackHandler);
                AppDomain.CurrentDomain.UnhandledException += _OnUncaughtExceptionHandler;
            } catch
            {
                ;
            }
        }
        else
        {
            InitCrashReport();
        }
    }

    private void InitCrashReport()
    {
        GSELog.LogImpt("crash report init");

        // Debug mode follows the build type; the crash log callback passes each crash log on to
        // the crash window.
        BuglyAgent.ConfigDebugMode(Debug.isDebugBuild);
        BuglyAgent.InitWithAppId("YOUR_BUGLY_APP_ID");
        
        BuglyAgent.EnableExceptionHandler();

        BuglyAgent.SetCrashLogCallback(delegate(string log) { UILuaCrashEditorWnd.Instance().RequestShowCrashUIInThread(log); });
    }

    /// <summary>
    ///  设置上报用户id.
    /// </summary>
    /// <param name="userID"></param>
    public void SetUserId(string userID)
    {
        // Attaches the given user ID to later reports.
        BuglyAgent.SetUserId(userID);
    }


	/// <summary>
	/// Determines if an exception has been caught.
	/// </summary>
	/// <returns><c>true</c> if an exception has been caught; otherwise, <c>false</c>.</returns>
	public bool hasCaughtException()
	{
		return _exceptionCaught;
	}

	/// <summary>
	/// Reset this instance.
	/// </summary>
	public void reset()
	{
		_exceptionCaught = false;
	}

    /// <summary>
    ///  获取当前异常实例.
    /// </summary>
    /// <returns></returns>
	public string getLastTrackback()
	{
		return _lastTrackback;
	}

    /// <summary>
    /// 错误日志回调函数.
    /// </summary>
    /// <param name="condition"></param>
    /// <param name="stackTrace"></param>
    /// <param name="type"></param>
    private static void _OnLogCallbackHandler(string condition, string stackTrace, LogType type)
    {
        // Messages that come from the agent's own logging are skipped, so they are not fed back
        // into reporting.
        if (!string.IsNullOrEmpty(condition) && condition.Contains("[BuglyAgent] <Log>"))
        {
            // It's not capturing the right logging message. remove it please
             return;
        }
        
        // Unity log types map to severities, with plain Log becoming LogDebug; an unmatched type
        // keeps LogSeverity.Log and is dropped below.
        LogSeverity logLevel = LogSeverity.Log;
        switch (type)
        {
            case LogType.Exception:
                logLevel = LogSeverity.LogException;
                break;
            case LogType.Assert:
                logLevel = LogSeverity.LogAssert;
                break;
            case LogType.Error:
                logLevel = LogSeverity.LogError;
                break;
            case LogType.Warning:
                logLevel = LogSeverity.LogWarning;
                break;
            case LogType.Log:
                logLevel = LogSeverity.LogDebug;
                break;
            default:
                break;
        }

        if (logLevel == LogSeverity.Log)
        {
            return;
        }

        _HandleException (logLevel, null, condition, stackTrace, true);
    }

    /// <summary>
    /// 未捕获异常回调接口.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    private static void _OnUncaughtExceptionHandler(object sender, UnhandledExceptionEventArgs args)
    {
        // Null arguments and exception objects that are not a System.Exception are ignored; a
        // failure during the type test is also swallowed.
        if (args == null || args.ExceptionObject == null)
           return;

        try
        {
            if (!(args.ExceptionObject is System.Exception))
                return;
        }
        catch
        {
            if (Debug.isDebugBuild)
                Debug.Log("BuglyAgent: Failed to report uncaught exception");
            return;
        }
        
        _HandleException(args.ExceptionObject as System.Exception, null , true);
    }

    /// <summary>
    ///  处理异常栈回调.
    /// </summary>
    /// <param name="e"></param>
    /// <param name="message"></param>
    /// <param name="uncaught"></param>
    private static void _HandleException(System.Exception e, string message , bool uncaught)
    {
        if (e == null)
            return;

        string name = e.GetType().Name;
        string reason = e.Message;

        // 这里和据原版sdk进行了调整，有些错误堆栈信息被截断了
        if (!string.IsNullOrEmpty(message))
        {
            reason = string.Format("{0}{1}***{2}", reason, Environment.NewLine, message);
        }

        // Rebuilds the stack from the exception, one line per frame, in the form Type.Method
        // (ParamType name, ...) followed by the source location when it is known.
        StringBuilder traceString = new StringBuilder(string.Empty);
        var st = new StackTrace(e, true);
        for (int i = 0, count = st.FrameCount ; i < count ; i++)
        {
            StackFrame frame = st.GetFrame(i);
            traceString.AppendFormat("{0}.{1}", frame.GetMethod().DeclaringType.Name, frame.GetMethod().Name);
            ParameterInfo[] pInfoArr = frame.GetMethod().GetParameters();
            if (pInfoArr == null || pInfoArr.Length == 0)
            {
                traceString.Append(" () ");
            }
            else
            {
                traceString.Append(" (");
                int len = pInfoArr.Length;
                ParameterInfo pInfo = null;
                for (int iParam = 0; iParam < len; iParam++)
                {
                    pInfo = pInfoArr[iParam];
                    traceString.AppendFormat("{0} {1}", pInfo.ParameterType.Name, pInfo.Name);
                    if (iParam != len - 1)
                    {
                        traceString.Append(", ");
                    }
                }
                pInfo = null;
                traceString.Append(") ");
            }
            string file = frame.GetFileName();
            // Paths are changed to forward slashes and trimmed to start at the assets folder; for
            // example, C:\proj\Assets\Scripts\A.cs becomes /Assets/Scripts/A.cs because "/assets/"
            // is found at index 7. A match at index 0 leaves the path unchanged.
            if (!string.IsNullOrEmpty(file) && !file.ToLower().Equals("unknown"))
            {
                file = file.Replace("\\", "/");
                int iassets = file.ToLower().IndexOf("/assets/");
                if (iassets < 0)
                {
                    iassets = file.ToLower().IndexOf("assets/");
                }
                if (iassets > 0)
                {
                    file = file.Substring(iassets);
                }
                traceString.AppendFormat("(at {0}:{1})", file, frame.GetFileLineNumber());
            }
            traceString.AppendLine();
        }

        // Forwards as LogException with "Exception:" in front of the message, so the exception
        // branch of the unified handler fires.
        _HandleException(LogSeverity.LogException, "uncaught exception", "Exception:" + e.Message, traceString.ToString(), true);
    }

    /// <summary>
    ///  统一处理异常信息.
    /// </summary>
    private static void _HandleException(LogSeverity logLevel, string name, string message, string stackTrace, bool uncaught)
    {
        // The plain Log level is never handled.
        if (logLevel == LogSeverity.Log)
        {
            return;
        }

        // Every caller here passes true for uncaught, so this is where levels below
        // _autoReportLogLevel are filtered out.
        if (uncaught && logLevel < _autoReportLogLevel)
        {
            return;
        }

        string reason = null;
        string detail = null;

        if (!string.IsNullOrEmpty(message))
        {
            try
            {
                // Exception branch: needs LogException and the word Exception in the message; the
                // crash window is shown before parsing.
                if (logLevel == LogSeverity.LogException && message.Contains("Exception"))
                {
                    UILuaCrashEditorWnd.Instance().RequestShowCrashUIInThread(message+"\n\nC# Stack:\n"+stackTrace);
                    // Splits a leading non-space token from the rest at a colon; for example,
                    // "NullReferenceException: boom" gives the reason NullReferenceException and
                    // the detail boom.
                    Regex exMatcher = new Regex(@"^(?<errorType>\S+):\s*(?<errorMessage>.*)", RegexOptions.Singleline);
                    Match m = exMatcher.Match(message);
                    if (m.Success)
                    {
                        reason = m.Groups["errorType"].Value.Trim();
                        detail = m.Groups["errorMessage"].Value.Trim();
                    }

                    // Sets the caught flag and stores the trace before reporting; the report uses
                    // the given name rather than the parsed reason.
                    _exceptionCaught = true;
                    _logStackTraceback(stackTrace);

                    BuglyAgent.ReportException(name, message, stackTrace);

                }
                else if (logLevel == LogSeverity.LogError && message.StartsWith ("Unhandled Exception:"))
                {
                    // Error branch: handles LogError messages that start with "Unhandled
                    // Exception:", taking the exception type and trailing stack from the text
                    // itself.
                    UILuaCrashEditorWnd.Instance().RequestShowCrashUIInThread(message + "\n\nC# Stack:\n" + stackTrace);
                    Regex exMatcher = new Regex(@"^Unhandled\s+Exception:\s*(?<exceptionName>\S+):\s*(?<exceptionDetail>.*)", RegexOptions.Singleline);
                    Match m = exMatcher.Match(message);
                    if (m.Success)
                    {
                        string exceptionName = m.Groups["exceptionName"].Value.Trim();
                        string exceptionDetail = m.Groups["exceptionDetail"].Value.Trim();
                        // Keeps only the part after the last dot; System.NullReferenceException
                        // becomes NullReferenceException, and a name with no dot is used whole.
                        int ipos = exceptionName.LastIndexOf(".");
                        if (ipos > 0 && ipos != exceptionName.Length)
                        {
                            reason = exceptionName.Substring(ipos + 1);
                        }
                        else
                        {
                            reason = exceptionName;
                        }
                        
                     
                        // Text before the first " at " becomes the detail, and the rest becomes
                        // extra trace lines with unknown-file and offset markers removed; for
                        // example, "boom at A.B () at C.D ()" gives the detail boom and adds "A.B
                        // ()" and "C.D ()" as separate lines to stackTrace.
                        ipos = exceptionDetail.IndexOf(" at ");
                        if(ipos > 0)
                        {                            
                            detail = exceptionDetail.Substring(0, ipos);
                            string traceback = exceptionDetail.Substring (ipos + 3).Replace(" at ","\n").Replace("in <filename unknown>:0","").Replace("[0x00000]","");
                            stackTrace = string.Format ("{0}\n{1}" , stackTrace , traceback.Trim ());
                        }
                        else
                        {
                            detail = exceptionDetail;
                        }
                        // For a Lua script error with a Lua stack, the text after "stack
                        // traceback:" (16 characters) goes into stackTrace with a line break
                        // before each " [", and only the text before it is kept as detail.
                        if (reason.Equals("LuaScriptException") && exceptionDetail.Contains(".lua") && exceptionDetail.Contains ("stack traceback:"))
                        {
                            ipos = exceptionDetail.IndexOf ("stack traceback:");
                            if (ipos > 0)
                            {
                                detail = exceptionDetail.Substring(0, ipos);
                                string tack = exceptionDetail.Substring (ipos + 16).Replace (" [", " \n[");
                                stackTrace = string.Format ("{0}\n{1}" , stackTrace, tack.Trim ());
                            }
                        }
                    }

                    Debug.LogWarning(string.Format("[Bugly error]{0}:{1}\n{2}" , reason, detail, stackTrace));

                    _exceptionCaught = true;
                    _logStackTraceback(stackTrace);

                    // Falls back to the whole message when no detail was parsed.
                    BuglyAgent.ReportException(reason, detail ?? message, stackTrace);
                }
            }
            catch
            {
                // Any failure while parsing, showing the window or reporting is swallowed here.
                ;
            }
            
            // Detail defaults to the raw message when neither branch set it.
            if (string.IsNullOrEmpty(detail))
            {
                detail = message;
            }
        }

        // reason becomes name when one is given; otherwise, if reason is still empty, it becomes
        // "Unity" plus the level name, such as UnityLogError.
        if (string.IsNullOrEmpty(name))
        {
            if (string.IsNullOrEmpty(reason))
            {
                reason = string.Format("Unity{0}", logLevel.ToString());
            }
        }
        else
        {
            reason = name;
        }
    }

    private static void _logStackTraceback(string stackTrace)
    {
        // Holds the trace returned by getLastTrackback; each report overwrites the previous one.
        _lastTrackback = stackTrace;
    }
}
