/*
 * Tests the update step that writes bundled files into a folder, and the zip helper that extracts
 * files and folders. Each test works in a new temp folder that it deletes afterwards.
 */
using System;
using System.IO;
using System.IO.Compression;
using TALRANIA.Net.NonExecutableUpdate;
using Xunit;

namespace TALRANIA.Tests
{
    public class NonExecutableUpdateTests
    {
        static string NewFolder()
        {
            // The "N" format gives 32 hex digits with no hyphens, so each run gets its own folder.
            string dir = Path.Combine(Path.GetTempPath(), "neu" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void ExecuteWritesTheShippedFilesIntoTheFolder()
        {
            string dir = NewFolder();
            try
            {
                // An existing DLL with known content, to check that the update leaves it alone.
                File.WriteAllText(Path.Combine(dir, "Newtonsoft.Json.dll"), "old");
                NonExecutableUpdate.Execute(dir);

                // A resource is the gzip of the file: JsonWebService.dll comes out as JsonWebService built it.
                Assert.Equal(File.ReadAllBytes(typeof(GALRIVIO.JsonWebService.AdminServer).Assembly.Location),
                    File.ReadAllBytes(Path.Combine(dir, "JsonWebService.dll")));
                Assert.True(new FileInfo(Path.Combine(dir, "HtmlAgilityPack.dll")).Length > 0);
                // A DLL already there is kept; one not shipped is not written, so regsvr32 is not run.
                Assert.Equal("old", File.ReadAllText(Path.Combine(dir, "Newtonsoft.Json.dll")));
                Assert.False(File.Exists(Path.Combine(dir, "StockChartX.ocx")));
                // The marker is written only by a run that got through every layout and data file.
                Assert.True(File.Exists(Path.Combine(dir, "NonExecutablesUpdateCheck.txt")));
            }
            finally { Directory.Delete(dir, true); }
        }

        [Fact]
        public void UnzipFileAndFolderExtractsFoldersAndOverwrites()
        {
            string dir = NewFolder();
            try
            {
                string zip = Path.Combine(dir, "pack.zip");
                using (ZipArchive archive = ZipFile.Open(zip, ZipArchiveMode.Create))
                {
                    using (var w = new StreamWriter(archive.CreateEntry("top.txt").Open())) w.Write("new");
                    // An explicit directory entry with a trailing slash, next to a nested file
                    // whose "js" folder has no entry of its own.
                    archive.CreateEntry("Charting/");
                    using (var w = new StreamWriter(archive.CreateEntry("Charting/js/index.html").Open())) w.Write("<html/>");
                }
                string dest = Path.Combine(dir, "out");
                Directory.CreateDirectory(dest);
                // The existing file is longer than the new content; writing without truncating
                // would leave "newer and longer", so the equality below checks a real overwrite.
                File.WriteAllText(Path.Combine(dest, "top.txt"), "older and longer");

                UnzipUtils.UnzipFileAndFolder(zip, dest);

                Assert.Equal("new", File.ReadAllText(Path.Combine(dest, "top.txt")));
                Assert.Equal("<html/>", File.ReadAllText(Path.Combine(dest, "Charting", "js", "index.html")));
            }
            finally { Directory.Delete(dir, true); }
        }
    }
}
