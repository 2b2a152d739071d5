namespace Elements {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ResAbout {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ResAbout() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Elements.ResAbout", typeof(ResAbout).Assembly);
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

        internal static string help {
            get {
                return ResourceManager.GetString("help", resourceCulture);
            }
        }

        internal static string about {
            get {
                return ResourceManager.GetString("about", resourceCulture);
            }
        }

        internal static string lic {
            get {
                return ResourceManager.GetString("lic", resourceCulture);
            }
        }

        internal static string update {
            get {
                return ResourceManager.GetString("update", resourceCulture);
            }
        }

        internal static string keyimp {
            get {
                return ResourceManager.GetString("keyimp", resourceCulture);
            }
        }

        internal static string finger {
            get {
                return ResourceManager.GetString("finger", resourceCulture);
            }
        }

        internal static string demo {
            get {
                return ResourceManager.GetString("demo", resourceCulture);
            }
        }
    }
}
