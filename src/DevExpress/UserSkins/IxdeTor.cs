/*
 * Exposes two fixed skin strings through a read-only property.
 */
namespace DevExpress.UserSkins {
    public class IxdeTor {
        public IxdeTor() {}
        public string[] SkinInfo1 {
            // Each read builds a new array, so caller edits don't persist.
            get { return new string[] { "IxdeTor", "ixdetor." }; }
        }
    }
}
