using NLog;
using System;
using System.Diagnostics;

namespace OtvoreneZdravie
{
    public static class MetricsRegistry
    {
        public static class Ecc
        {
            // the log that the timings of the crypto component's calls go to
            public static readonly Logger Performance = LogManager.GetLogger("OtvoreneZdravie.Ecc.Performance");
        }
    }

    // Times a block: logs its name and the elapsed milliseconds when disposed.
    public class PerfTimeLogger : IDisposable
    {
        private readonly string _name;
        private readonly Logger _logger;
        private readonly Stopwatch _stopwatch = Stopwatch.StartNew();

        public PerfTimeLogger(string name, Logger logger)
        {
            _name = name;
            _logger = logger;
        }

        public void Dispose()
        {
            _logger.Info("{0} took {1} ms", _name, _stopwatch.ElapsedMilliseconds);
        }
    }
}
