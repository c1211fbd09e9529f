namespace BizTalkZombieManagement.Resources {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder.
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class ZombieResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ZombieResource() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BizTalkZombieManagement.Resources.ZombieResource", typeof(ZombieResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string Config_Change {
            get {
                return ResourceManager.GetString("Config_Change", resourceCulture);
            }
        }
        
        public static string Config_Change_Title {
            get {
                return ResourceManager.GetString("Config_Change_Title", resourceCulture);
            }
        }
        
        public static string Configuration_Saved {
            get {
                return ResourceManager.GetString("Configuration_Saved", resourceCulture);
            }
        }
        
        public static string Debug_Mode {
            get {
                return ResourceManager.GetString("Debug_Mode", resourceCulture);
            }
        }
        
        public static string Delete_Zombie_Orchestration {
            get {
                return ResourceManager.GetString("Delete_Zombie_Orchestration", resourceCulture);
            }
        }
        
        public static string EndInstallation {
            get {
                return ResourceManager.GetString("EndInstallation", resourceCulture);
            }
        }
        
        public static string Error_AddressMissing {
            get {
                return ResourceManager.GetString("Error_AddressMissing", resourceCulture);
            }
        }

        public static string Error_Folder {
            get {
                return ResourceManager.GetString("Error_Folder", resourceCulture);
            }
        }
        
        public static string Error_NoLayerActivated {
            get {
                return ResourceManager.GetString("Error_NoLayerActivated", resourceCulture);
            }
        }
        
        public static string Error_ResourceKeyNotFound {
            get {
                return ResourceManager.GetString("Error_ResourceKeyNotFound", resourceCulture);
            }
        }
        
        public static string Error_Stop {
            get {
                return ResourceManager.GetString("Error_Stop", resourceCulture);
            }
        }
        
        public static string Error_Validation {
            get {
                return ResourceManager.GetString("Error_Validation", resourceCulture);
            }
        }
        
        public static string EventArrived {
            get {
                return ResourceManager.GetString("EventArrived", resourceCulture);
            }
        }
        
        public static string File_Activated_Error {
            get {
                return ResourceManager.GetString("File_Activated_Error", resourceCulture);
            }
        }
        
        public static string File_Invalid_Path {
            get {
                return ResourceManager.GetString("File_Invalid_Path", resourceCulture);
            }
        }
        
        public static string Msmq_Activated_Error {
            get {
                return ResourceManager.GetString("Msmq_Activated_Error", resourceCulture);
            }
        }
        
        public static string Msmq_PathNotFound {
            get {
                return ResourceManager.GetString("Msmq_PathNotFound", resourceCulture);
            }
        }
        
        public static string No_Zombie_Found {
            get {
                return ResourceManager.GetString("No_Zombie_Found", resourceCulture);
            }
        }
        
        public static string SavedMessage {
            get {
                return ResourceManager.GetString("SavedMessage", resourceCulture);
            }
        }
        
        public static string SavingMessage {
            get {
                return ResourceManager.GetString("SavingMessage", resourceCulture);
            }
        }
        
        public static string Select_Type {
            get {
                return ResourceManager.GetString("Select_Type", resourceCulture);
            }
        }
        
        public static string Valid_Folder_Path {
            get {
                return ResourceManager.GetString("Valid_Folder_Path", resourceCulture);
            }
        }
        
        public static string Valid_Msmq_Path {
            get {
                return ResourceManager.GetString("Valid_Msmq_Path", resourceCulture);
            }
        }
        
        public static string Valid_WCF_Binding {
            get {
                return ResourceManager.GetString("Valid_WCF_Binding", resourceCulture);
            }
        }
        
        public static string Valid_WCF_URI {
            get {
                return ResourceManager.GetString("Valid_WCF_URI", resourceCulture);
            }
        }
        
        public static string WCF_Activated_Error {
            get {
                return ResourceManager.GetString("WCF_Activated_Error", resourceCulture);
            }
        }
        
        public static string WCF_port_creation {
            get {
                return ResourceManager.GetString("WCF_port_creation", resourceCulture);
            }
        }
        
        public static string WCF_SavedMessage {
            get {
                return ResourceManager.GetString("WCF_SavedMessage", resourceCulture);
            }
        }
        
        public static string WCF_SavingMessage {
            get {
                return ResourceManager.GetString("WCF_SavingMessage", resourceCulture);
            }
        }
        
        public static string Zombie_Found {
            get {
                return ResourceManager.GetString("Zombie_Found", resourceCulture);
            }
        }
    }
}
