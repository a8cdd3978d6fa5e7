/*
 * Gives lazy access to the assembly's embedded "StarcraftItemCreator.Properties.Resources"
 * resources through one shared ResourceManager, together with a culture value that callers may
 * set.
 */
namespace StarcraftItemCreator.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // Created on first access and then reused for every later call.
                if ((resourceMan == null)) {
                    // The base name must match the namespace and file of the embedded resources,
                    // or lookups fail.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("StarcraftItemCreator.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture {
            get {
                // Holds whatever culture was last assigned, and is null until then.
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
    }
}
