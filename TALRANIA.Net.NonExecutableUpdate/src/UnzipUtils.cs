using System.IO;
using System.IO.Compression;

namespace TALRANIA.Net.NonExecutableUpdate
{
	public static class UnzipUtils
	{
		/// <summary>
		/// Extracts every entry of the zip, folders included, into destFolder, overwriting
		/// files that already exist.
		/// </summary>
		public static void UnzipFileAndFolder(string zipPath, string destFolder)
		{
			using (ZipArchive archive = ZipFile.OpenRead(zipPath))
			{
				foreach (ZipArchiveEntry entry in archive.Entries)
				{
					string target = Path.Combine(destFolder, entry.FullName);
					if (entry.FullName.EndsWith("/"))
					{
						Directory.CreateDirectory(target);
						continue;
					}
					Directory.CreateDirectory(Path.GetDirectoryName(target));
					entry.ExtractToFile(target, true);
				}
			}
		}
	}
}
