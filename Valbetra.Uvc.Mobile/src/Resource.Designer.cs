namespace Valbetra.Uvc.Mobile {
    using System;
    
    
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс был автоматически создан с помощью StronglyTypedResourceBuilder
    // класс с помощью таких средств, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и запустите ResGen
    // снова или перестройте VS-проект.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Valbetra.Uvc.Mobile.Resource", global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(Resource)).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string About_copy {
            get {
                return ResourceManager.GetString("About_copy", resourceCulture);
            }
        }
        
        public static string About_copy2 {
            get {
                return ResourceManager.GetString("About_copy2", resourceCulture);
            }
        }
        
        public static string About_version {
            get {
                return ResourceManager.GetString("About_version", resourceCulture);
            }
        }
        
        public static string AfterHeaterSettingsPage_Extract {
            get {
                return ResourceManager.GetString("AfterHeaterSettingsPage_Extract", resourceCulture);
            }
        }
        
        public static string AfterHeaterSettingsPage_Room {
            get {
                return ResourceManager.GetString("AfterHeaterSettingsPage_Room", resourceCulture);
            }
        }
        
        public static string AfterHeaterSettingsPage_Supply {
            get {
                return ResourceManager.GetString("AfterHeaterSettingsPage_Supply", resourceCulture);
            }
        }
        
        public static string AfterHeaterSettingsPage_Title {
            get {
                return ResourceManager.GetString("AfterHeaterSettingsPage_Title", resourceCulture);
            }
        }
        
        public static string Alarms_E10AlarmName {
            get {
                return ResourceManager.GetString("Alarms_E10AlarmName", resourceCulture);
            }
        }
        
        public static string Alarms_E10Description {
            get {
                return ResourceManager.GetString("Alarms_E10Description", resourceCulture);
            }
        }
        
        public static string Alarms_E11AlarmName {
            get {
                return ResourceManager.GetString("Alarms_E11AlarmName", resourceCulture);
            }
        }
        
        public static string Alarms_E11Description {
            get {
                return ResourceManager.GetString("Alarms_E11Description", resourceCulture);
            }
        }
        
        public static string Alarms_E12AlarmName {
            get {
                return ResourceManager.GetString("Alarms_E12AlarmName", resourceCulture);
            }
        }
        
        public static string Alarms_E12Description {
            get {
                return ResourceManager.GetString("Alarms_E12Description", resourceCulture);
            }
        }
        
        public static string Alarms_E13AlarmName {
            get {
                return ResourceManager.GetString("Alarms_E13AlarmName", resourceCulture);
            }
        }
        
        public static string Alarms_E13Description {
            get {
                return ResourceManager.GetString("Alarms_E13Description", resourceCulture);
            }
        }
        
        public static string Alarms_E14AlarmName {
            get {
                return ResourceManager.GetString("Alarms_E14AlarmName", resourceCulture);
            }
        }
        
        public static string Alarms_E14Description {
            get {
                return ResourceManager.GetString("Alarms_E14Description", resourceCulture);
            }
        }
        
        public static string Alarms_E15AlarmName {
            get {
                return ResourceManager.GetString("Alarms_E15AlarmName", resourceCulture);
            }
        }
        
        public static string Alarms_E15Description {
            get {
                return ResourceManager.GetString("Alarms_E15Description", resourceCulture);
            }
        }
        
        public static string Alarms_E1AlarmName {
            get {
                return ResourceManager.GetString("Alarms_E1AlarmName", resourceCulture);
            }
        }
        
        public static string Alarms_E1Description {
            get {
                return ResourceManager.GetString("Alarms_E1Description", resourceCulture);
            }
        }
        
        public static string Alarms_E2AlarmName {
            get {
                return ResourceManager.GetString("Alarms_E2AlarmName", resourceCulture);
            }
        }
        
        public static string Alarms_E2Description {
            get {
                return ResourceManager.GetString("Alarms_E2Description", resourceCulture);
            }
        }
        
        public static string Alarms_E3AlarmName {
            get {
                return ResourceManager.GetString("Alarms_E3AlarmName", resourceCulture);
            }
        }
        
        public static string Alarms_E3Description {
            get {
                return ResourceManager.GetString("Alarms_E3Description", resourceCulture);
            }
        }
        
        public static string Alarms_E4AlarmName {
            get {
                return ResourceManager.GetString("Alarms_E4AlarmName", resourceCulture);
            }
        }
        
        public static string Alarms_E4Description {
            get {
                return ResourceManager.GetString("Alarms_E4Description", resourceCulture);
            }
        }
        
        public static string Alarms_E5AlarmName {
            get {
                return ResourceManager.GetString("Alarms_E5AlarmName", resourceCulture);
            }
        }
        
        public static string Alarms_E5Description {
            get {
                return ResourceManager.GetString("Alarms_E5Description", resourceCulture);
            }
        }
        
        public static string Alarms_E6AlarmName {
            get {
                return ResourceManager.GetString("Alarms_E6AlarmName", resourceCulture);
            }
        }
        
        public static string Alarms_E6Description {
            get {
                return ResourceManager.GetString("Alarms_E6Description", resourceCulture);
            }
        }
        
        public static string Alarms_E7AlarmName {
            get {
                return ResourceManager.GetString("Alarms_E7AlarmName", resourceCulture);
            }
        }
        
        public static string Alarms_E7Description {
            get {
                return ResourceManager.GetString("Alarms_E7Description", resourceCulture);
            }
        }
        
        public static string Alarms_E8AlarmName {
            get {
                return ResourceManager.GetString("Alarms_E8AlarmName", resourceCulture);
            }
        }
        
        public static string Alarms_E8Description {
            get {
                return ResourceManager.GetString("Alarms_E8Description", resourceCulture);
            }
        }
        
        public static string Alarms_E9AlarmName {
            get {
                return ResourceManager.GetString("Alarms_E9AlarmName", resourceCulture);
            }
        }
        
        public static string Button_cancel {
            get {
                return ResourceManager.GetString("Button_cancel", resourceCulture);
            }
        }
        
        public static string Button_ok {
            get {
                return ResourceManager.GetString("Button_ok", resourceCulture);
            }
        }
        
        public static string Check_network {
            get {
                return ResourceManager.GetString("Check_network", resourceCulture);
            }
        }
        
        public static string DeviceListPage_bt_Scan {
            get {
                return ResourceManager.GetString("DeviceListPage_bt_Scan", resourceCulture);
            }
        }
        
        public static string DeviceListPage_bt_Stop {
            get {
                return ResourceManager.GetString("DeviceListPage_bt_Stop", resourceCulture);
            }
        }
        
        public static string DeviceListPage_lb_Scan {
            get {
                return ResourceManager.GetString("DeviceListPage_lb_Scan", resourceCulture);
            }
        }
        
        public static string FilterResetPage_LeftDay {
            get {
                return ResourceManager.GetString("FilterResetPage_LeftDay", resourceCulture);
            }
        }
        
        public static string FilterResetPage_LeftPRM {
            get {
                return ResourceManager.GetString("FilterResetPage_LeftPRM", resourceCulture);
            }
        }
        
        public static string FilterResetPage_Message {
            get {
                return ResourceManager.GetString("FilterResetPage_Message", resourceCulture);
            }
        }
        
        public static string FilterResetPage_Title {
            get {
                return ResourceManager.GetString("FilterResetPage_Title", resourceCulture);
            }
        }
        
        public static string HelpPage_Bypass {
            get {
                return ResourceManager.GetString("HelpPage_Bypass", resourceCulture);
            }
        }
        
        public static string HelpPage_Bypass_Auto {
            get {
                return ResourceManager.GetString("HelpPage_Bypass_Auto", resourceCulture);
            }
        }
        
        public static string HelpPage_Bypass_Auto_com {
            get {
                return ResourceManager.GetString("HelpPage_Bypass_Auto_com", resourceCulture);
            }
        }
        
        public static string HelpPage_Bypass_Manual {
            get {
                return ResourceManager.GetString("HelpPage_Bypass_Manual", resourceCulture);
            }
        }
        
        public static string HelpPage_Bypass_Manual_com {
            get {
                return ResourceManager.GetString("HelpPage_Bypass_Manual_com", resourceCulture);
            }
        }
        
        public static string HelpPage_Bypass_Summer {
            get {
                return ResourceManager.GetString("HelpPage_Bypass_Summer", resourceCulture);
            }
        }
        
        public static string HelpPage_Bypass_Summer_com {
            get {
                return ResourceManager.GetString("HelpPage_Bypass_Summer_com", resourceCulture);
            }
        }
        
        public static string HelpPage_CO_level {
            get {
                return ResourceManager.GetString("HelpPage_CO_level", resourceCulture);
            }
        }
        
        public static string HelpPage_CO_level0 {
            get {
                return ResourceManager.GetString("HelpPage_CO_level0", resourceCulture);
            }
        }
        
        public static string HelpPage_CO_level1 {
            get {
                return ResourceManager.GetString("HelpPage_CO_level1", resourceCulture);
            }
        }
        
        public static string HelpPage_CO_level2 {
            get {
                return ResourceManager.GetString("HelpPage_CO_level2", resourceCulture);
            }
        }
        
        public static string HelpPage_CO_level3 {
            get {
                return ResourceManager.GetString("HelpPage_CO_level3", resourceCulture);
            }
        }
        
        public static string HelpPage_FanSteps {
            get {
                return ResourceManager.GetString("HelpPage_FanSteps", resourceCulture);
            }
        }
        
        public static string HelpPage_FanSteps_com {
            get {
                return ResourceManager.GetString("HelpPage_FanSteps_com", resourceCulture);
            }
        }
        
        public static string HelpPage_Filter {
            get {
                return ResourceManager.GetString("HelpPage_Filter", resourceCulture);
            }
        }
        
        public static string HelpPage_Filter1 {
            get {
                return ResourceManager.GetString("HelpPage_Filter1", resourceCulture);
            }
        }
        
        public static string HelpPage_Filter2 {
            get {
                return ResourceManager.GetString("HelpPage_Filter2", resourceCulture);
            }
        }
        
        public static string HelpPage_Filter3 {
            get {
                return ResourceManager.GetString("HelpPage_Filter3", resourceCulture);
            }
        }
        
        public static string HelpPage_Filter4 {
            get {
                return ResourceManager.GetString("HelpPage_Filter4", resourceCulture);
            }
        }
        
        public static string HelpPage_Humidity_level {
            get {
                return ResourceManager.GetString("HelpPage_Humidity_level", resourceCulture);
            }
        }
        
        public static string HelpPage_Humidity_level0 {
            get {
                return ResourceManager.GetString("HelpPage_Humidity_level0", resourceCulture);
            }
        }
        
        public static string HelpPage_Humidity_level1 {
            get {
                return ResourceManager.GetString("HelpPage_Humidity_level1", resourceCulture);
            }
        }
        
        public static string HelpPage_Humidity_level2 {
            get {
                return ResourceManager.GetString("HelpPage_Humidity_level2", resourceCulture);
            }
        }
        
        public static string HelpPage_Humidity_level3 {
            get {
                return ResourceManager.GetString("HelpPage_Humidity_level3", resourceCulture);
            }
        }
        
        public static string HelpPage_Manual_AirFlow {
            get {
                return ResourceManager.GetString("HelpPage_Manual_AirFlow", resourceCulture);
            }
        }
        
        public static string HelpPage_Mode {
            get {
                return ResourceManager.GetString("HelpPage_Mode", resourceCulture);
            }
        }
        
        public static string HelpPage_Mode_Auto {
            get {
                return ResourceManager.GetString("HelpPage_Mode_Auto", resourceCulture);
            }
        }
        
        public static string HelpPage_Mode_Auto_com {
            get {
                return ResourceManager.GetString("HelpPage_Mode_Auto_com", resourceCulture);
            }
        }
        
        public static string HelpPage_Mode_Calendar {
            get {
                return ResourceManager.GetString("HelpPage_Mode_Calendar", resourceCulture);
            }
        }
        
        public static string HelpPage_Mode_Calendar_com {
            get {
                return ResourceManager.GetString("HelpPage_Mode_Calendar_com", resourceCulture);
            }
        }
        
        public static string HelpPage_Mode_Manual {
            get {
                return ResourceManager.GetString("HelpPage_Mode_Manual", resourceCulture);
            }
        }
        
        public static string HelpPage_OMode_away {
            get {
                return ResourceManager.GetString("HelpPage_OMode_away", resourceCulture);
            }
        }
        
        public static string HelpPage_OMode_Fire {
            get {
                return ResourceManager.GetString("HelpPage_OMode_Fire", resourceCulture);
            }
        }
        
        public static string HelpPage_OMode_Fire_com {
            get {
                return ResourceManager.GetString("HelpPage_OMode_Fire_com", resourceCulture);
            }
        }
        
        public static string HelpPage_OMode_Night {
            get {
                return ResourceManager.GetString("HelpPage_OMode_Night", resourceCulture);
            }
        }
        
        public static string HelpPage_OMode_Night_com {
            get {
                return ResourceManager.GetString("HelpPage_OMode_Night_com", resourceCulture);
            }
        }
        
        public static string HelpPage_Other_Mode {
            get {
                return ResourceManager.GetString("HelpPage_Other_Mode", resourceCulture);
            }
        }
        
        public static string MainDevicePage_Bypass {
            get {
                return ResourceManager.GetString("MainDevicePage_Bypass", resourceCulture);
            }
        }
        
        public static string MainDevicePage_FanStep {
            get {
                return ResourceManager.GetString("MainDevicePage_FanStep", resourceCulture);
            }
        }
        
        public static string MainDevicePage_Mode {
            get {
                return ResourceManager.GetString("MainDevicePage_Mode", resourceCulture);
            }
        }
        
        public static string MainDevicePage_Mode_Land {
            get {
                return ResourceManager.GetString("MainDevicePage_Mode_Land", resourceCulture);
            }
        }
        
        public static string NightModePage_Endtime {
            get {
                return ResourceManager.GetString("NightModePage_Endtime", resourceCulture);
            }
        }
        
        public static string NightModePage_StartTime {
            get {
                return ResourceManager.GetString("NightModePage_StartTime", resourceCulture);
            }
        }
        
        public static string NightModePage_Title {
            get {
                return ResourceManager.GetString("NightModePage_Title", resourceCulture);
            }
        }
        
        public static string SetFilterPeriodPage_days {
            get {
                return ResourceManager.GetString("SetFilterPeriodPage_days", resourceCulture);
            }
        }
        
        public static string SetFilterPeriodPage_Title {
            get {
                return ResourceManager.GetString("SetFilterPeriodPage_Title", resourceCulture);
            }
        }
        
        public static string SettingsPage_Title {
            get {
                return ResourceManager.GetString("SettingsPage_Title", resourceCulture);
            }
        }
        
        public static string String {
            get {
                return ResourceManager.GetString("String", resourceCulture);
            }
        }
        
        public static string SynchronizeTimePage_Current_Date {
            get {
                return ResourceManager.GetString("SynchronizeTimePage_Current_Date", resourceCulture);
            }
        }
        
        public static string SynchronizeTimePage_Current_Time {
            get {
                return ResourceManager.GetString("SynchronizeTimePage_Current_Time", resourceCulture);
            }
        }
        
        public static string SynchronizeTimePage_Message {
            get {
                return ResourceManager.GetString("SynchronizeTimePage_Message", resourceCulture);
            }
        }
        
        public static string SynchronizeTimePage_Title {
            get {
                return ResourceManager.GetString("SynchronizeTimePage_Title", resourceCulture);
            }
        }
        
        public static string Text_Auto {
            get {
                return ResourceManager.GetString("Text_Auto", resourceCulture);
            }
        }
        
        public static string UserDialog_Message1 {
            get {
                return ResourceManager.GetString("UserDialog_Message1", resourceCulture);
            }
        }
        
        public static string UserDialog_Message2 {
            get {
                return ResourceManager.GetString("UserDialog_Message2", resourceCulture);
            }
        }
        
        public static string UserDialog_Message3 {
            get {
                return ResourceManager.GetString("UserDialog_Message3", resourceCulture);
            }
        }
        
        public static string UserDialog_Message4 {
            get {
                return ResourceManager.GetString("UserDialog_Message4", resourceCulture);
            }
        }
        
        public static string WarningCastomerIdMessage {
            get {
                return ResourceManager.GetString("WarningCastomerIdMessage", resourceCulture);
            }
        }
        
        public static string WeekprogrammPage_Friday {
            get {
                return ResourceManager.GetString("WeekprogrammPage_Friday", resourceCulture);
            }
        }
        
        public static string WeekprogrammPage_Mon_Fri {
            get {
                return ResourceManager.GetString("WeekprogrammPage_Mon_Fri", resourceCulture);
            }
        }
        
        public static string WeekprogrammPage_Monday {
            get {
                return ResourceManager.GetString("WeekprogrammPage_Monday", resourceCulture);
            }
        }
        
        public static string WeekprogrammPage_Programm {
            get {
                return ResourceManager.GetString("WeekprogrammPage_Programm", resourceCulture);
            }
        }
        
        public static string WeekprogrammPage_Saturday {
            get {
                return ResourceManager.GetString("WeekprogrammPage_Saturday", resourceCulture);
            }
        }
        
        public static string WeekprogrammPage_Sunday {
            get {
                return ResourceManager.GetString("WeekprogrammPage_Sunday", resourceCulture);
            }
        }
        
        public static string WeekprogrammPage_Thursday {
            get {
                return ResourceManager.GetString("WeekprogrammPage_Thursday", resourceCulture);
            }
        }
        
        public static string WeekprogrammPage_Title {
            get {
                return ResourceManager.GetString("WeekprogrammPage_Title", resourceCulture);
            }
        }
        
        public static string WeekprogrammPage_Tuesday {
            get {
                return ResourceManager.GetString("WeekprogrammPage_Tuesday", resourceCulture);
            }
        }
        
        public static string WeekprogrammPage_Wednesday {
            get {
                return ResourceManager.GetString("WeekprogrammPage_Wednesday", resourceCulture);
            }
        }
        
        public static string WeekprogrammPage_weekend {
            get {
                return ResourceManager.GetString("WeekprogrammPage_weekend", resourceCulture);
            }
        }
    }
}
