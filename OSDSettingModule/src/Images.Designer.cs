namespace OSDSettingModule {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Images {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Images() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("OSDSettingModule.Images", typeof(Images).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap icon_control_d {
            get {
                object obj = ResourceManager.GetObject("icon_control_d", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap icon_control_n {
            get {
                object obj = ResourceManager.GetObject("icon_control_n", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap icon_control_p {
            get {
                object obj = ResourceManager.GetObject("icon_control_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap icon_hotkey_n {
            get {
                object obj = ResourceManager.GetObject("icon_hotkey_n", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap icon_osd_d {
            get {
                object obj = ResourceManager.GetObject("icon_osd_d", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap icon_osd_n {
            get {
                object obj = ResourceManager.GetObject("icon_osd_n", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap icon_osd_p {
            get {
                object obj = ResourceManager.GetObject("icon_osd_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap icon_toggle_off_bg {
            get {
                object obj = ResourceManager.GetObject("icon_toggle_off_bg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap icon_toggle_off_btn {
            get {
                object obj = ResourceManager.GetObject("icon_toggle_off_btn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap icon_toggle_on_bg {
            get {
                object obj = ResourceManager.GetObject("icon_toggle_on_bg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap icon_toggle_on_btn {
            get {
                object obj = ResourceManager.GetObject("icon_toggle_on_btn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap icon_touchpad_n {
            get {
                object obj = ResourceManager.GetObject("icon_touchpad_n", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap icon_unosd_d {
            get {
                object obj = ResourceManager.GetObject("icon_unosd_d", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap icon_unosd_n {
            get {
                object obj = ResourceManager.GetObject("icon_unosd_n", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap icon_unosd_p {
            get {
                object obj = ResourceManager.GetObject("icon_unosd_p", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap tile_btn_normal_l {
            get {
                object obj = ResourceManager.GetObject("tile_btn_normal_l", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap tile_btn_normal_m {
            get {
                object obj = ResourceManager.GetObject("tile_btn_normal_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap tile_btn_normal_r {
            get {
                object obj = ResourceManager.GetObject("tile_btn_normal_r", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap tile_btn_rollover_l {
            get {
                object obj = ResourceManager.GetObject("tile_btn_rollover_l", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap tile_btn_rollover_m {
            get {
                object obj = ResourceManager.GetObject("tile_btn_rollover_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap tile_btn_rollover_r {
            get {
                object obj = ResourceManager.GetObject("tile_btn_rollover_r", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap tile_btn_select_l {
            get {
                object obj = ResourceManager.GetObject("tile_btn_select_l", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap tile_btn_select_m {
            get {
                object obj = ResourceManager.GetObject("tile_btn_select_m", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap tile_btn_select_r {
            get {
                object obj = ResourceManager.GetObject("tile_btn_select_r", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap tile_gray_1x1_depth_01 {
            get {
                object obj = ResourceManager.GetObject("tile_gray_1x1_depth_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
