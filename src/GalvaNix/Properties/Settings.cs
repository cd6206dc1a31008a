using System.Configuration;

namespace GalvaNix.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>
        /// Mono's settings provider writes a setting that still holds its default as an empty
        /// value, which the next start reads back in place of the default (an empty Tv for new
        /// sequence rows, among others). Each setting is set to its own value before a save, so
        /// that it is written with that value.
        /// </summary>
        public Settings()
        {
            SettingsSaving += delegate
            {
                foreach (SettingsProperty property in Properties)
                {
                    this[property.Name] = this[property.Name];
                }
            };
        }
    }
}
