/*
 * Checks that saving the user settings after changing one value leaves an untouched setting at its
 * default when the settings are loaded again.
 */
using System;
using System.Configuration;
using System.IO;
using Xunit;

namespace TALRANIA.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void ASaveKeepsTheLayoutFileNamesItDidNotSet()
        {
            // Mono writes the user.config under $XDG_DATA_HOME: a new folder, so no earlier file is read.
            string home = Path.Combine(Path.GetTempPath(), "settings" + Guid.NewGuid().ToString("N"));
            string old = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            // Pointing the variable at a fresh folder keeps any earlier user.config from being
            // read. The old value is restored in finally.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", home);
            try
            {
                // The settings class is looked up by name in the assembly that holds FormMain;
                // passing true to CreateInstance allows a non-public constructor.
                Type type = typeof(TALRANIA.Net.FormMain).Assembly.GetType("TALRANIA.Net.Properties.Settings");
                var settings = (ApplicationSettingsBase)Activator.CreateInstance(type, true);
                settings["ServerPos"] = "4";
                settings.Save();

                // A second instance loads from the file just saved.
                var again = (ApplicationSettingsBase)Activator.CreateInstance(type, true);
                Assert.Equal("LiveTrade.gxl", again["LiveTrade_FileSetting"]);
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", old);
                if (Directory.Exists(home))
                    Directory.Delete(home, true);
            }
        }
    }
}
