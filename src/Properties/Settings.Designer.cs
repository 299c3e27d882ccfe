namespace CurveFitter_ExcelAddIn.Properties
{
    /// <summary>
    /// The user-scoped settings: the start page choice, the chart location, the panes' start-up
    /// positions and the style of each chart series. Save keeps them for the next start.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ShowTutorial
        {
            get { return ((bool)(this["ShowTutorial"])); }
            set { this["ShowTutorial"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Chart_Location
        {
            get { return ((bool)(this["Chart_Location"])); }
            set { this["Chart_Location"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("830")]
        public int CtrlPanelPos_x
        {
            get { return ((int)(this["CtrlPanelPos_x"])); }
            set { this["CtrlPanelPos_x"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("120")]
        public int CtrlPanelPos_y
        {
            get { return ((int)(this["CtrlPanelPos_y"])); }
            set { this["CtrlPanelPos_y"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        public int Help_x
        {
            get { return ((int)(this["Help_x"])); }
            set { this["Help_x"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("120")]
        public int Help_y
        {
            get { return ((int)(this["Help_y"])); }
            set { this["Help_y"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int Option_x
        {
            get { return ((int)(this["Option_x"])); }
            set { this["Option_x"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("120")]
        public int Option_y
        {
            get { return ((int)(this["Option_y"])); }
            set { this["Option_y"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0:8:0:0:0:1.0:0:0:1.0:0:")]
        public string ExChart_Series0
        {
            get { return ((string)(this["ExChart_Series0"])); }
            set { this["ExChart_Series0"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1:8:0:0:0:1.0:0:0:1.0:0:")]
        public string ExChart_Series1
        {
            get { return ((string)(this["ExChart_Series1"])); }
            set { this["ExChart_Series1"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2:8:0:0:0:1.0:0:0:1.0:0:")]
        public string ExChart_Series2
        {
            get { return ((string)(this["ExChart_Series2"])); }
            set { this["ExChart_Series2"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3:8:0:0:0:1.0:0:0:1.0:0:")]
        public string ExChart_Series3
        {
            get { return ((string)(this["ExChart_Series3"])); }
            set { this["ExChart_Series3"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0:8:1:0:0:1.0:0:0:1.0:0:")]
        public string ExChart_Series4
        {
            get { return ((string)(this["ExChart_Series4"])); }
            set { this["ExChart_Series4"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1:8:1:0:0:1.0:0:0:1.0:0:")]
        public string ExChart_Series5
        {
            get { return ((string)(this["ExChart_Series5"])); }
            set { this["ExChart_Series5"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2:8:1:0:0:1.0:0:0:1.0:0:")]
        public string ExChart_Series6
        {
            get { return ((string)(this["ExChart_Series6"])); }
            set { this["ExChart_Series6"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3:8:1:0:0:1.0:0:0:1.0:0:")]
        public string ExChart_Series7
        {
            get { return ((string)(this["ExChart_Series7"])); }
            set { this["ExChart_Series7"] = value; }
        }
    }
}
