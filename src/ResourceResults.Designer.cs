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
    internal class ResourceResults {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ResourceResults() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Elements.ResourceResults", typeof(ResourceResults).Assembly);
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
        
        internal static string Afail {
            get {
                return ResourceManager.GetString("Afail", resourceCulture);
            }
        }
        
        internal static string An {
            get {
                return ResourceManager.GetString("An", resourceCulture);
            }
        }
        
        internal static string Aok {
            get {
                return ResourceManager.GetString("Aok", resourceCulture);
            }
        }
        
        internal static string As {
            get {
                return ResourceManager.GetString("As", resourceCulture);
            }
        }
        
        internal static string Aw {
            get {
                return ResourceManager.GetString("Aw", resourceCulture);
            }
        }
        
        internal static string d0max {
            get {
                return ResourceManager.GetString("d0max", resourceCulture);
            }
        }
        
        internal static string d0Ok {
            get {
                return ResourceManager.GetString("d0Ok", resourceCulture);
            }
        }
        
        internal static string forin {
            get {
                return ResourceManager.GetString("forin", resourceCulture);
            }
        }
        
        internal static string forneu {
            get {
                return ResourceManager.GetString("forneu", resourceCulture);
            }
        }
        
        internal static string forout {
            get {
                return ResourceManager.GetString("forout", resourceCulture);
            }
        }
        
        internal static string labelCountS2 {
            get {
                return ResourceManager.GetString("labelCountS2", resourceCulture);
            }
        }
        
        internal static string labelEndS {
            get {
                return ResourceManager.GetString("labelEndS", resourceCulture);
            }
        }
        
        internal static string labelP {
            get {
                return ResourceManager.GetString("labelP", resourceCulture);
            }
        }
        
        internal static string labelPunit {
            get {
                return ResourceManager.GetString("labelPunit", resourceCulture);
            }
        }
        
        internal static string labelS {
            get {
                return ResourceManager.GetString("labelS", resourceCulture);
            }
        }
        
        internal static string labelSI {
            get {
                return ResourceManager.GetString("labelSI", resourceCulture);
            }
        }
        
        internal static string labelSk {
            get {
                return ResourceManager.GetString("labelSk", resourceCulture);
            }
        }
        
        internal static string labelSkD {
            get {
                return ResourceManager.GetString("labelSkD", resourceCulture);
            }
        }
        
        internal static string labelSkD0 {
            get {
                return ResourceManager.GetString("labelSkD0", resourceCulture);
            }
        }
        
        internal static string labelSN {
            get {
                return ResourceManager.GetString("labelSN", resourceCulture);
            }
        }
        
        internal static string labelSO {
            get {
                return ResourceManager.GetString("labelSO", resourceCulture);
            }
        }
        
        internal static string labelSunit {
            get {
                return ResourceManager.GetString("labelSunit", resourceCulture);
            }
        }
        
        internal static string labelteeS {
            get {
                return ResourceManager.GetString("labelteeS", resourceCulture);
            }
        }
        
        internal static string labelteeSs {
            get {
                return ResourceManager.GetString("labelteeSs", resourceCulture);
            }
        }
        
        internal static string slesscstop {
            get {
                return ResourceManager.GetString("slesscstop", resourceCulture);
            }
        }
        
        internal static string wordsFail {
            get {
                return ResourceManager.GetString("wordsFail", resourceCulture);
            }
        }
        
        internal static string wordsOk {
            get {
                return ResourceManager.GetString("wordsOk", resourceCulture);
            }
        }
    }
}
