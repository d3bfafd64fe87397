/*
 * Gives typed access to resources embedded in the assembly under the name
 * i4ErCoIN9aEXjIvfry.Fjm7fnxSId2A6vhu8f. Its one entry, IEC266HWCON, is exposed as raw bytes.
 */
namespace i4ErCoIN9aEXjIvfry {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Fjm7fnxSId2A6vhu8f {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Fjm7fnxSId2A6vhu8f() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The manager is built on first use and reused after that, with the class's own
                // assembly as the place it looks.
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("i4ErCoIN9aEXjIvfry.Fjm7fnxSId2A6vhu8f", typeof(Fjm7fnxSId2A6vhu8f).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                // Null until set. A null culture makes the ResourceManager do its lookup with the
                // current UI culture.
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static byte[] IEC266HWCON {
            get {
                // GetObject returns null when the entry is absent, and the cast passes that null
                // through. A stored object of any other type makes the cast throw.
                object obj = ResourceManager.GetObject("IEC266HWCON", resourceCulture);
                return ((byte[])(obj));
            }
        }
    }
}
