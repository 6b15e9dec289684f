namespace WelroVel.Properties {
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   返回此类使用的缓存的 ResourceManager 实例。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("WelroVel.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   使用此强类型资源类，为所有资源查找重写当前线程的 CurrentUICulture 属性。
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
        ///   查找类似 _5bu 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap _5bu {
            get {
                object obj = ResourceManager.GetObject("_5bu", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 bg_01 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap bg_01 {
            get {
                object obj = ResourceManager.GetObject("bg_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 bg_02 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap bg_02 {
            get {
                object obj = ResourceManager.GetObject("bg_02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 bg01 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap bg01 {
            get {
                object obj = ResourceManager.GetObject("bg01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 hq_lb_bg 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap hq_lb_bg {
            get {
                object obj = ResourceManager.GetObject("hq_lb_bg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 hqtip_button 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap hqtip_button {
            get {
                object obj = ResourceManager.GetObject("hqtip_button", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 hqtip_button_close 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap hqtip_button_close {
            get {
                object obj = ResourceManager.GetObject("hqtip_button_close", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 ico01_1 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap ico01_1 {
            get {
                object obj = ResourceManager.GetObject("ico01_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 ico01_2 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap ico01_2 {
            get {
                object obj = ResourceManager.GetObject("ico01_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 ico01_3 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap ico01_3 {
            get {
                object obj = ResourceManager.GetObject("ico01_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 ico02_1 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap ico02_1 {
            get {
                object obj = ResourceManager.GetObject("ico02_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 ico02_2 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap ico02_2 {
            get {
                object obj = ResourceManager.GetObject("ico02_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 ico02_3 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap ico02_3 {
            get {
                object obj = ResourceManager.GetObject("ico02_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 ico03_1 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap ico03_1 {
            get {
                object obj = ResourceManager.GetObject("ico03_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 ico03_2 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap ico03_2 {
            get {
                object obj = ResourceManager.GetObject("ico03_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 ico03_3 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap ico03_3 {
            get {
                object obj = ResourceManager.GetObject("ico03_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 ico04_1 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap ico04_1 {
            get {
                object obj = ResourceManager.GetObject("ico04_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 ico04_2 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap ico04_2 {
            get {
                object obj = ResourceManager.GetObject("ico04_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 ico04_3 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap ico04_3 {
            get {
                object obj = ResourceManager.GetObject("ico04_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 ico05_1 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap ico05_1 {
            get {
                object obj = ResourceManager.GetObject("ico05_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 ico05_2 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap ico05_2 {
            get {
                object obj = ResourceManager.GetObject("ico05_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 ico05_3 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap ico05_3 {
            get {
                object obj = ResourceManager.GetObject("ico05_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 ico06_1 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap ico06_1 {
            get {
                object obj = ResourceManager.GetObject("ico06_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 ico06_2 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap ico06_2 {
            get {
                object obj = ResourceManager.GetObject("ico06_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 ico06_3 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap ico06_3 {
            get {
                object obj = ResourceManager.GetObject("ico06_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 ico07_1 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap ico07_1 {
            get {
                object obj = ResourceManager.GetObject("ico07_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 ico07_2 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap ico07_2 {
            get {
                object obj = ResourceManager.GetObject("ico07_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 ico07_3 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap ico07_3 {
            get {
                object obj = ResourceManager.GetObject("ico07_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 ico08_1 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap ico08_1 {
            get {
                object obj = ResourceManager.GetObject("ico08_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 ico08_2 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap ico08_2 {
            get {
                object obj = ResourceManager.GetObject("ico08_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 ico08_3 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap ico08_3 {
            get {
                object obj = ResourceManager.GetObject("ico08_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 ico09_1 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap ico09_1 {
            get {
                object obj = ResourceManager.GetObject("ico09_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 ico09_2 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap ico09_2 {
            get {
                object obj = ResourceManager.GetObject("ico09_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 ico09_3 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap ico09_3 {
            get {
                object obj = ResourceManager.GetObject("ico09_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 icon_1 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap icon_1 {
            get {
                object obj = ResourceManager.GetObject("icon_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 icon10_1 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap icon10_1 {
            get {
                object obj = ResourceManager.GetObject("icon10_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 icon10_2 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap icon10_2 {
            get {
                object obj = ResourceManager.GetObject("icon10_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 icon2_1 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap icon2_1 {
            get {
                object obj = ResourceManager.GetObject("icon2_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 icon2_2 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap icon2_2 {
            get {
                object obj = ResourceManager.GetObject("icon2_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 icon3_1 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap icon3_1 {
            get {
                object obj = ResourceManager.GetObject("icon3_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 icon3_2 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap icon3_2 {
            get {
                object obj = ResourceManager.GetObject("icon3_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 icon4_1 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap icon4_1 {
            get {
                object obj = ResourceManager.GetObject("icon4_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 icon4_2 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap icon4_2 {
            get {
                object obj = ResourceManager.GetObject("icon4_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 icon5_1 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap icon5_1 {
            get {
                object obj = ResourceManager.GetObject("icon5_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 icon5_2 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap icon5_2 {
            get {
                object obj = ResourceManager.GetObject("icon5_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 icon6_1 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap icon6_1 {
            get {
                object obj = ResourceManager.GetObject("icon6_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 icon6_2 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap icon6_2 {
            get {
                object obj = ResourceManager.GetObject("icon6_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 icon7_1 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap icon7_1 {
            get {
                object obj = ResourceManager.GetObject("icon7_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 icon7_2 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap icon7_2 {
            get {
                object obj = ResourceManager.GetObject("icon7_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 icon8_1 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap icon8_1 {
            get {
                object obj = ResourceManager.GetObject("icon8_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 icon8_2 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap icon8_2 {
            get {
                object obj = ResourceManager.GetObject("icon8_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 icon9_1 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap icon9_1 {
            get {
                object obj = ResourceManager.GetObject("icon9_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 icon9_2 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap icon9_2 {
            get {
                object obj = ResourceManager.GetObject("icon9_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 Loading 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap Loading {
            get {
                object obj = ResourceManager.GetObject("Loading", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 loading_animated 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap loading_animated {
            get {
                object obj = ResourceManager.GetObject("loading_animated", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 pop_bg01 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap pop_bg01 {
            get {
                object obj = ResourceManager.GetObject("pop_bg01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 pop_ico1_1 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap pop_ico1_1 {
            get {
                object obj = ResourceManager.GetObject("pop_ico1_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 pop_ico1_2 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap pop_ico1_2 {
            get {
                object obj = ResourceManager.GetObject("pop_ico1_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 pop_ico2_1 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap pop_ico2_1 {
            get {
                object obj = ResourceManager.GetObject("pop_ico2_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 pop_ico2_2 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap pop_ico2_2 {
            get {
                object obj = ResourceManager.GetObject("pop_ico2_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 qqonline 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap qqonline {
            get {
                object obj = ResourceManager.GetObject("qqonline", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 warningtip_bg 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap warningtip_bg {
            get {
                object obj = ResourceManager.GetObject("warningtip_bg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 x01 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap x01 {
            get {
                object obj = ResourceManager.GetObject("x01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 x02 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap x02 {
            get {
                object obj = ResourceManager.GetObject("x02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 x03 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap x03 {
            get {
                object obj = ResourceManager.GetObject("x03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 x04 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap x04 {
            get {
                object obj = ResourceManager.GetObject("x04", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 x05 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap x05 {
            get {
                object obj = ResourceManager.GetObject("x05", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 x06 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap x06 {
            get {
                object obj = ResourceManager.GetObject("x06", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 x07 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap x07 {
            get {
                object obj = ResourceManager.GetObject("x07", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 x08 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap x08 {
            get {
                object obj = ResourceManager.GetObject("x08", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 xt01 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap xt01 {
            get {
                object obj = ResourceManager.GetObject("xt01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 xt01_ 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap xt01_ {
            get {
                object obj = ResourceManager.GetObject("xt01_", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 xt02 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap xt02 {
            get {
                object obj = ResourceManager.GetObject("xt02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 xt02_ 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap xt02_ {
            get {
                object obj = ResourceManager.GetObject("xt02_", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 xt03 的位图。
        /// </summary>
        internal static System.Drawing.Bitmap xt03 {
            get {
                object obj = ResourceManager.GetObject("xt03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
