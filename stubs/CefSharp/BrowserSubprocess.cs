// Stand-in for CefSharp's browser subprocess, which no registry serves here: Chromium itself is not run.
using System;
using CefSharp.RenderProcess;

namespace CefSharp.RenderProcess
{
    public interface IRenderProcessHandler
    {
    }
}

namespace CefSharp.BrowserSubprocess
{
    public static class SubProcess
    {
        /// <summary>
        /// Empty in this stub; CefSharp enables Chromium's high-DPI support here.
        /// </summary>
        public static void EnableHighDPISupport()
        {
        }
    }

    public class WcfBrowserSubprocessExecutable
    {
        // As Chromium's process entry: -1 for the browser process itself, else the subprocess's exit code.
        public int Main(string[] args, IRenderProcessHandler handler)
        {
            return Array.Exists(args, arg => arg.StartsWith("--type=")) ? 0 : -1;
        }
    }
}
