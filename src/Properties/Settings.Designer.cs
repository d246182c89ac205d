namespace AavsoReportGenerator.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.5.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        public static Settings Default
        {
            get
            {
                return (Settings)defaultInstance;
            }
        }

        private static global::System.Configuration.ApplicationSettingsBase defaultInstance = ((global::System.Configuration.ApplicationSettingsBase)(global::System.Configuration.SettingsBase.Synchronized(new Settings())));
    }
}
