using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Usb_can.can_py;

namespace System.Runtime.CompilerServices
{
    /// <summary>net48 lacks it; the compiler only needs the name to run a module initializer.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    sealed class ModuleInitializerAttribute : Attribute { }
}

namespace Usb_can.Tests
{
    /// <summary>
    /// The adapter stand-in (stubs/Adapter) plugged in for a test: its own pty port and registry
    /// keys, commands on its standard input, its output lines kept.
    /// </summary>
    public sealed class Adapter : IDisposable
    {
        /// <summary>
        /// Mono's registry is files under MONO_REGISTRY_PATH: a folder of the run's own, set as the
        /// test assembly loads (before the first scan) and handed to every stand-in.
        /// </summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void UseOwnRegistry()
        {
            if (Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
            {
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "usb_can_registry_" + Process.GetCurrentProcess().Id));
            }
        }

        private readonly Process process;
        private readonly List<string> lines = new List<string>();

        /// <summary>The program's end of the pty pair, as the scan finds it.</summary>
        public string Port { get; private set; }

        private Adapter(ProcessStartInfo info)
        {
            process = Process.Start(info);
            process.OutputDataReceived += (s, e) =>
            {
                if (e.Data == null) return;
                lock (lines)
                {
                    lines.Add(e.Data);
                    Monitor.PulseAll(lines);
                }
            };
            process.BeginOutputReadLine();
        }

        /// <summary>Starts the stand-in and returns once it is plugged in (registry written).</summary>
        public static Adapter Plug(int model = 0, string serial = "A0001", string bus = null, string port = null)
        {
            string exe = Path.Combine(Path.GetDirectoryName(new Uri(typeof(Adapter).Assembly.CodeBase).LocalPath), "Adapter.exe");
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + exe + "\" --model " + model + " --serial " + serial
                + (bus == null ? "" : " --bus " + bus) + (port == null ? "" : " --port " + port));
            info.UseShellExecute = false;
            info.RedirectStandardInput = true;
            info.RedirectStandardOutput = true;
            info.EnvironmentVariables["MONO_REGISTRY_PATH"] = Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH");
            Adapter a = new Adapter(info);
            if (!a.WaitLine("plugged ", 20000))
            {
                a.Dispose();
                throw new InvalidOperationException("the stand-in did not plug in");
            }
            a.Port = a.Lines.Find(l => l.StartsWith("plugged ")).Substring(8);
            return a;
        }

        /// <summary>A line on the stand-in's standard input (a frame to receive, dump, state, mute).</summary>
        public void Send(string line)
        {
            int before = Lines.FindAll(l => l == line).Count;
            process.StandardInput.WriteLine(line);
            process.StandardInput.Flush();
            // mute and state print themselves once applied: wait for that, so what follows sees them.
            if (line.StartsWith("mute") || line.StartsWith("state"))
            {
                lock (lines)
                {
                    while (lines.FindAll(l => l == line).Count == before && Monitor.Wait(lines, 5000)) { }
                }
            }
        }

        /// <summary>All lines it printed so far.</summary>
        public List<string> Lines
        {
            get { lock (lines) return new List<string>(lines); }
        }

        /// <summary>True once a line containing text has appeared, false after ms.</summary>
        public bool WaitLine(string text, int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            lock (lines)
            {
                while (!lines.Exists(l => l.Contains(text)))
                {
                    int left = (int)(end - DateTime.Now).TotalMilliseconds;
                    if (left <= 0 || process.HasExited) return lines.Exists(l => l.Contains(text));
                    Monitor.Wait(lines, Math.Min(left, 100));
                }
                return true;
            }
        }

        /// <summary>The settings the stand-in holds now (dump).</summary>
        public DEV Settings()
        {
            int before = Lines.FindAll(l => l.StartsWith("settings ")).Count;
            Send("dump");
            DateTime end = DateTime.Now.AddSeconds(5);
            List<string> found;
            while ((found = Lines.FindAll(l => l.StartsWith("settings "))).Count == before && DateTime.Now < end)
            {
                Thread.Sleep(10);
            }
            return new DEV().Desserialize(FormatConvert.StrToHexByte(found[found.Count - 1].Substring(9)));
        }

        /// <summary>Unplugs: standard input ends, the stand-in removes its port and exits.</summary>
        public void Dispose()
        {
            process.StandardInput.Close();
            if (!process.WaitForExit(5000))
            {
                process.Kill();
            }
            process.WaitForExit();
        }
    }
}
