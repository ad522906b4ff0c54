/*
 * Persists application settings in two XML files, one public and one private, in a "sydalix"
 * folder under ApplicationData. The constructor builds both paths and makes sure the folder
 * exists. LoadConfig and SaveConfig then handle the public half before the private half. Loading
 * deserializes a file into a settings object that applies itself through its Set method, and
 * saving fills a fresh object through its Get method and serializes it.
 */
namespace Sydalix
{
    using System;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// Keeps public and private settings in two XML files under the user's ApplicationData
    /// "sydalix" folder, reached through Instance.
    /// </summary>
    class Configuration
    {
        private readonly string _xmlPublicConfigPath;
        private readonly string _xmlPrivateConfigPath;

        #region singleton

        private static Configuration _instance;
        /// <summary>
        /// Created on first access; the constructor is also public, so any other instance would use
        /// the same two file paths.
        /// </summary>
        public static Configuration Instance => _instance ?? (_instance = new Configuration());

        #endregion

        public Configuration()
        {
            string configDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "sydalix");
            
            if (!Directory.Exists(configDir)) Directory.CreateDirectory(configDir);
            _xmlPublicConfigPath = Path.Combine(configDir, "publicSettings.xml");
            _xmlPrivateConfigPath = Path.Combine(configDir, "privateSettings.xml");
        }

        private void LoadPublicConfig()
        {
            // When the file is absent, current settings stay as they are and only a message box
            // reports it.
            if (File.Exists(_xmlPublicConfigPath))
            {
                var settings = ObjectXMLSerializer<PublicSettings>.Load(_xmlPublicConfigPath);
                settings.SetPublicSettings();
            }
            else
            {
                MessageBox.Show("No existe ningún fichero de configuración");
            }
        }

        private void SavePublicConfig()
        {
            var settings = new PublicSettings();
            settings.GetPublicSettings();
            // Any exception from saving is caught and shown in a message box, so the caller is not
            // told the save failed.
            try
            {
                ObjectXMLSerializer<PublicSettings>.Save(settings, _xmlPublicConfigPath);
            }
            catch (Exception)
            {
                MessageBox.Show("No ha sido posible guardar el fichero de configuración");
            }
        }

        private void LoadPrivateConfig()
        {
            if (File.Exists(_xmlPrivateConfigPath))
            {
                var settings = ObjectXMLSerializer<PrivateSettings>.Load(_xmlPrivateConfigPath);
                settings.SetPrivateSettings();
            }
            else
            {
                MessageBox.Show("No existe ningún fichero de configuración");
            }
        }

        private void SavePrivateConfig()
        {
            var settings = new PrivateSettings();
            settings.GetPrivateSettings();
            try
            {
                ObjectXMLSerializer<PrivateSettings>.Save(settings, _xmlPrivateConfigPath);
            }
            catch (Exception)
            {
                MessageBox.Show("No ha sido posible guardar el fichero de configuración");
            }
        }

        public void LoadConfig()
        {
            // Each half reports a missing file on its own, so with neither file present the user
            // sees two message boxes.
            LoadPublicConfig();
            LoadPrivateConfig();
        }

        public void SaveConfig()
        {
            // A failed public save is caught inside SavePublicConfig, so the private save still
            // runs.
            SavePublicConfig();
            SavePrivateConfig();
        }
    }
}
