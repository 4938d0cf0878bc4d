namespace ElvoNex.EPM.Appointment.Properties {
    
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("ElvoNex.EPM.Appointment.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap Army_White {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Army_White", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap Salamat_321 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Salamat_321", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap Salamat_White {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Salamat_White", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap Tamin32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Tamin32", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap Tamin_White {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Tamin_White", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap army1 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("army1", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap paper_white_128 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("paper_white_128", resourceCulture)));
            }
        }
    }
}
