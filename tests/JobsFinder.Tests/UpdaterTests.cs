using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Microsoft.CSharp;
using Xunit;

namespace JobsFinder.Tests
{
    public class UpdaterTests
    {
        [Fact]
        public void ANewerPublishedVersionIsAnUpdateAndAnEqualOneIsNot()
        {
            using (TempFolder folder = new TempFolder())
            using (FolderServer server = new FolderServer(folder.Path))
            {
                // A trailing newline and a trailing slash on the URL must both be tolerated; the
                // second check uses neither.
                File.WriteAllText(Path.Combine(folder.Path, "version.txt"), "2.1.0.0\n");
                Assert.True(CheckForUpdate(server.Url + "/", folder.Path));
                File.WriteAllText(Path.Combine(folder.Path, "version.txt"), "2.0.0.0");
                Assert.False(CheckForUpdate(server.Url, folder.Path));
            }
        }

        [Fact]
        public void UpdateVersionDownloadsTheSetupAndStartsIt()
        {
            using (TempFolder folder = new TempFolder())
            using (FolderServer server = new FolderServer(folder.Path))
            {
                // A setup that only writes ran.txt beside itself and exits.
                CompilerResults built = new CSharpCodeProvider().CompileAssemblyFromSource(
                    new CompilerParameters { GenerateExecutable = true, OutputAssembly = Path.Combine(folder.Path, "Setup.exe") },
                    "class P { static void Main() { System.IO.File.WriteAllText(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, \"ran.txt\"), \"ran\"); } }");
                Assert.False(built.Errors.HasErrors);
                File.WriteAllText(Path.Combine(folder.Path, "version.txt"), "2.1.0.0");
                string appPath = Path.Combine(folder.Path, "app");
                // The application path is never created here. UpdateVersion runs right after, with
                // the settings this check left.
                Assert.True(CheckForUpdate(server.Url, appPath));
                // This overrides the name CheckForUpdate set, so the download asks for the
                // compiled Setup.exe.
                Updater.Updater.SetupFileName = "Setup.exe";

                Updater.Updater.UpdateVersion();

                string updateFolder = Path.Combine(appPath, "Update");
                // The downloaded copy must match the served file byte for byte.
                Assert.Equal(File.ReadAllBytes(Path.Combine(folder.Path, "Setup.exe")), File.ReadAllBytes(Path.Combine(updateFolder, "Setup.exe")));
                // The setup runs as its own process, so the test waits up to 100 × 100 ms, ten
                // seconds, for ran.txt to appear.
                for (int i = 0; i < 100 && !File.Exists(Path.Combine(updateFolder, "ran.txt")); i++)
                {
                    Thread.Sleep(100);
                }
                Assert.True(File.Exists(Path.Combine(updateFolder, "ran.txt")), "the setup was not started");
            }
        }

        [Fact]
        public void AnUnreachableServerThrows()
        {
            using (TempFolder folder = new TempFolder())
            {
                // Port 0 asks the system for a free port. Stopping the listener at once leaves a
                // port on which nothing answers.
                TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
                listener.Start();
                int port = ((IPEndPoint)listener.LocalEndpoint).Port;
                listener.Stop();
                Assert.Throws<WebException>(() => CheckForUpdate("http://127.0.0.1:" + port + "/", folder.Path));
            }
        }

        /// <summary>Sets the Updater up as MainForm does and checks for an update.</summary>
        private static bool CheckForUpdate(string serverName, string applicationPath)
        {
            Updater.Updater.ServerName = serverName;
            Updater.Updater.SetupFileName = "JobsFinderSetup.exe";
            Updater.Updater.ApplicationPath = applicationPath;
            return Updater.Updater.CheckForUpdate();
        }

        /// <summary>
        /// A download server on a free loopback port serving the files of one folder (404 for
        /// others), stopped on Dispose.
        /// </summary>
        private sealed class FolderServer : IDisposable
        {
            /// <summary>
            /// Close in Dispose also ends the serving thread: its blocked GetContext throws, and
            /// the catch swallows that.
            /// </summary>
            private readonly HttpListener listener = new HttpListener();

            public string Url { get; private set; }

            public FolderServer(string folder)
            {
                // A free port is found the same way as in the unreachable-server test, then
                // released so HttpListener can take it.
                TcpListener free = new TcpListener(IPAddress.Loopback, 0);
                free.Start();
                Url = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port;
                free.Stop();
                listener.Prefixes.Add(Url + "/");
                listener.Start();
                new Thread(() =>
                {
                    try
                    {
                        while (true)
                        {
                            HttpListenerContext context = listener.GetContext();
                            // Only the last path segment is used, so every request maps to a file
                            // directly in the folder.
                            string file = Path.Combine(folder, Path.GetFileName(context.Request.Url.AbsolutePath));
                            if (File.Exists(file))
                            {
                                byte[] body = File.ReadAllBytes(file);
                                // The length is set before the body is written.
                                context.Response.ContentLength64 = body.Length;
                                context.Response.OutputStream.Write(body, 0, body.Length);
                            }
                            else
                            {
                                context.Response.StatusCode = 404;
                            }
                            context.Response.Close();
                        }
                    }
                    catch (Exception) { }
                }) { IsBackground = true }.Start();
            }

            public void Dispose()
            {
                listener.Close();
            }
        }
    }
}
