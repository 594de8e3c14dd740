namespace ScreenInStyleServer.Resources {
    using System;
    
    
    /// <summary>
    ///   厳密に型指定されたリソース クラスです。文字列の検索などを行います。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class CombinedDataViewModelMessage {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal CombinedDataViewModelMessage() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ScreenInStyleServer.Resources.CombinedDataViewModelMessage", typeof(CombinedDataViewModelMessage).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースに対し、
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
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
        
        /// <summary>
        ///   App Version に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string AppVersion {
            get {
                return ResourceManager.GetString("AppVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Architecture に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Architecture {
            get {
                return ResourceManager.GetString("Architecture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Point Ambient Light Level に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string AutoEcoViewMaxPointAmbientLightLevel {
            get {
                return ResourceManager.GetString("AutoEcoViewMaxPointAmbientLightLevel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Point Brightness に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string AutoEcoViewMaxPointBrightness {
            get {
                return ResourceManager.GetString("AutoEcoViewMaxPointBrightness", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Maximum Point に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string AutoEcoViewMaxPointString {
            get {
                return ResourceManager.GetString("AutoEcoViewMaxPointString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Point Ambient Light Level に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string AutoEcoViewMinPointAmbientLightLevel {
            get {
                return ResourceManager.GetString("AutoEcoViewMinPointAmbientLightLevel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Point Brightness に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string AutoEcoViewMinPointBrightness {
            get {
                return ResourceManager.GetString("AutoEcoViewMinPointBrightness", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Minimum Point に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string AutoEcoViewMinPointString {
            get {
                return ResourceManager.GetString("AutoEcoViewMinPointString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   EcoView Auto Brightness に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string AutoEcoViewString {
            get {
                return ResourceManager.GetString("AutoEcoViewString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Brightness に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Brightness {
            get {
                return ResourceManager.GetString("Brightness", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Color Mode に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string ColorModeString {
            get {
                return ResourceManager.GetString("ColorModeString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Timestamp of Last Command Execution Command に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string CommandCompletedString {
            get {
                return ResourceManager.GetString("CommandCompletedString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Command Status に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string CommandStatusString {
            get {
                return ResourceManager.GetString("CommandStatusString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Asset Tag 1 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string ComputerAsset1 {
            get {
                return ResourceManager.GetString("ComputerAsset1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Asset Tag 2 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string ComputerAsset2 {
            get {
                return ResourceManager.GetString("ComputerAsset2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Asset Tag 3 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string ComputerAsset3 {
            get {
                return ResourceManager.GetString("ComputerAsset3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Last Received Timestamp に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string ComputerLastDetectedString {
            get {
                return ResourceManager.GetString("ComputerLastDetectedString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Manufacturer に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string ComputerManufacturer {
            get {
                return ResourceManager.GetString("ComputerManufacturer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Model Name に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string ComputerModel {
            get {
                return ResourceManager.GetString("ComputerModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Computer Name に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string ComputerName {
            get {
                return ResourceManager.GetString("ComputerName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Serial Number に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string ComputerSerial {
            get {
                return ResourceManager.GetString("ComputerSerial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Connected に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string ComputerStatus_Conntected {
            get {
                return ResourceManager.GetString("ComputerStatus_Conntected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Disconnected に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string ComputerStatus_Disconnected {
            get {
                return ResourceManager.GetString("ComputerStatus_Disconnected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   at least {0} days ago に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string ComputerStatus_DisconnectedDays {
            get {
                return ResourceManager.GetString("ComputerStatus_DisconnectedDays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   at least {0} hours ago に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string ComputerStatus_DisconnectedHours {
            get {
                return ResourceManager.GetString("ComputerStatus_DisconnectedHours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Locked に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string ComputerStatus_Locked {
            get {
                return ResourceManager.GetString("ComputerStatus_Locked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Status に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string ComputerStatusString {
            get {
                return ResourceManager.GetString("ComputerStatusString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized Message of ComputerLockString に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string ComputerStatusString_Info {
            get {
                return ResourceManager.GetString("ComputerStatusString_Info", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Contrast に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Contrast {
            get {
                return ResourceManager.GetString("Contrast", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Department に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Department {
            get {
                return ResourceManager.GetString("Department", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Target Department に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Department_Info {
            get {
                return ResourceManager.GetString("Department_Info", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Destination Computer Name に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string DestinationComputerName {
            get {
                return ResourceManager.GetString("DestinationComputerName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Domain Name に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Domain {
            get {
                return ResourceManager.GetString("Domain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   EcoView Optimizer に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string EcoViewOptimizerString {
            get {
                return ResourceManager.GetString("EcoViewOptimizerString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   EcoView Sense Sensitivity に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string EcoViewSenseSensitivity {
            get {
                return ResourceManager.GetString("EcoViewSenseSensitivity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sensitivity Level に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string EcoViewSenseSensitivityString {
            get {
                return ResourceManager.GetString("EcoViewSenseSensitivityString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   EcoView Sense に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string EcoViewSenseString {
            get {
                return ResourceManager.GetString("EcoViewSenseString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   EcoView Sense Time に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string EcoViewSenseTime {
            get {
                return ResourceManager.GetString("EcoViewSenseTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Detection Time に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string EcoViewSenseTimeString {
            get {
                return ResourceManager.GetString("EcoViewSenseTimeString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Group名 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string FolderName {
            get {
                return ResourceManager.GetString("FolderName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Gamma に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string GammaString {
            get {
                return ResourceManager.GetString("GammaString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   IP Address に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string IpAddress {
            get {
                return ResourceManager.GetString("IpAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   IPv6 Address に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Ipv6Address {
            get {
                return ResourceManager.GetString("Ipv6Address", resourceCulture);
            }
        }
        
        /// <summary>
        ///   KeyLock に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string KeyLock {
            get {
                return ResourceManager.GetString("KeyLock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Key Lock に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string KeyLockString {
            get {
                return ResourceManager.GetString("KeyLockString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Last Computer Name に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string LastComputerName {
            get {
                return ResourceManager.GetString("LastComputerName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized Message of UniqueInformation にある少なくとも 1 つの属性が変更されていることを示します に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string LastComputerName_Info {
            get {
                return ResourceManager.GetString("LastComputerName_Info", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Lock Timestamp に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string LockDetectedString {
            get {
                return ResourceManager.GetString("LockDetectedString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Lock Duration に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string LockTimerString {
            get {
                return ResourceManager.GetString("LockTimerString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MAC に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string MacAddress {
            get {
                return ResourceManager.GetString("MacAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Monitor Asset Tag 1 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string MonitorAsset1 {
            get {
                return ResourceManager.GetString("MonitorAsset1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Monitor Asset Tag 2 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string MonitorAsset2 {
            get {
                return ResourceManager.GetString("MonitorAsset2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Monitor Asset Tag 3 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string MonitorAsset3 {
            get {
                return ResourceManager.GetString("MonitorAsset3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Timestamp of Last Command Execution Command に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string MonitorCommandCompletedString {
            get {
                return ResourceManager.GetString("MonitorCommandCompletedString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Command Status に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string MonitorCommandStatusString {
            get {
                return ResourceManager.GetString("MonitorCommandStatusString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Monitor Usage Count に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string MonitorCount {
            get {
                return ResourceManager.GetString("MonitorCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Last Received Timestamp に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string MonitorLastDetectedString {
            get {
                return ResourceManager.GetString("MonitorLastDetectedString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Model Name に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string MonitorModel {
            get {
                return ResourceManager.GetString("MonitorModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Displacement Detected に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string MonitorMovedString {
            get {
                return ResourceManager.GetString("MonitorMovedString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized Message of RfidString にある少なくとも 1 つの属性が変更されていることを示します に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string MonitorMovedString_Info {
            get {
                return ResourceManager.GetString("MonitorMovedString_Info", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Shut Down Timer に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string MonitorOffTimerString {
            get {
                return ResourceManager.GetString("MonitorOffTimerString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Power に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string MonitorPowerString {
            get {
                return ResourceManager.GetString("MonitorPowerString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Serial Number に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string MonitorSerial {
            get {
                return ResourceManager.GetString("MonitorSerial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Not Available に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string None {
            get {
                return ResourceManager.GetString("None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Notification に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string NotificationCodeString {
            get {
                return ResourceManager.GetString("NotificationCodeString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized Message of NotificationCodeString に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string NotificationCodeString_Info {
            get {
                return ResourceManager.GetString("NotificationCodeString_Info", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Operating System に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string OperatingSystem {
            get {
                return ResourceManager.GetString("OperatingSystem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Status に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string PolicyStatusString {
            get {
                return ResourceManager.GetString("PolicyStatusString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Primary OS に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string PrimaryString {
            get {
                return ResourceManager.GetString("PrimaryString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localized Message of PrimaryString にある少なくとも 1 つの属性が変更されていることを示します に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string PrimaryString_Info {
            get {
                return ResourceManager.GetString("PrimaryString_Info", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sleep Timer に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string SleepTimerString {
            get {
                return ResourceManager.GetString("SleepTimerString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Display Temperature (Monitor) に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string TemperatureString {
            get {
                return ResourceManager.GetString("TemperatureString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Accumulated Power On Hours に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string UsageTimeString {
            get {
                return ResourceManager.GetString("UsageTimeString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Connected に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string UsbConnected_Connected {
            get {
                return ResourceManager.GetString("UsbConnected_Connected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Disconnected に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string UsbConnected_Disconnected {
            get {
                return ResourceManager.GetString("UsbConnected_Disconnected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Number of Connected Monitors に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string UsbConnectedMonitorCount {
            get {
                return ResourceManager.GetString("UsbConnectedMonitorCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   USB Port Connection Status に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string UsbConnectedString {
            get {
                return ResourceManager.GetString("UsbConnectedString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   User に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string User {
            get {
                return ResourceManager.GetString("User", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Target User に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string User_Info {
            get {
                return ResourceManager.GetString("User_Info", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Standard に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Value_AutoEcoViewAmbientLightLevel_Bright {
            get {
                return ResourceManager.GetString("Value_AutoEcoViewAmbientLightLevel_Bright", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Standard に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Value_AutoEcoViewAmbientLightLevel_Dark {
            get {
                return ResourceManager.GetString("Value_AutoEcoViewAmbientLightLevel_Dark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Standard に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Value_AutoEcoViewAmbientLightLevel_Standard {
            get {
                return ResourceManager.GetString("Value_AutoEcoViewAmbientLightLevel_Standard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Standard に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Value_ColorMode_BT709 {
            get {
                return ResourceManager.GetString("Value_ColorMode_BT709", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DCI-P3 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Value_ColorMode_DCIP3 {
            get {
                return ResourceManager.GetString("Value_ColorMode_DCIP3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DICOM に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Value_ColorMode_DICOM {
            get {
                return ResourceManager.GetString("Value_ColorMode_DICOM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DISPLAY-P3 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Value_ColorMode_DisplayP3 {
            get {
                return ResourceManager.GetString("Value_ColorMode_DisplayP3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   eco に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Value_ColorMode_Eco {
            get {
                return ResourceManager.GetString("Value_ColorMode_Eco", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Movie に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Value_ColorMode_Movie {
            get {
                return ResourceManager.GetString("Value_ColorMode_Movie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Paper に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Value_ColorMode_Paper {
            get {
                return ResourceManager.GetString("Value_ColorMode_Paper", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Standard に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Value_ColorMode_sRGB {
            get {
                return ResourceManager.GetString("Value_ColorMode_sRGB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   User 1 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Value_ColorMode_User1 {
            get {
                return ResourceManager.GetString("Value_ColorMode_User1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   User 2 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Value_ColorMode_User2 {
            get {
                return ResourceManager.GetString("Value_ColorMode_User2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Failed に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Value_CommandStatus_Falied {
            get {
                return ResourceManager.GetString("Value_CommandStatus_Falied", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Not Sent に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Value_CommandStatus_NotSent {
            get {
                return ResourceManager.GetString("Value_CommandStatus_NotSent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Succeeded に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Value_CommandStatus_Succeeded {
            get {
                return ResourceManager.GetString("Value_CommandStatus_Succeeded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Some Failure に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Value_CommandStatus_SucceededWithWarning {
            get {
                return ResourceManager.GetString("Value_CommandStatus_SucceededWithWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MM/dd/yyyy に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Value_DateFormat {
            get {
                return ResourceManager.GetString("Value_DateFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Bright に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Value_EcoViewSenseSensitivity_Level1 {
            get {
                return ResourceManager.GetString("Value_EcoViewSenseSensitivity_Level1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Standard に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Value_EcoViewSenseSensitivity_Level2 {
            get {
                return ResourceManager.GetString("Value_EcoViewSenseSensitivity_Level2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Dark に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Value_EcoViewSenseSensitivity_Level3 {
            get {
                return ResourceManager.GetString("Value_EcoViewSenseSensitivity_Level3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Very Fast に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Value_EcoViewSenseSensitivity_Level4 {
            get {
                return ResourceManager.GetString("Value_EcoViewSenseSensitivity_Level4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Fast に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Value_EcoViewSenseSensitivity_Level5 {
            get {
                return ResourceManager.GetString("Value_EcoViewSenseSensitivity_Level5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0} hours に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Value_Hours {
            get {
                return ResourceManager.GetString("Value_Hours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0} Kelvin に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Value_Kelvin {
            get {
                return ResourceManager.GetString("Value_Kelvin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   All Keys Locked に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Value_KeyLock_All {
            get {
                return ResourceManager.GetString("Value_KeyLock_All", resourceCulture);
            }
        }
        
        /// <summary>
        ///   All Keys Locked Including Power に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Value_KeyLock_AllIncludingPower {
            get {
                return ResourceManager.GetString("Value_KeyLock_AllIncludingPower", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Custom Key Lock に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Value_KeyLock_Custom {
            get {
                return ResourceManager.GetString("Value_KeyLock_Custom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OSD Keys Locked に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Value_KeyLock_Menu {
            get {
                return ResourceManager.GetString("Value_KeyLock_Menu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Off に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Value_KeyLock_Off {
            get {
                return ResourceManager.GetString("Value_KeyLock_Off", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0} min に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Value_Minutes {
            get {
                return ResourceManager.GetString("Value_Minutes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   No に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Value_No {
            get {
                return ResourceManager.GetString("Value_No", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Eye Safety の警告をスキップする に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Value_NotificationWarning {
            get {
                return ResourceManager.GetString("Value_NotificationWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Off に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Value_Off {
            get {
                return ResourceManager.GetString("Value_Off", resourceCulture);
            }
        }
        
        /// <summary>
        ///   On に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Value_On {
            get {
                return ResourceManager.GetString("Value_On", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Applied に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Value_PolicyStatus_Applied {
            get {
                return ResourceManager.GetString("Value_PolicyStatus_Applied", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Excluded に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Value_PolicyStatus_Excluded {
            get {
                return ResourceManager.GetString("Value_PolicyStatus_Excluded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0} sec に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Value_Seconds {
            get {
                return ResourceManager.GetString("Value_Seconds", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Yes に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Value_Yes {
            get {
                return ResourceManager.GetString("Value_Yes", resourceCulture);
            }
        }
    }
}
