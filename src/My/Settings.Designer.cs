namespace SSRSSubscriptionTool.My {
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
    internal sealed partial class MySettings : global::System.Configuration.ApplicationSettingsBase {
        
        private static MySettings defaultInstance = ((MySettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new MySettings())));
        
        #region My.Settings Auto-Save Functionality
        #if _MyType_
        protected override void OnSettingChanging(object sender, global::System.Configuration.SettingChangingEventArgs e) {
            if ((My.MyProject.Application.SaveMySettingsOnExit == false)) {
                base.OnSettingChanging(sender, e);
            }
        }
        #else
        protected override void OnSettingChanging(object sender, global::System.Configuration.SettingChangingEventArgs e) {
            base.OnSettingChanging(sender, e);
        }
        #endif
        #endregion
        
        public static MySettings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/ReportServer/ReportService2010.asmx")]
        [global::System.ComponentModel.ReadOnlyAttribute(true)]
        public string ConsoleApplication1_ReportService2010_ReportingService2010 {
            get {
                return ((string)(this["ConsoleApplication1_ReportService2010_ReportingService2010"]));
            }
        }
    }
}

namespace SSRSSubscriptionTool.My {
    
    [global::Microsoft.VisualBasic.HideModuleNameAttribute()]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class MySettingsProperty {
        
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        internal static global::SSRSSubscriptionTool.My.MySettings Settings {
            get {
                return global::SSRSSubscriptionTool.My.MySettings.Default;
            }
        }
    }
}
