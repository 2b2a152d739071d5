namespace Elements {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // классом с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ResAls {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ResAls() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Elements.ResAls", typeof(ResAls).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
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
        
        internal static string durfail {
            get {
                return ResourceManager.GetString("durfail", resourceCulture);
            }
        }
        
        internal static string durofrng {
            get {
                return ResourceManager.GetString("durofrng", resourceCulture);
            }
        }
        
        internal static string empalsrow {
            get {
                return ResourceManager.GetString("empalsrow", resourceCulture);
            }
        }
        
        internal static string empyear {
            get {
                return ResourceManager.GetString("empyear", resourceCulture);
            }
        }
        
        internal static string generr {
            get {
                return ResourceManager.GetString("generr", resourceCulture);
            }
        }
        
        internal static string invals {
            get {
                return ResourceManager.GetString("invals", resourceCulture);
            }
        }
        
        internal static string invdur {
            get {
                return ResourceManager.GetString("invdur", resourceCulture);
            }
        }
        
        internal static string invinterp {
            get {
                return ResourceManager.GetString("invinterp", resourceCulture);
            }
        }
        
        internal static string invtemporout {
            get {
                return ResourceManager.GetString("invtemporout", resourceCulture);
            }
        }
        
        internal static string invultstr {
            get {
                return ResourceManager.GetString("invultstr", resourceCulture);
            }
        }
        
        internal static string invyear {
            get {
                return ResourceManager.GetString("invyear", resourceCulture);
            }
        }
        
        internal static string invyeardur {
            get {
                return ResourceManager.GetString("invyeardur", resourceCulture);
            }
        }
        
        internal static string invyearorout {
            get {
                return ResourceManager.GetString("invyearorout", resourceCulture);
            }
        }
        
        internal static string invys {
            get {
                return ResourceManager.GetString("invys", resourceCulture);
            }
        }
        
        internal static string mber {
            get {
                return ResourceManager.GetString("mber", resourceCulture);
            }
        }
        
        internal static string mberr1 {
            get {
                return ResourceManager.GetString("mberr1", resourceCulture);
            }
        }
        
        internal static string muchals {
            get {
                return ResourceManager.GetString("muchals", resourceCulture);
            }
        }
        
        internal static string muchyear {
            get {
                return ResourceManager.GetString("muchyear", resourceCulture);
            }
        }
        
        internal static string negdur {
            get {
                return ResourceManager.GetString("negdur", resourceCulture);
            }
        }
        
        internal static string negor0ys {
            get {
                return ResourceManager.GetString("negor0ys", resourceCulture);
            }
        }
        
        internal static string neguls {
            get {
                return ResourceManager.GetString("neguls", resourceCulture);
            }
        }
        
        internal static string negys {
            get {
                return ResourceManager.GetString("negys", resourceCulture);
            }
        }
        
        internal static string noals {
            get {
                return ResourceManager.GetString("noals", resourceCulture);
            }
        }
        
        internal static string noals1 {
            get {
                return ResourceManager.GetString("noals1", resourceCulture);
            }
        }
        
        internal static string nodur {
            get {
                return ResourceManager.GetString("nodur", resourceCulture);
            }
        }
        
        internal static string nodur_noyeld {
            get {
                return ResourceManager.GetString("nodur_noyeld", resourceCulture);
            }
        }
        
        internal static string nogettemp {
            get {
                return ResourceManager.GetString("nogettemp", resourceCulture);
            }
        }
        
        internal static string nogetuls {
            get {
                return ResourceManager.GetString("nogetuls", resourceCulture);
            }
        }
        
        internal static string nointerpyear {
            get {
                return ResourceManager.GetString("nointerpyear", resourceCulture);
            }
        }
        
        internal static string nointeryear {
            get {
                return ResourceManager.GetString("nointeryear", resourceCulture);
            }
        }
        
        internal static string noproptemp {
            get {
                return ResourceManager.GetString("noproptemp", resourceCulture);
            }
        }
        
        internal static string notemp {
            get {
                return ResourceManager.GetString("notemp", resourceCulture);
            }
        }
        
        internal static string nouls {
            get {
                return ResourceManager.GetString("nouls", resourceCulture);
            }
        }
        
        internal static string noys {
            get {
                return ResourceManager.GetString("noys", resourceCulture);
            }
        }
        
        internal static string tempnoals {
            get {
                return ResourceManager.GetString("tempnoals", resourceCulture);
            }
        }
        
        internal static string tempofrng {
            get {
                return ResourceManager.GetString("tempofrng", resourceCulture);
            }
        }
        
        internal static string temprazryv {
            get {
                return ResourceManager.GetString("temprazryv", resourceCulture);
            }
        }
        
        internal static string yearnoals {
            get {
                return ResourceManager.GetString("yearnoals", resourceCulture);
            }
        }
        
        internal static string yearofrng {
            get {
                return ResourceManager.GetString("yearofrng", resourceCulture);
            }
        }
        
        internal static string ytempnoals {
            get {
                return ResourceManager.GetString("ytempnoals", resourceCulture);
            }
        }
    }
}
