namespace SelroTro.Komponenty.Properties {
    /// <summary>
    ///   Klasa zasobu wymagająca określania typu itp.
    /// </summary>
    // Klasa ta została wygenerowana automatycznie przez klasę StronglyTypedResourceBuilder
    // narzędzia takiego jak ResGen lub Visual Studio.
    // Aby dodać lub usunąć składową, edytuj plik ResX, a następnie ponownie uruchom narzędzie ResGen
    // z opcją /str wolno także ponownie utworzyć ten plik bez konieczności ponownego
    // tworzenia projektu programu Visual Studio.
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
        ///   Zwraca buforowaną wystąpienie menedżera ResourceManager użyte przez tą klasę.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SelroTro.Komponenty.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Zastępuje bieżącą właściwość CurrentUICulture bieżącego wątku dla wszystkich
        ///   przypadków przeszukiwania zasobów za pomocą tej silnie typizowanej klasy zasobów.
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
        ///   Szuka zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap del4 {
            get {
                object obj = ResourceManager.GetObject("del4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap del41 {
            get {
                object obj = ResourceManager.GetObject("del41", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap listview {
            get {
                object obj = ResourceManager.GetObject("listview", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap treeview {
            get {
                object obj = ResourceManager.GetObject("treeview", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap tv_minus {
            get {
                object obj = ResourceManager.GetObject("tv_minus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap tv_plus {
            get {
                object obj = ResourceManager.GetObject("tv_plus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap copyCell {
            get {
                object obj = ResourceManager.GetObject("copyCell", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap copyRow {
            get {
                object obj = ResourceManager.GetObject("copyRow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Male_A {
            get {
                object obj = ResourceManager.GetObject("Male_A", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Srednie_A {
            get {
                object obj = ResourceManager.GetObject("Srednie_A", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Duze_A {
            get {
                object obj = ResourceManager.GetObject("Duze_A", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
