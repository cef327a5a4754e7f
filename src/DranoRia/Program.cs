/*
 * Runs as the CefSharp browser subprocess: enables high-DPI support, then hands the arguments to
 * the WCF subprocess executable and returns its result as the exit code.
 */
using CefSharp.BrowserSubprocess;
using CefSharp.RenderProcess;

namespace DranoRia
{
    public class Program
    {
        public static int Main(string[] args)
        {
            SubProcess.EnableHighDPISupport();

            // Null means no custom render-process handler is supplied.
            IRenderProcessHandler renderProcessHandler = null;

            var platformExecutable = new WcfBrowserSubprocessExecutable();

            return platformExecutable.Main(args, renderProcessHandler);
        }
    }
}
