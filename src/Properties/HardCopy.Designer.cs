namespace MileNix.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションを指定して
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class HardCopy {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal HardCopy() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MileNix.Properties.HardCopy", typeof(HardCopy).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての資産検索リソースの現在のスレッドの CurrentUICulture
        ///   プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Doc1 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string StrHardCopyDocumentName {
            get {
                return ResourceManager.GetString("StrHardCopyDocumentName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プリンターの確認に失敗しました。類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string StrNotSupportPrintPaper {
            get {
                return ResourceManager.GetString("StrNotSupportPrintPaper", resourceCulture);
            }
        }
        
        /// <summary>
        ///   印刷処理に失敗しました。プリンターの状態を確認してください。類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string StrNotSupportPrintSource {
            get {
                return ResourceManager.GetString("StrNotSupportPrintSource", resourceCulture);
            }
        }
        
        /// <summary>
        ///   HardCopy 類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string StrSaveFileAsName {
            get {
                return ResourceManager.GetString("StrSaveFileAsName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   保存先：{_folder} 類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string StrSaveOK {
            get {
                return ResourceManager.GetString("StrSaveOK", resourceCulture);
            }
        }
    }
}
