/*
 * The entity layer's log: LogManager.PrxLog writes debug lines through System.Diagnostics.Trace,
 * so whatever listener the hosting console adds receives them.
 */
using System.Diagnostics;

namespace Proxy.Log
{
    public static class LogManager
    {
        public static ProxyLog PrxLog { get; } = new ProxyLog();
    }

    public class ProxyLog
    {
        public void WriteDebug(string message)
        {
            Trace.WriteLine(message, "Debug");
        }
    }
}
