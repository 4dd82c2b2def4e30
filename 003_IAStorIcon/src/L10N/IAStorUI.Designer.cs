namespace L10N {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class IAStorUI {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal IAStorUI() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    resourceMan = new global::System.Resources.ResourceManager("L10N.IAStorUI", typeof(IAStorUI).Assembly);
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        public static global::System.Globalization.CultureInfo Culture { get; set; }
        
        public static string I_1_0_1 => ResourceManager.GetString("I_1_0_1", Culture);
        
        public static string I_1_0_2 => ResourceManager.GetString("I_1_0_2", Culture);
        
        public static string I_1_0_3 => ResourceManager.GetString("I_1_0_3", Culture);
        
        public static string I_1_0_4 => ResourceManager.GetString("I_1_0_4", Culture);
        
        public static string I_1_0_5 => ResourceManager.GetString("I_1_0_5", Culture);
        
        public static string I_3_0_16 => ResourceManager.GetString("I_3_0_16", Culture);
        
        public static string I_3_0_17 => ResourceManager.GetString("I_3_0_17", Culture);
        
        public static string I_8_0_0 => ResourceManager.GetString("I_8_0_0", Culture);
    }
}
