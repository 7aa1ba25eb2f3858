/*
 * Flashes the process's main window a set number of times. Flash looks up the window once, then a
 * System.Timers.Timer toggles its flash state on each tick until the count is reached.
 * GetProcessWnd walks the top-level windows through EnumWindows and keeps the first one owned by
 * the current process ID.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Timers;

class FlashWindowHelper
{
    Timer _timer;
    int _count, _maxTimes;

    IntPtr _window;

    public FlashWindowHelper()
	{
    }

    /// <summary>
    /// Elapsed runs on a thread-pool thread once per interval.
    /// </summary>
    public void Flash(int times,double millliseconds)
    {
        _maxTimes = times;
        _count = 0;
        _window = GetProcessWnd();
        _timer = new Timer();
        _timer.Interval = millliseconds;
        _timer.Elapsed += new ElapsedEventHandler(_timer_Elapsed);   //设定定时器时间过去后的处理函数
        _timer.Start();
    }

    void _timer_Elapsed(object sender, ElapsedEventArgs e)
    {
        _count++;

        // With times = 5, ticks 1 to 4 call FlashWindow with false, true, false, true, and tick 5
        // stops the timer.
        if (_count < _maxTimes) //定时触发指定开始控制闪动
        {
            Win32.FlashWindow(_window, _count % 2 == 0 ? true : false);//调用api控制闪动
        }
        else
        {
            _timer.Stop();
        }
    }

    public static IntPtr GetProcessWnd()
    {
        IntPtr ptrWnd = IntPtr.Zero;
        uint pid = (uint)Process.GetCurrentProcess().Id;  // 当前进程 ID   

        // The callback returns false to stop the enumeration at the first match. EnumWindows then
        // returns false, and the error code is cleared to zero so that this early stop can be told
        // apart from a failure.
        bool bResult = Win32.EnumWindows(new Win32.WNDENUMPROC(delegate (IntPtr hwnd, uint lParam)
        { //拿到了主句柄的回调函数
            uint id = 0;
            // Windows with a parent are skipped, so only top-level windows are compared against
            // the process ID.
            if (Win32.GetParent(hwnd) == IntPtr.Zero)
            {
                Win32.GetWindowThreadProcessId(hwnd, ref id);
                if (id == lParam)    // 找到进程对应的主窗口句柄  
                {
                    ptrWnd = hwnd;   //结果句柄赋值
                    Win32.SetLastError(0);
                    return false;    // 设置好了，就不需要再进行 GetWindow 了，所以要 return false  
                }
            }
            return true;
        }), pid);

        // When no window matches, the enumeration runs to the end and returns true, so the result
        // is IntPtr.Zero.
        return (!bResult && Marshal.GetLastWin32Error() == 0) ? ptrWnd : IntPtr.Zero;

    }
}
