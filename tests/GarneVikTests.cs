using System;
using System.IO;
using GarneVik;
using Xunit;

namespace Tests
{
    public class GarneVikTests
    {
        // A settings file of the program's own format: a section of key/value entries. Its type is
        // AppSettingsSection: Mono gives the raw XML of no other section type.
        static string WriteSettings()
        {
            string path = Path.Combine(Path.GetTempPath(), "garnevik" + Guid.NewGuid().ToString("N") + ".exe.config");
            File.WriteAllText(path, "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><configSections>" +
                "<section name=\"Kernel\" type=\"System.Configuration.AppSettingsSection\"/></configSections>" +
                "<Kernel><add key=\"IPAddress\" value=\"127.0.0.1\"/><add key=\"PortNumber\" value=\"2050\"/></Kernel></configuration>");
            return path;
        }

        // The three ways of naming the file: full path, name from the current directory (a rooted
        // name stands as it is), and the program's path to which ".config" is added.
        [Fact]
        public void ReadsAValueFromASettingsFile()
        {
            string path = WriteSettings();
            string exe = path.Substring(0, path.Length - ".config".Length);
            File.WriteAllText(exe, "");

            Assert.Equal("2050", ApplicationConfig.GetConfigValueFromPathName(path, "Kernel", "PortNumber"));
            Assert.Equal("127.0.0.1", ApplicationConfig.GetConfigValueFromFile(path, "Kernel", "IPAddress"));
            Assert.Equal("2050", ApplicationConfig.GetConfigValue(exe, "Kernel", "PortNumber"));
        }

        [Fact]
        public void UnknownKeyReadsEmptyAndUnknownSectionThrows()
        {
            string path = WriteSettings();
            Assert.Equal(string.Empty, ApplicationConfig.GetConfigValueFromPathName(path, "Kernel", "portnumber"));
            Assert.Throws<NullReferenceException>(() => ApplicationConfig.GetConfigValueFromPathName(path, "Chamber", "PathLoss0"));
        }

        // A comment and an entry without a key, such as clear, are passed over on reads and writes.
        [Fact]
        public void ACommentAndAClearEntryArePassedOver()
        {
            string path = WriteSettings();
            File.WriteAllText(path, File.ReadAllText(path).Replace("<Kernel>", "<Kernel><!-- kernel link --><clear/>"));
            Assert.Equal("2050", ApplicationConfig.GetConfigValueFromPathName(path, "Kernel", "PortNumber"));
            ApplicationConfig.SetConfigValueFromPathName(path, "Kernel", "PortNumber", "2051");
            Assert.Equal("2051", ApplicationConfig.GetConfigValueFromPathName(path, "Kernel", "PortNumber"));
        }

        // A value written is read back, the section's other entries kept (the front end writes its
        // scope ports, then reads every setting at its next start).
        [Fact]
        public void AWrittenValueIsReadBackWithTheRestOfItsSection()
        {
            string path = WriteSettings();
            ApplicationConfig.SetConfigValueFromPathName(path, "Kernel", "PortNumber", "2051");
            Assert.Equal("2051", ApplicationConfig.GetConfigValueFromPathName(path, "Kernel", "PortNumber"));
            Assert.Equal("127.0.0.1", ApplicationConfig.GetConfigValueFromPathName(path, "Kernel", "IPAddress"));
        }
    }
}
