/*
 * Launches the stub server under mono once per test process and waits until it reports it is
 * listening. It then routes web requests and the http_proxy environment variable through it, while
 * a background reader collects its output lines for snapshots.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;

namespace WelroVel.Tests
{
    /// <summary>Starts the servers' stand-in (stubs/Server) once, as the program's proxy, and keeps what it prints.</summary>
    static class StubServer
    {
        const int Port = 18181;
        static readonly string Proxy = "http://127.0.0.1:" + Port;
        static Process server;
        static readonly List<string> output = new List<string>();

        public static void Start()
        {
            // Repeat calls return at once, so only one server process ever runs.
            if (server != null) return;
            server = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(Application.StartupPath, "StubServer.exe") + "\" " + Port)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // This handler runs on a reader thread, hence the lock it shares with Lines.
            server.OutputDataReceived += (s, e) => { if (e.Data != null) lock (output) output.Add(e.Data); };
            server.BeginOutputReadLine();
            AppDomain.CurrentDomain.ProcessExit += delegate { server.Kill(); };
            // Pumps UI events until some line starts with "listening", so the proxy is set only
            // once the server accepts connections.
            Ui.PumpUntil(() => Lines().Any(line => line.StartsWith("listening")));
            WebRequest.DefaultWebProxy = new WebProxy(Proxy);
            Environment.SetEnvironmentVariable("http_proxy", Proxy);
        }

        public static string[] Lines()
        {
            // Returns a copy, so callers can enumerate it while new lines keep arriving.
            lock (output) return output.ToArray();
        }

        public static string DataFile(string name)
        {
            return Path.Combine(Application.StartupPath, "data", name);
        }
    }
}
