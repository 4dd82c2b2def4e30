using Components;
using System;
using System.IO;
using System.Xml.Serialization;

namespace IAStorCommon
{
    /// <summary>
    /// Which notifications the user wants to see, kept in the user's settings file.
    /// </summary>
    public class IconSettings
    {
        public bool ShowInformation { get; set; } = true;

        public bool ShowWarning { get; set; } = true;

        public bool ShowError { get; set; } = true;

        [XmlIgnore]
        public string FilePath { get; set; }

        public void Write()
        {
            using(var stream = File.Create(FilePath))
            {
                new XmlSerializer(typeof(IconSettings)).Serialize(stream, this);
            }
        }
    }

    /// <summary>
    /// Loads the user's settings file and watches it for changes made by other programs.
    /// </summary>
    public class UserSettingsProvider : IDisposable
    {
        private readonly string filePath;

        public UserSettingsProvider()
        {
            filePath = Path.Combine(PathProvider.GetUserApplicationDataDirectory(), "UserSettings.xml");
            UserSettingsWatcher = new FileSystemWatcher(Path.GetDirectoryName(filePath), Path.GetFileName(filePath))
            {
                EnableRaisingEvents = true
            };
            Reload();
        }

        /// <summary>
        /// Null when the settings file can't be read; the defaults when there is none yet.
        /// </summary>
        public IconSettings IconSettings { get; private set; }

        public FileSystemWatcher UserSettingsWatcher { get; }

        public void Reload()
        {
            try
            {
                using(var stream = File.OpenRead(filePath))
                {
                    IconSettings = (IconSettings)new XmlSerializer(typeof(IconSettings)).Deserialize(stream);
                }
            }
            catch(FileNotFoundException)
            {
                IconSettings = new IconSettings();
            }
            catch(Exception)
            {
                IconSettings = null;
                return;
            }
            IconSettings.FilePath = filePath;
        }

        public void Dispose() => UserSettingsWatcher.Dispose();
    }
}
