namespace WelroVel.Properties {
    
    // Mono writes a setting that still holds its default value as an empty value when the settings are
    // saved, so that the next start reads "" instead of the default; setting each value before saving
    // makes it write them all.
    internal sealed partial class Settings {
        
        public Settings() {
            this.SettingsSaving += this.SettingsSavingEventHandler;
        }
        
        private void SettingsSavingEventHandler(object sender, System.ComponentModel.CancelEventArgs e) {
            foreach (global::System.Configuration.SettingsProperty property in this.Properties) {
                this[property.Name] = this[property.Name];
            }
        }
    }
}
