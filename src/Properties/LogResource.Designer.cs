namespace FWOperator.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションを指定して ResGen
    // を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class LogResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LogResource() {
        }
        
        /// <summary>
        ///   このクラスで使用されるキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("FWOperator.Properties.LogResource", typeof(LogResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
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
        
        internal static string FWO_100 {
            get {
                return ResourceManager.GetString("FWO_100", resourceCulture);
            }
        }
        
        internal static string FWO_101 {
            get {
                return ResourceManager.GetString("FWO_101", resourceCulture);
            }
        }
        
        internal static string FWO_110 {
            get {
                return ResourceManager.GetString("FWO_110", resourceCulture);
            }
        }
        
        internal static string FWO_111 {
            get {
                return ResourceManager.GetString("FWO_111", resourceCulture);
            }
        }
        
        internal static string FWO_141 {
            get {
                return ResourceManager.GetString("FWO_141", resourceCulture);
            }
        }
        
        internal static string FWO_142 {
            get {
                return ResourceManager.GetString("FWO_142", resourceCulture);
            }
        }
        
        internal static string FWO_143 {
            get {
                return ResourceManager.GetString("FWO_143", resourceCulture);
            }
        }
        
        internal static string FWO_144 {
            get {
                return ResourceManager.GetString("FWO_144", resourceCulture);
            }
        }
        
        internal static string FWO_145 {
            get {
                return ResourceManager.GetString("FWO_145", resourceCulture);
            }
        }
        
        internal static string FWO_146 {
            get {
                return ResourceManager.GetString("FWO_146", resourceCulture);
            }
        }
        
        internal static string FWO_147 {
            get {
                return ResourceManager.GetString("FWO_147", resourceCulture);
            }
        }
        
        internal static string FWO_148 {
            get {
                return ResourceManager.GetString("FWO_148", resourceCulture);
            }
        }
        
        internal static string FWO_149 {
            get {
                return ResourceManager.GetString("FWO_149", resourceCulture);
            }
        }
        
        internal static string FWO_180 {
            get {
                return ResourceManager.GetString("FWO_180", resourceCulture);
            }
        }
        
        internal static string FWO_181 {
            get {
                return ResourceManager.GetString("FWO_181", resourceCulture);
            }
        }
        
        internal static string FWO_190 {
            get {
                return ResourceManager.GetString("FWO_190", resourceCulture);
            }
        }
        
        internal static string FWO_200 {
            get {
                return ResourceManager.GetString("FWO_200", resourceCulture);
            }
        }
        
        internal static string FWO_201 {
            get {
                return ResourceManager.GetString("FWO_201", resourceCulture);
            }
        }
        
        internal static string FWO_202 {
            get {
                return ResourceManager.GetString("FWO_202", resourceCulture);
            }
        }
        
        internal static string FWO_203 {
            get {
                return ResourceManager.GetString("FWO_203", resourceCulture);
            }
        }
        
        internal static string FWO_204 {
            get {
                return ResourceManager.GetString("FWO_204", resourceCulture);
            }
        }
        
        internal static string FWO_205 {
            get {
                return ResourceManager.GetString("FWO_205", resourceCulture);
            }
        }
        
        internal static string FWO_206 {
            get {
                return ResourceManager.GetString("FWO_206", resourceCulture);
            }
        }
        
        internal static string FWO_220 {
            get {
                return ResourceManager.GetString("FWO_220", resourceCulture);
            }
        }
        
        internal static string FWO_400 {
            get {
                return ResourceManager.GetString("FWO_400", resourceCulture);
            }
        }
        
        internal static string FWO_401 {
            get {
                return ResourceManager.GetString("FWO_401", resourceCulture);
            }
        }
        
        internal static string FWO_402 {
            get {
                return ResourceManager.GetString("FWO_402", resourceCulture);
            }
        }
        
        internal static string FWO_403 {
            get {
                return ResourceManager.GetString("FWO_403", resourceCulture);
            }
        }
        
        internal static string FWO_404 {
            get {
                return ResourceManager.GetString("FWO_404", resourceCulture);
            }
        }
        
        internal static string FWO_405 {
            get {
                return ResourceManager.GetString("FWO_405", resourceCulture);
            }
        }
        
        internal static string FWO_406 {
            get {
                return ResourceManager.GetString("FWO_406", resourceCulture);
            }
        }
        
        internal static string FWO_407 {
            get {
                return ResourceManager.GetString("FWO_407", resourceCulture);
            }
        }
        
        internal static string FWO_408 {
            get {
                return ResourceManager.GetString("FWO_408", resourceCulture);
            }
        }
        
        internal static string FWO_409 {
            get {
                return ResourceManager.GetString("FWO_409", resourceCulture);
            }
        }
        
        internal static string FWO_410 {
            get {
                return ResourceManager.GetString("FWO_410", resourceCulture);
            }
        }
        
        internal static string FWO_411 {
            get {
                return ResourceManager.GetString("FWO_411", resourceCulture);
            }
        }
        
        internal static string FWO_413 {
            get {
                return ResourceManager.GetString("FWO_413", resourceCulture);
            }
        }
        
        internal static string FWO_414 {
            get {
                return ResourceManager.GetString("FWO_414", resourceCulture);
            }
        }
        
        internal static string FWO_415 {
            get {
                return ResourceManager.GetString("FWO_415", resourceCulture);
            }
        }
        
        internal static string FWO_416 {
            get {
                return ResourceManager.GetString("FWO_416", resourceCulture);
            }
        }
        
        internal static string FWO_417 {
            get {
                return ResourceManager.GetString("FWO_417", resourceCulture);
            }
        }
        
        internal static string FWO_418 {
            get {
                return ResourceManager.GetString("FWO_418", resourceCulture);
            }
        }
        
        internal static string FWO_419 {
            get {
                return ResourceManager.GetString("FWO_419", resourceCulture);
            }
        }
        
        internal static string FWO_420 {
            get {
                return ResourceManager.GetString("FWO_420", resourceCulture);
            }
        }
        
        internal static string FWO_421 {
            get {
                return ResourceManager.GetString("FWO_421", resourceCulture);
            }
        }
        
        internal static string FWO_422 {
            get {
                return ResourceManager.GetString("FWO_422", resourceCulture);
            }
        }
        
        internal static string FWO_423 {
            get {
                return ResourceManager.GetString("FWO_423", resourceCulture);
            }
        }
        
        internal static string FWO_424 {
            get {
                return ResourceManager.GetString("FWO_424", resourceCulture);
            }
        }
        
        internal static string FWO_427 {
            get {
                return ResourceManager.GetString("FWO_427", resourceCulture);
            }
        }
        
        internal static string FWO_428 {
            get {
                return ResourceManager.GetString("FWO_428", resourceCulture);
            }
        }
        
        internal static string FWO_431 {
            get {
                return ResourceManager.GetString("FWO_431", resourceCulture);
            }
        }
        
        internal static string FWO_432 {
            get {
                return ResourceManager.GetString("FWO_432", resourceCulture);
            }
        }
        
        internal static string FWO_435 {
            get {
                return ResourceManager.GetString("FWO_435", resourceCulture);
            }
        }
        
        internal static string FWO_436 {
            get {
                return ResourceManager.GetString("FWO_436", resourceCulture);
            }
        }
        
        internal static string FWO_440 {
            get {
                return ResourceManager.GetString("FWO_440", resourceCulture);
            }
        }
        
        internal static string FWO_443 {
            get {
                return ResourceManager.GetString("FWO_443", resourceCulture);
            }
        }
        
        internal static string FWO_444 {
            get {
                return ResourceManager.GetString("FWO_444", resourceCulture);
            }
        }
        
        internal static string FWO_470 {
            get {
                return ResourceManager.GetString("FWO_470", resourceCulture);
            }
        }
        
        internal static string FWO_480 {
            get {
                return ResourceManager.GetString("FWO_480", resourceCulture);
            }
        }
        
        internal static string FWO_481 {
            get {
                return ResourceManager.GetString("FWO_481", resourceCulture);
            }
        }
        
        internal static string FWO_482 {
            get {
                return ResourceManager.GetString("FWO_482", resourceCulture);
            }
        }
        
        internal static string FWO_483 {
            get {
                return ResourceManager.GetString("FWO_483", resourceCulture);
            }
        }
        
        internal static string FWO_500 {
            get {
                return ResourceManager.GetString("FWO_500", resourceCulture);
            }
        }
        
        internal static string FWO_501 {
            get {
                return ResourceManager.GetString("FWO_501", resourceCulture);
            }
        }
        
        internal static string FWO_502 {
            get {
                return ResourceManager.GetString("FWO_502", resourceCulture);
            }
        }
        
        internal static string FWO_580 {
            get {
                return ResourceManager.GetString("FWO_580", resourceCulture);
            }
        }
        
        internal static string FWO_581 {
            get {
                return ResourceManager.GetString("FWO_581", resourceCulture);
            }
        }
        
        internal static string FWO_582 {
            get {
                return ResourceManager.GetString("FWO_582", resourceCulture);
            }
        }
        
        internal static string FWO_583 {
            get {
                return ResourceManager.GetString("FWO_583", resourceCulture);
            }
        }
        
        internal static string FWO_584 {
            get {
                return ResourceManager.GetString("FWO_584", resourceCulture);
            }
        }
        
        internal static string FWO_585 {
            get {
                return ResourceManager.GetString("FWO_585", resourceCulture);
            }
        }
        
        internal static string FWO_586 {
            get {
                return ResourceManager.GetString("FWO_586", resourceCulture);
            }
        }
        
        internal static string FWO_587 {
            get {
                return ResourceManager.GetString("FWO_587", resourceCulture);
            }
        }
    }
}
