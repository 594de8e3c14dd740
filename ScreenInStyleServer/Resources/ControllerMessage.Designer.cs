namespace ScreenInStyleServer.Resources {
    using System;
    
    
    /// <summary>
    ///   厳密に型指定されたリソース クラスです。文字列の検索などを行います。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class ControllerMessage {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ControllerMessage() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ScreenInStyleServer.Resources.ControllerMessage", typeof(ControllerMessage).Assembly);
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
        
        public static string Account_DatabaseInitializationError {
            get {
                return ResourceManager.GetString("Account_DatabaseInitializationError", resourceCulture);
            }
        }
        
        public static string Account_LoginFailure {
            get {
                return ResourceManager.GetString("Account_LoginFailure", resourceCulture);
            }
        }
        
        public static string Account_SessionTimeOut {
            get {
                return ResourceManager.GetString("Account_SessionTimeOut", resourceCulture);
            }
        }

        /// <summary>
        ///   Computer has already belonged to the folder. に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Column_CannotRemoveItem {
            get {
                return ResourceManager.GetString("Column_CannotRemoveItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please select item. に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Column_SelectItem {
            get {
                return ResourceManager.GetString("Column_SelectItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cannot find the folder specified. に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Computer_CanntoFindFolder {
            get {
                return ResourceManager.GetString("Computer_CanntoFindFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please select computer to apply. に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Home_Computer_SelectComputer {
            get {
                return ResourceManager.GetString("Home_Computer_SelectComputer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please select monitor to apply. に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Home_Computer_SelectMonitor {
            get {
                return ResourceManager.GetString("Home_Computer_SelectMonitor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please select supported monitor to apply. に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Home_Computer_SelectSupportedMonitor {
            get {
                return ResourceManager.GetString("Home_Computer_SelectSupportedMonitor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Folders associated with the computer that you intend to remove cannot be removed. に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Home_Folder_CannotDelete {
            get {
                return ResourceManager.GetString("Home_Folder_CannotDelete", resourceCulture);
            }
        }
        
        public static string Import_ComputerColumnNotFound {
            get {
                return ResourceManager.GetString("Import_ComputerColumnNotFound", resourceCulture);
            }
        }
        
        public static string Import_ComputerNotFound {
            get {
                return ResourceManager.GetString("Import_ComputerNotFound", resourceCulture);
            }
        }

        /// <summary>
        ///   File size over limitation has been uploaded. に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string Import_FileSizeLimitExceeded {
            get {
                return ResourceManager.GetString("Import_FileSizeLimitExceeded", resourceCulture);
            }
        }
        
        public static string Import_Home_SomeComputerNotFound {
            get {
                return ResourceManager.GetString("Import_Home_SomeComputerNotFound", resourceCulture);
            }
        }
        
        public static string Import_Home_SomeMonitorNotFound {
            get {
                return ResourceManager.GetString("Import_Home_SomeMonitorNotFound", resourceCulture);
            }
        }
        
        public static string Import_InvalidFileContent {
            get {
                return ResourceManager.GetString("Import_InvalidFileContent", resourceCulture);
            }
        }
        
        public static string Import_InvalidFileExtension {
            get {
                return ResourceManager.GetString("Import_InvalidFileExtension", resourceCulture);
            }
        }
        
        public static string Import_InvalidFileFormat {
            get {
                return ResourceManager.GetString("Import_InvalidFileFormat", resourceCulture);
            }
        }
        
        public static string Import_ItemColumnNotFound {
            get {
                return ResourceManager.GetString("Import_ItemColumnNotFound", resourceCulture);
            }
        }
        
        public static string Import_MonitorColumnNotFound {
            get {
                return ResourceManager.GetString("Import_MonitorColumnNotFound", resourceCulture);
            }
        }
        
        public static string Import_MonitorNotFound {
            get {
                return ResourceManager.GetString("Import_MonitorNotFound", resourceCulture);
            }
        }
        
        public static string Import_MultipleColumnsExist {
            get {
                return ResourceManager.GetString("Import_MultipleColumnsExist", resourceCulture);
            }
        }
        
        public static string Manage_IncorrectPassword {
            get {
                return ResourceManager.GetString("Manage_IncorrectPassword", resourceCulture);
            }
        }

    }
}
