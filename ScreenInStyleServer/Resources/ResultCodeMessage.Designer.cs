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
    public class ResultCodeMessage {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ResultCodeMessage() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ScreenInStyleServer.Resources.ResultCodeMessage", typeof(ResultCodeMessage).Assembly);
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

        public static string CODE_1 {
            get {
                return ResourceManager.GetString("CODE_1", resourceCulture);
            }
        }
        
        public static string CODE_1000 {
            get {
                return ResourceManager.GetString("CODE_1000", resourceCulture);
            }
        }
        
        public static string CODE_1001 {
            get {
                return ResourceManager.GetString("CODE_1001", resourceCulture);
            }
        }
        
        public static string CODE_101 {
            get {
                return ResourceManager.GetString("CODE_101", resourceCulture);
            }
        }
        
        public static string CODE_102 {
            get {
                return ResourceManager.GetString("CODE_102", resourceCulture);
            }
        }
        
        public static string CODE_103 {
            get {
                return ResourceManager.GetString("CODE_103", resourceCulture);
            }
        }
        
        public static string CODE_104 {
            get {
                return ResourceManager.GetString("CODE_104", resourceCulture);
            }
        }
        
        public static string CODE_105 {
            get {
                return ResourceManager.GetString("CODE_105", resourceCulture);
            }
        }
        
        public static string CODE_106 {
            get {
                return ResourceManager.GetString("CODE_106", resourceCulture);
            }
        }
        
        public static string CODE_107 {
            get {
                return ResourceManager.GetString("CODE_107", resourceCulture);
            }
        }
        
        public static string CODE_108 {
            get {
                return ResourceManager.GetString("CODE_108", resourceCulture);
            }
        }
        
        public static string CODE_109 {
            get {
                return ResourceManager.GetString("CODE_109", resourceCulture);
            }
        }
        
        public static string CODE_110 {
            get {
                return ResourceManager.GetString("CODE_110", resourceCulture);
            }
        }
        
        public static string CODE_111 {
            get {
                return ResourceManager.GetString("CODE_111", resourceCulture);
            }
        }
        
        public static string CODE_2000 {
            get {
                return ResourceManager.GetString("CODE_2000", resourceCulture);
            }
        }
        
        public static string CODE_2001 {
            get {
                return ResourceManager.GetString("CODE_2001", resourceCulture);
            }
        }
        
        public static string CODE_2002 {
            get {
                return ResourceManager.GetString("CODE_2002", resourceCulture);
            }
        }
        
        public static string CODE_201 {
            get {
                return ResourceManager.GetString("CODE_201", resourceCulture);
            }
        }
        
        public static string CODE_202 {
            get {
                return ResourceManager.GetString("CODE_202", resourceCulture);
            }
        }
        
        /// <summary>
        ///   処理できない形式のデータです に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string CODE_UNEXPECTED {
            get {
                return ResourceManager.GetString("CODE_UNEXPECTED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0} is unexpected. に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        public static string CODE_UNEXPECTED_COMPUTER {
            get {
                return ResourceManager.GetString("CODE_UNEXPECTED_COMPUTER", resourceCulture);
            }
        }
    }
}
