namespace Anops.Properties {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Anops.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nicht registrierte Demoversion....
        /// </summary>
        internal static string DemoWarnung {
            get {
                return ResourceManager.GetString("DemoWarnung");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bitte wenden Sie sich an Ihren Händler..
        /// </summary>
        internal static string Firmendaten {
            get {
                return ResourceManager.GetString("Firmendaten");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Die Bildschirmeinstellungen passen nicht mehr zum angeschlossenen Bildschirm.....
        /// </summary>
        internal static string GeaenderteSystemeinstellungenLang {
            get {
                return ResourceManager.GetString("GeaenderteSystemeinstellungenLang");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keine Registrierung.
        /// </summary>
        internal static string KeineRegistrierungsinformationenKurz {
            get {
                return ResourceManager.GetString("KeineRegistrierungsinformationenKurz");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Das Programm ist noch nicht registriert und läuft als Demoversion.....
        /// </summary>
        internal static string KeineRegistrierungsinformationenLang {
            get {
                return ResourceManager.GetString("KeineRegistrierungsinformationenLang");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bildschirmeinstellungen.
        /// </summary>
        internal static string KeineSystemeinstellungenKurz {
            get {
                return ResourceManager.GetString("KeineSystemeinstellungenKurz");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Der Bildschirm ist noch nicht eingerichtet.....
        /// </summary>
        internal static string KeineSystemeinstellungenLang {
            get {
                return ResourceManager.GetString("KeineSystemeinstellungenLang");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kein Profil.
        /// </summary>
        internal static string KeinProfilKurz {
            get {
                return ResourceManager.GetString("KeinProfilKurz");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Es ist noch kein Profil angelegt.....
        /// </summary>
        internal static string KeinProfilLang {
            get {
                return ResourceManager.GetString("KeinProfilLang");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lizenz: Home.
        /// </summary>
        internal static string LizenzPersonal {
            get {
                return ResourceManager.GetString("LizenzPersonal");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lizenz: Professional.
        /// </summary>
        internal static string LizenzProfessional {
            get {
                return ResourceManager.GetString("LizenzProfessional");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Registrierung erfolgreich.
        /// </summary>
        internal static string RegistrierungErfolgKurz {
            get {
                return ResourceManager.GetString("RegistrierungErfolgKurz");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Die Registrierung war erfolgreich.....
        /// </summary>
        internal static string RegistrierungErfolgLang {
            get {
                return ResourceManager.GetString("RegistrierungErfolgLang");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Die Registrierungsdaten sind ungültig.....
        /// </summary>
        internal static string UngueltigeRegistrierungsinformationenLang {
            get {
                return ResourceManager.GetString("UngueltigeRegistrierungsinformationenLang");
            }
        }
    }
}
