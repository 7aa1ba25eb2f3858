/*
 * Checks that a SerializableData subclass round-trips its public fields, including an array,
 * through a JSON file. It also checks that a later export overwrites the whole file and that Clone
 * copies field values. Importing a missing file gives null, while ImportFromFileOrCreate falls
 * back to a new object with default field values. Each test builds its path from a random name
 * under the temp folder, so runs don't share files.
 */
using System.IO;
using Xunit;

namespace Game.Tests.Lua
{
    public class SerializableDataTests
    {
        public class Settings : SerializableData
        {
            /// <summary>
            /// The initialisers are the defaults the overwrite and create-on-missing checks expect,
            /// such as volume 3 after exporting a fresh Settings.
            /// </summary>
            public int volume = 3;
            public string language = "en";
            public float[] scales = new float[0];
        }

        [Fact]
        public void ExportsAndImportsPublicFields()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".json");
            try
            {
                Settings s = new Settings { volume = 7, language = "zh", scales = new[] { 1.5f, 2f } };
                s.ExportToFile(path);
                Settings read = SerializableData.ImportFromFile<Settings>(path);
                Assert.Equal(7, read.volume);
                Assert.Equal("zh", read.language);
                Assert.Equal(new[] { 1.5f, 2f }, read.scales);
                // a shorter export replaces the whole file
                new Settings().ExportToFile(path);
                Assert.Equal(3, SerializableData.ImportFromFile<Settings>(path).volume);
                // s was never changed by the later export, so its clone still carries "zh".
                Assert.Equal("zh", s.Clone<Settings>().language);
            }
            finally
            {
                // Runs even when an assertion fails, so no file is left behind.
                File.Delete(path);
            }
        }

        [Fact]
        public void MissingFileGivesDefaultOrNewObject()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Assert.Null(SerializableData.ImportFromFile<Settings>(path));
            Assert.Equal(3, SerializableData.ImportFromFileOrCreate<Settings>(path).volume);
        }
    }
}
