/*
 * JobsFinderSetup: a stand-in for the JobsFinder installer that the download server serves and the
 * Updater downloads and starts. It installs nothing: it appends a line with the date and time to
 * setup-ran.log beside itself and prints that line. Built by Setup.csproj; the built
 * JobsFinderSetup.exe is copied into stubs/UpdateServer/ before that folder is served.
 */
using System;
using System.IO;

namespace JobsFinderSetup
{
    internal static class Program
    {
        private static void Main()
        {
            string line = "JobsFinderSetup ran " + DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss");
            File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "setup-ran.log"), line + Environment.NewLine);
            Console.WriteLine(line);
        }
    }
}
