using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using Xunit;

namespace TALRANIA.Tests
{
    /// <summary>
    /// The program's start, run as a process (TALRANIA.Net.exe copied to a folder of its own).
    /// </summary>
    public class ProgramTests
    {
        /// <summary>
        /// Writes the user-scoped settings where Mono's settings provider reads them for this exe:
        /// ~/.local/share/&lt;first part of the entry point's namespace&gt;/&lt;exe&gt;_Url_&lt;sha1 of its URL&gt;/user.config.
        /// </summary>
        static string WriteUserSettings(string exe, string serverPos, string serverCustom)
        {
            var hash = new StringBuilder();
            foreach (byte b in SHA1.Create().ComputeHash(Encoding.UTF8.GetBytes("file://" + exe)))
                hash.Append(b.ToString("x2"));
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "TALRANIA", Path.GetFileName(exe) + "_Url_" + hash);
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "user.config"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><userSettings><TALRANIA.Net.Properties.Settings>" +
                "<setting name=\"ServerPos\" serializeAs=\"String\"><value>" + serverPos + "</value></setting>" +
                "<setting name=\"ServerCustom\" serializeAs=\"String\"><value>" + serverCustom + "</value></setting>" +
                "<setting name=\"WebServer\" serializeAs=\"String\"><value>http://127.0.0.1:47901/</value></setting>" +
                "</TALRANIA.Net.Properties.Settings></userSettings></configuration>");
            return folder;
        }

        [Fact]
        public void TheCustomServerOfTheSettingsIsWhereTheProgramConnects()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            string dir = Path.Combine(Path.GetTempPath(), "prog" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            foreach (string f in Directory.GetFiles(bin))
                if (f.EndsWith(".dll") || f.EndsWith(".exe") || f.EndsWith(".config"))
                    File.Copy(f, Path.Combine(dir, Path.GetFileName(f)));
            string exe = Path.Combine(dir, "TALRANIA.Net.exe");
            // ServerPos "4" is the custom server; the program pairs every address with its port 7788.
            string settings = WriteUserSettings(exe, "4", "127.0.0.1");

            var listener = new TcpListener(IPAddress.Loopback, 7788);
            listener.Start();
            var start = new ProcessStartInfo("mono", "\"" + exe + "\"") { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            Process program = Process.Start(start);
            program.OutputDataReceived += delegate { };
            program.ErrorDataReceived += delegate { };
            program.BeginOutputReadLine();
            program.BeginErrorReadLine();
            try
            {
                var accepted = listener.AcceptTcpClientAsync();
                Assert.True(accepted.Wait(TimeSpan.FromSeconds(60)), "the program did not connect to 127.0.0.1:7788");
                accepted.Result.Close();
                // Start-up installed the shipped data files and workspaces before connecting.
                Assert.True(File.Exists(Path.Combine(dir, "Temps", "workspace1.xml")));
                Assert.True(File.Exists(Path.Combine(dir, "Layouts", "Top20.gxl")));
            }
            finally
            {
                if (!program.HasExited)
                    program.Kill();
                program.WaitForExit(10000);
                listener.Stop();
                Directory.Delete(settings, true);
                Directory.Delete(dir, true);
            }
        }
    }
}
