namespace guViewerEx.Properties {
    /// <summary>
    ///   テーマに依存しない、型指定されたリソース クラスなどを検索するためのメソッドが含まれています。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("guViewerEx.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   現在のスレッドの CurrentUICulture プロパティをすべて
        ///   オーバーライドします。この機能は、すべてのリソース参照に使用します。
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
        
        internal static System.Drawing.Bitmap b_color_black_1 {
            get {
                object obj = ResourceManager.GetObject("b_color_black_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b_color_black_2 {
            get {
                object obj = ResourceManager.GetObject("b_color_black_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b_color_black_3 {
            get {
                object obj = ResourceManager.GetObject("b_color_black_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b_color_gray_1 {
            get {
                object obj = ResourceManager.GetObject("b_color_gray_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b_color_gray_2 {
            get {
                object obj = ResourceManager.GetObject("b_color_gray_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b_color_gray_3 {
            get {
                object obj = ResourceManager.GetObject("b_color_gray_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b_color_white_1 {
            get {
                object obj = ResourceManager.GetObject("b_color_white_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b_color_white_2 {
            get {
                object obj = ResourceManager.GetObject("b_color_white_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b_color_white_3 {
            get {
                object obj = ResourceManager.GetObject("b_color_white_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b_lock_1 {
            get {
                object obj = ResourceManager.GetObject("b_lock_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b_lock_2 {
            get {
                object obj = ResourceManager.GetObject("b_lock_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b_lock_3 {
            get {
                object obj = ResourceManager.GetObject("b_lock_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b_menu_down_1 {
            get {
                object obj = ResourceManager.GetObject("b_menu_down_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b_menu_down_2 {
            get {
                object obj = ResourceManager.GetObject("b_menu_down_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b_menu_down_3 {
            get {
                object obj = ResourceManager.GetObject("b_menu_down_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b_menu_up_1 {
            get {
                object obj = ResourceManager.GetObject("b_menu_up_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b_menu_up_2 {
            get {
                object obj = ResourceManager.GetObject("b_menu_up_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b_menu_up_3 {
            get {
                object obj = ResourceManager.GetObject("b_menu_up_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b_next_1 {
            get {
                object obj = ResourceManager.GetObject("b_next_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b_next_2 {
            get {
                object obj = ResourceManager.GetObject("b_next_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b_next_3 {
            get {
                object obj = ResourceManager.GetObject("b_next_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b_open_1 {
            get {
                object obj = ResourceManager.GetObject("b_open_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b_open_2 {
            get {
                object obj = ResourceManager.GetObject("b_open_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b_open_3 {
            get {
                object obj = ResourceManager.GetObject("b_open_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b_prev_1 {
            get {
                object obj = ResourceManager.GetObject("b_prev_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b_prev_2 {
            get {
                object obj = ResourceManager.GetObject("b_prev_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b_prev_3 {
            get {
                object obj = ResourceManager.GetObject("b_prev_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b_rotate_1_1 {
            get {
                object obj = ResourceManager.GetObject("b_rotate_1_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b_rotate_1_2 {
            get {
                object obj = ResourceManager.GetObject("b_rotate_1_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b_rotate_1_3 {
            get {
                object obj = ResourceManager.GetObject("b_rotate_1_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b_rotate_2_1 {
            get {
                object obj = ResourceManager.GetObject("b_rotate_2_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b_rotate_2_2 {
            get {
                object obj = ResourceManager.GetObject("b_rotate_2_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b_rotate_2_3 {
            get {
                object obj = ResourceManager.GetObject("b_rotate_2_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b_rotate_3_1 {
            get {
                object obj = ResourceManager.GetObject("b_rotate_3_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b_rotate_3_2 {
            get {
                object obj = ResourceManager.GetObject("b_rotate_3_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b_rotate_3_3 {
            get {
                object obj = ResourceManager.GetObject("b_rotate_3_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b_rotate_4_1 {
            get {
                object obj = ResourceManager.GetObject("b_rotate_4_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b_rotate_4_2 {
            get {
                object obj = ResourceManager.GetObject("b_rotate_4_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b_rotate_4_3 {
            get {
                object obj = ResourceManager.GetObject("b_rotate_4_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b_scale_1_1 {
            get {
                object obj = ResourceManager.GetObject("b_scale_1_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b_scale_1_2 {
            get {
                object obj = ResourceManager.GetObject("b_scale_1_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b_scale_1_3 {
            get {
                object obj = ResourceManager.GetObject("b_scale_1_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b_scale_2_1 {
            get {
                object obj = ResourceManager.GetObject("b_scale_2_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b_scale_2_2 {
            get {
                object obj = ResourceManager.GetObject("b_scale_2_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b_scale_2_3 {
            get {
                object obj = ResourceManager.GetObject("b_scale_2_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b_scale_3_1 {
            get {
                object obj = ResourceManager.GetObject("b_scale_3_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b_scale_3_2 {
            get {
                object obj = ResourceManager.GetObject("b_scale_3_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b_scale_3_3 {
            get {
                object obj = ResourceManager.GetObject("b_scale_3_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b_scale_4_1 {
            get {
                object obj = ResourceManager.GetObject("b_scale_4_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b_scale_4_2 {
            get {
                object obj = ResourceManager.GetObject("b_scale_4_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b_scale_4_3 {
            get {
                object obj = ResourceManager.GetObject("b_scale_4_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b_scale_minus_1 {
            get {
                object obj = ResourceManager.GetObject("b_scale_minus_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b_scale_minus_2 {
            get {
                object obj = ResourceManager.GetObject("b_scale_minus_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b_scale_minus_3 {
            get {
                object obj = ResourceManager.GetObject("b_scale_minus_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b_scale_plus_1 {
            get {
                object obj = ResourceManager.GetObject("b_scale_plus_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b_scale_plus_2 {
            get {
                object obj = ResourceManager.GetObject("b_scale_plus_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b_scale_plus_3 {
            get {
                object obj = ResourceManager.GetObject("b_scale_plus_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b_unlock_1 {
            get {
                object obj = ResourceManager.GetObject("b_unlock_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b_unlock_2 {
            get {
                object obj = ResourceManager.GetObject("b_unlock_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap b_unlock_3 {
            get {
                object obj = ResourceManager.GetObject("b_unlock_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static byte[] cgIcon {
            get {
                object obj = ResourceManager.GetObject("cgIcon", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static System.Drawing.Bitmap error {
            get {
                object obj = ResourceManager.GetObject("error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Icon guIcon {
            get {
                object obj = ResourceManager.GetObject("guIcon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static byte[] guUpdater {
            get {
                object obj = ResourceManager.GetObject("guUpdater", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static System.Drawing.Bitmap splash {
            get {
                object obj = ResourceManager.GetObject("splash", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap t_color_black_1 {
            get {
                object obj = ResourceManager.GetObject("t_color_black_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap t_color_black_2 {
            get {
                object obj = ResourceManager.GetObject("t_color_black_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap t_color_black_3 {
            get {
                object obj = ResourceManager.GetObject("t_color_black_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap t_color_gray_1 {
            get {
                object obj = ResourceManager.GetObject("t_color_gray_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap t_color_gray_2 {
            get {
                object obj = ResourceManager.GetObject("t_color_gray_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap t_color_gray_3 {
            get {
                object obj = ResourceManager.GetObject("t_color_gray_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap t_color_white_1 {
            get {
                object obj = ResourceManager.GetObject("t_color_white_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap t_color_white_2 {
            get {
                object obj = ResourceManager.GetObject("t_color_white_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap t_color_white_3 {
            get {
                object obj = ResourceManager.GetObject("t_color_white_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap t_lock_1 {
            get {
                object obj = ResourceManager.GetObject("t_lock_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap t_lock_2 {
            get {
                object obj = ResourceManager.GetObject("t_lock_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap t_lock_3 {
            get {
                object obj = ResourceManager.GetObject("t_lock_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap t_menu_down_1 {
            get {
                object obj = ResourceManager.GetObject("t_menu_down_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap t_menu_down_2 {
            get {
                object obj = ResourceManager.GetObject("t_menu_down_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap t_menu_down_3 {
            get {
                object obj = ResourceManager.GetObject("t_menu_down_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap t_menu_up_1 {
            get {
                object obj = ResourceManager.GetObject("t_menu_up_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap t_menu_up_2 {
            get {
                object obj = ResourceManager.GetObject("t_menu_up_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap t_menu_up_3 {
            get {
                object obj = ResourceManager.GetObject("t_menu_up_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap t_next_1 {
            get {
                object obj = ResourceManager.GetObject("t_next_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap t_next_2 {
            get {
                object obj = ResourceManager.GetObject("t_next_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap t_next_3 {
            get {
                object obj = ResourceManager.GetObject("t_next_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap t_open_1 {
            get {
                object obj = ResourceManager.GetObject("t_open_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap t_open_2 {
            get {
                object obj = ResourceManager.GetObject("t_open_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap t_open_3 {
            get {
                object obj = ResourceManager.GetObject("t_open_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap t_prev_1 {
            get {
                object obj = ResourceManager.GetObject("t_prev_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap t_prev_2 {
            get {
                object obj = ResourceManager.GetObject("t_prev_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap t_prev_3 {
            get {
                object obj = ResourceManager.GetObject("t_prev_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap t_rotate_1_1 {
            get {
                object obj = ResourceManager.GetObject("t_rotate_1_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap t_rotate_1_2 {
            get {
                object obj = ResourceManager.GetObject("t_rotate_1_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap t_rotate_1_3 {
            get {
                object obj = ResourceManager.GetObject("t_rotate_1_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap t_rotate_2_1 {
            get {
                object obj = ResourceManager.GetObject("t_rotate_2_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap t_rotate_2_2 {
            get {
                object obj = ResourceManager.GetObject("t_rotate_2_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap t_rotate_2_3 {
            get {
                object obj = ResourceManager.GetObject("t_rotate_2_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap t_rotate_3_1 {
            get {
                object obj = ResourceManager.GetObject("t_rotate_3_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap t_rotate_3_2 {
            get {
                object obj = ResourceManager.GetObject("t_rotate_3_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap t_rotate_3_3 {
            get {
                object obj = ResourceManager.GetObject("t_rotate_3_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap t_rotate_4_1 {
            get {
                object obj = ResourceManager.GetObject("t_rotate_4_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap t_rotate_4_2 {
            get {
                object obj = ResourceManager.GetObject("t_rotate_4_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap t_rotate_4_3 {
            get {
                object obj = ResourceManager.GetObject("t_rotate_4_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap t_scale_1_1 {
            get {
                object obj = ResourceManager.GetObject("t_scale_1_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap t_scale_1_2 {
            get {
                object obj = ResourceManager.GetObject("t_scale_1_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap t_scale_1_3 {
            get {
                object obj = ResourceManager.GetObject("t_scale_1_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap t_scale_2_1 {
            get {
                object obj = ResourceManager.GetObject("t_scale_2_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap t_scale_2_2 {
            get {
                object obj = ResourceManager.GetObject("t_scale_2_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap t_scale_2_3 {
            get {
                object obj = ResourceManager.GetObject("t_scale_2_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap t_scale_3_1 {
            get {
                object obj = ResourceManager.GetObject("t_scale_3_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap t_scale_3_2 {
            get {
                object obj = ResourceManager.GetObject("t_scale_3_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap t_scale_3_3 {
            get {
                object obj = ResourceManager.GetObject("t_scale_3_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap t_scale_4_1 {
            get {
                object obj = ResourceManager.GetObject("t_scale_4_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap t_scale_4_2 {
            get {
                object obj = ResourceManager.GetObject("t_scale_4_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap t_scale_4_3 {
            get {
                object obj = ResourceManager.GetObject("t_scale_4_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap t_scale_minus_1 {
            get {
                object obj = ResourceManager.GetObject("t_scale_minus_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap t_scale_minus_2 {
            get {
                object obj = ResourceManager.GetObject("t_scale_minus_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap t_scale_minus_3 {
            get {
                object obj = ResourceManager.GetObject("t_scale_minus_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap t_scale_plus_1 {
            get {
                object obj = ResourceManager.GetObject("t_scale_plus_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap t_scale_plus_2 {
            get {
                object obj = ResourceManager.GetObject("t_scale_plus_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap t_scale_plus_3 {
            get {
                object obj = ResourceManager.GetObject("t_scale_plus_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap t_unlock_1 {
            get {
                object obj = ResourceManager.GetObject("t_unlock_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap t_unlock_2 {
            get {
                object obj = ResourceManager.GetObject("t_unlock_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap t_unlock_3 {
            get {
                object obj = ResourceManager.GetObject("t_unlock_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
