#pragma warning disable 1591

namespace Garviza.Dalmefen.Android {
    
    
    public partial class Resource {
        
        /// <summary>
        ///  Styles class which holds all the style declarations
        /// </summary>
        public partial class Style {
            
            static Style() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Style() {
            }
        }
        
        public class Xml {
            
            // aapt resource value: 0x7f080000
            public const int file_paths = 2131230720;
            
            static Xml() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Xml() {
            }
        }
    }
}
#pragma warning restore 1591
