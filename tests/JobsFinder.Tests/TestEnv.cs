using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using JobsFinder.BusinessEntities;
using Xunit;

// Forms, the working folder and Globals are shared by the whole process: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JobsFinder.Tests
{
    /// <summary>
    /// A temporary folder made the working folder for one test, restored and deleted on Dispose.
    /// </summary>
    internal sealed class TempFolder : IDisposable
    {
        private readonly string previous = Directory.GetCurrentDirectory();

        public string Path { get; private set; }

        public TempFolder()
        {
            Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "jf-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path);
            Directory.SetCurrentDirectory(Path);
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(previous);
            try { Directory.Delete(Path, true); } catch (IOException) { }
        }

        /// <summary>The five sites in SiteId order, as the program lists them.</summary>
        public static List<Site> Sites()
        {
            return new List<Site>
            {
                new Site(SiteId.MyJob, "MyJob", "http://127.0.0.1:1", 20, Color.Honeydew),
                new Site(SiteId.eJobs, "eJobs", "http://127.0.0.1:2", 20, Color.AliceBlue),
                new Site(SiteId.romjob, "RomJob", "http://127.0.0.1:3", 20, Color.LavenderBlush),
                new Site(SiteId.Wowjob, "WowJob", "http://127.0.0.1:4", 20, Color.Ivory),
                new Site(SiteId.Hipo, "Hipo", "http://127.0.0.1:5", 20, Color.MintCream),
            };
        }
    }
}
