namespace CurveFitter_ExcelAddIn.Properties
{
    internal sealed partial class Settings
    {
        public Settings()
        {
            // Mono's settings file keeps only the values that were set since loading: one that was
            // only read is written empty and reads back as blank text. Setting every value to
            // itself before saving keeps them all.
            this.SettingsSaving += (sender, e) =>
            {
                foreach (global::System.Configuration.SettingsPropertyValue value in this.PropertyValues)
                    value.PropertyValue = value.PropertyValue;
            };
        }
    }
}
