namespace MileNix.Properties
{
   [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
   [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
   [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class TransmissionType {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal TransmissionType() {
        }

        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
       [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MileNix.Properties.TransmissionType", typeof(TransmissionType).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの現在のスレッドの CurrentUICulture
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
        ///   Dev1 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dev1 {
            get {
                return ResourceManager.GetString("Dev1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Dev2 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dev2 {
            get {
                return ResourceManager.GetString("Dev2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Mfb に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Mfb {
            get {
                return ResourceManager.GetString("Mfb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Mfsv に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Mfsv {
            get {
                return ResourceManager.GetString("Mfsv", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Mv1 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Mv1 {
            get {
                return ResourceManager.GetString("Mv1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Mv2 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Mv2 {
            get {
                return ResourceManager.GetString("Mv2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   None に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string None {
            get {
                return ResourceManager.GetString("None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pv1 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Pv1 {
            get {
                return ResourceManager.GetString("Pv1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pv2 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Pv2 {
            get {
                return ResourceManager.GetString("Pv2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sv1 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Sv1 {
            get {
                return ResourceManager.GetString("Sv1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sv2 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Sv2 {
            get {
                return ResourceManager.GetString("Sv2", resourceCulture);
            }
        }
    }
}
