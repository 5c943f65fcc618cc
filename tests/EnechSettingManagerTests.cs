/*
 * xUnit tests for EnechSettingManager that check Main's console output, loading with no file,
 * saving only changed settings, and copying, each using a settings path in its own temp folder.
 */
using System;
using System.IO;
using Xunit;

namespace jp.torlatix.app.enech
{
    public class EnechSettingManagerTests
    {
        /// <summary>
        /// A new GUID folder for each call keeps tests apart, and the folder is not created here.
        /// </summary>
        private static FileInfo tempFile()
        {
            return new FileInfo(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "EnechSetting.xml"));
        }

        [Fact]
        public void startPrintsTitleVersionAndSettingFile()
        {
            EnechSettingManager manager = EnechSettingManager.Instance;
            // Main uses the shared Instance, so the path must be set on it before Main runs, and
            // the setting stays unchanged, so nothing is written.
            manager.EnechSettingFile = tempFile();
            TextWriter original = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            Program.Main();
            // Restored before the assertion, so a failed assertion still leaves Console.Out as it
            // was.
            Console.SetOut(original);

            Assert.Equal("Enech " + manager.Version + Environment.NewLine + manager.EnechSettingFile.FullName + Environment.NewLine, output.ToString());
        }

        [Fact]
        public void loadWithoutFileGivesNewUnchangedSetting()
        {
            EnechSettingManager manager = new EnechSettingManager { EnechSettingFile = tempFile() };
            manager.load();

            Assert.False(manager.EnechSetting.isChanged);
        }

        [Fact]
        public void saveWritesOnlyChangedSettingAndLoadsBack()
        {
            EnechSettingManager manager = new EnechSettingManager { EnechSettingFile = tempFile() };
            manager.load();
            manager.save();
            // An unchanged setting is not written, so the file must not exist yet.
            Assert.False(File.Exists(manager.EnechSettingFile.FullName));

            manager.EnechSetting.isChanged = true;
            manager.save();
            // Saving clears isChanged, and isChanged is not serialized, so the reloaded setting is
            // also unchanged.
            Assert.False(manager.EnechSetting.isChanged);
            Assert.True(File.Exists(manager.EnechSettingFile.FullName));
            manager.load();
            Assert.False(manager.EnechSetting.isChanged);
            Directory.Delete(manager.EnechSettingFile.DirectoryName, true);
        }

        [Fact]
        public void copyGivesNewManagerWithSameTitleVersionAndFile()
        {
            EnechSettingManager manager = new EnechSettingManager();
            EnechSettingManager copy = manager.copy();

            Assert.NotSame(manager, copy);
            Assert.Equal(new[] { manager.Title, manager.Version, manager.EnechSettingFile.FullName }, new[] { copy.Title, copy.Version, copy.EnechSettingFile.FullName });
        }
    }
}
