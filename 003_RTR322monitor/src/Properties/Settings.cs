/*
 * Holds per-user settings that persist across runs: monitoring and data-retrieval intervals, a
 * retrieval time, on/off flags, two string lists and chart appearance values. One synchronized
 * instance is shared through Default. Each property reads or writes the base class's indexer under
 * a key equal to its own name and casts the result to its declared type. Values start from the
 * DefaultSettingValue strings, which the base class converts to each type, and changes stay in
 * memory until the base class's Save is called.
 */
namespace RTR322monitor.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Synchronized wraps the instance so that indexer reads and writes from several threads
        /// are serialized. The static initializer builds it once per application domain, so every
        /// caller of Default shares the same loaded values and the same pending changes.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        /// <summary>
        /// A separate instance built here is not synchronized and keeps its own in-memory copy, so
        /// its unsaved changes are not seen through Default.
        /// </summary>
        public Settings() {
        }
        
        private void SettingChangingEventHandler(object sender, global::System.Configuration.SettingChangingEventArgs e) {
        }
        
        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e) {
        }
        
        /// <summary>
        /// The single entry point for reading and writing settings, for example
        /// Settings.Default.monitor_interval.
        /// </summary>
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// User-scoped, so each user gets a separate stored value and the setter is allowed;
        /// application-scoped settings would be read-only at run time.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        [global::System.Configuration.SettingsDescriptionAttribute("モニタリング間隔(分)1-60")]
        public decimal monitor_interval {
            get {
                // The indexer key must match the property name exactly, because the base class
                // finds settings by property name; a mismatch throws
                // SettingsPropertyNotFoundException instead of returning a value.
                return ((decimal)(this["monitor_interval"]));
            }
            set {
                // Assignment raises SettingChanging before the value is stored, and a handler can
                // cancel it. Nothing is written to disk until Save runs.
                this["monitor_interval"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        [global::System.Configuration.SettingsDescriptionAttribute("データ取得間隔(日)")]
        public decimal get_interval {
            get {
                return ((decimal)(this["get_interval"]));
            }
            set {
                this["get_interval"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("01/22/2010 12:00:00")]
        [global::System.Configuration.SettingsDescriptionAttribute("記録データの取得時刻(HH:mm)")]
        public global::System.DateTime get_int_time {
            get {
                return ((global::System.DateTime)(this["get_int_time"]));
            }
            set {
                this["get_int_time"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Configuration.SettingsDescriptionAttribute("T:記録データ自動取得をする")]
        public bool get_data_y {
            get {
                return ((bool)(this["get_data_y"]));
            }
            set {
                this["get_data_y"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("20")]
        public int monitor_max {
            get {
                return ((int)(this["monitor_max"]));
            }
            set {
                this["monitor_max"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public decimal get_now {
            get {
                return ((decimal)(this["get_now"]));
            }
            set {
                this["get_now"] = value;
            }
        }
        
        /// <summary>
        /// The default is a serialized, empty string array, so on first use the getter returns an
        /// empty StringCollection that can be added to at once rather than null.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.or" +
            "g/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />")]
        public global::System.Collections.Specialized.StringCollection com_info {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["com_info"]));
            }
            set {
                this["com_info"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection monitor_disp {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["monitor_disp"]));
            }
            set {
                this["monitor_disp"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("LightBlue")]
        public global::System.Drawing.Color Chart_BackColor {
            get {
                return ((global::System.Drawing.Color)(this["Chart_BackColor"]));
            }
            set {
                this["Chart_BackColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Drawing.Color Chart_ForeColor {
            get {
                return ((global::System.Drawing.Color)(this["Chart_ForeColor"]));
            }
            set {
                this["Chart_ForeColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("None")]
        public global::System.Windows.Forms.DataVisualization.Charting.ChartHatchStyle Chart_BackHatchStyle {
            get {
                return ((global::System.Windows.Forms.DataVisualization.Charting.ChartHatchStyle)(this["Chart_BackHatchStyle"]));
            }
            set {
                this["Chart_BackHatchStyle"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("20")]
        public decimal monitor_pt {
            get {
                return ((decimal)(this["monitor_pt"]));
            }
            set {
                this["monitor_pt"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool saveCurData {
            get {
                return ((bool)(this["saveCurData"]));
            }
            set {
                this["saveCurData"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("openFileDialog1")]
        public string ImageFileName {
            get {
                return ((string)(this["ImageFileName"]));
            }
            set {
                this["ImageFileName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsSetImage {
            get {
                return ((bool)(this["IsSetImage"]));
            }
            set {
                this["IsSetImage"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsUpgrated {
            get {
                return ((bool)(this["IsUpgrated"]));
            }
            set {
                this["IsUpgrated"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool temp_unit {
            get {
                return ((bool)(this["temp_unit"]));
            }
            set {
                this["temp_unit"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool date_form {
            get {
                return ((bool)(this["date_form"]));
            }
            set {
                this["date_form"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool view_Set {
            get {
                return ((bool)(this["view_Set"]));
            }
            set {
                this["view_Set"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool p_direction {
            get {
                return ((bool)(this["p_direction"]));
            }
            set {
                this["p_direction"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool auto_open_form {
            get {
                return ((bool)(this["auto_open_form"]));
            }
            set {
                this["auto_open_form"] = value;
            }
        }
    }
}

#pragma warning restore 1591
