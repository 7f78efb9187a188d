/*
 * Hosts the NcziCrypto gRPC service without TLS on a host and port taken from app settings. It
 * blocks until SIGINT or SIGTERM arrives, then shuts the server down and flushes the logs.
 */
using Grpc.Core;
using NLog;
using System.Configuration;
using System.Runtime.InteropServices;
using System.Threading;

namespace OtvoreneZdravie
{
    public static class Program
    {
        static Logger _logger = LogManager.GetCurrentClassLogger();

        public static void Main(string[] args)
        {
            var host = ConfigurationManager.AppSettings["ServerHost"];
            // A missing or non-numeric ServerPort setting makes int.Parse throw before the server
            // starts.
            var port = int.Parse(ConfigurationManager.AppSettings["ServerPort"]);
            var server = new Server
            {
                Services = {NcziCrypto.BindService(new NcziCryptoImpl())},
                Ports = {new ServerPort(host, port, ServerCredentials.Insecure)}
            };
            server.Start();
            _logger.Info("NcziCrypto listens on {0}:{1}", host, port);

            var stop = new ManualResetEventSlim();
            // Setting Cancel stops the default process termination, so Main can go on to the
            // orderly shutdown below.
            using var sigint = PosixSignalRegistration.Create(PosixSignal.SIGINT, s => { s.Cancel = true; stop.Set(); });
            using var sigterm = PosixSignalRegistration.Create(PosixSignal.SIGTERM, s => { s.Cancel = true; stop.Set(); });
            stop.Wait();

            _logger.Info("shutting down");
            server.ShutdownAsync().Wait();
            LogManager.Shutdown();
        }
    }
}
