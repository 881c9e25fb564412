namespace XmlExporter.Properties {
    
    
    // Mono's settings provider reads only <applicationSettings> and <userSettings>, not the
    // <connectionStrings> entry that .NET takes connection-string settings from: take it from there.
    internal sealed partial class Settings {
        
        public Settings() {
            this.SettingsLoaded += this.SettingsLoadedEventHandler;
        }
        
        private void SettingsLoadedEventHandler(object sender, global::System.Configuration.SettingsLoadedEventArgs e) {
            global::System.Configuration.ConnectionStringSettings connectionString = global::System.Configuration.ConfigurationManager.ConnectionStrings["XmlExporter.Properties.Settings.Sollalor20ConnectionString"];
            if (connectionString != null) {
                this["Sollalor20ConnectionString"] = connectionString.ConnectionString;
            }
        }
    }
}
