/*
 * Starts socat to join two pseudo-terminals linked in a fresh temp folder, then runs
 * ReaderStandIn.exe under mono. The reader end is its serial link, a free loopback port its TCP
 * link, and a flash dump file in the same folder is passed along. The tool end, ToolLink, is what
 * the tests connect to. Each printed line is collected for Output, the constructor returns once
 * the TCP link is announced, and Dispose kills both processes and deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace RalriDor.Tests
{
    /// <summary>
    /// Runs the reader stand-in from stubs/ on a socat pty pair and a free 127.0.0.1 port, and
    /// collects what it prints.
    /// </summary>
    sealed class StandIn : IDisposable
    {
        readonly string sFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        readonly List<string> output = new List<string>();
        readonly Process socat;
        readonly Process reader;
        public readonly int Port;

        public StandIn(params string[] options)
        {
            Directory.CreateDirectory(sFolder);
            socat = Process.Start(new ProcessStartInfo("socat",
                "pty,raw,echo=0,link=" + ReaderLink + " pty,raw,echo=0,link=" + ToolLink) { UseShellExecute = false });
            // Binds port 0 to learn a free port, then releases it so the reader process can bind
            // it.
            TcpListener freePort = new TcpListener(IPAddress.Loopback, 0);
            freePort.Start();
            Port = ((IPEndPoint)freePort.LocalEndpoint).Port;
            freePort.Stop();
            // socat creates both links itself; the reader is started only once they exist.
            waitFor(() => File.Exists(ReaderLink) && File.Exists(ToolLink));

            string sExe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/ReaderStandIn/bin/Debug/net48/ReaderStandIn.exe");
            // Any extra options are appended after the fixed arguments.
            reader = Process.Start(new ProcessStartInfo("mono", string.Join(" ", new[] { "\"" + sExe + "\"",
                "--serial", ReaderLink, "--tcp", Port.ToString(), "--flash-dump", FlashDump }) + " " + string.Join(" ", options))
                { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardInput = true });
            // Runs on another thread, hence the lock; Data is null at end of stream and is
            // skipped.
            reader.OutputDataReceived += (s, e) => { lock (output) if (null != e.Data) output.Add(e.Data); };
            reader.BeginOutputReadLine();
            waitFor(() => Output.Contains("tcp link on 127.0.0.1:" + Port));
        }

        public string ReaderLink { get { return Path.Combine(sFolder, "reader"); } }
        public string ToolLink { get { return Path.Combine(sFolder, "tool"); } }
        public string FlashDump { get { return Path.Combine(sFolder, "flash.bin"); } }

        public List<string> Output
        {
            get { lock (output) return new List<string>(output); }
        }

        /// <summary>
        /// Stops the stand-in's process, so that from now on nothing answers on its links.
        /// </summary>
        public void Pause()
        {
            // SIGSTOP freezes the process without ending it, so its links stay open but silent.
            Process.Start(new ProcessStartInfo("sh", "-c \"kill -STOP " + reader.Id + "\"") { UseShellExecute = false }).WaitForExit();
        }

        static void waitFor(Func<bool> done)
        {
            // Waits at most 200 times 50 ms, about 10 s, and then returns without error even if
            // done is still false, so a later step is what fails.
            for (int i = 0; i < 200 && !done(); i++)
                Thread.Sleep(50);
        }

        public void Dispose()
        {
            foreach (Process process in new[] { reader, socat })
            {
                if (!process.HasExited)
                    process.Kill();
                process.WaitForExit();
            }
            // The recursive delete also removes the pty links and the flash dump.
            Directory.Delete(sFolder, true);
        }
    }
}
