/*
 * Defines an empty Varwin object behaviour and a wrapper whose constructor takes the descriptor
 * from the given GameObject, then finds the first VarwinObject in the descriptor's hierarchy and
 * casts it to this type.
 */
using UnityEngine;
using Varwin;
using Varwin.PlatformAdapter;
using Varwin.Public;
using Varwin.UI;

namespace Varwin.Types.LegoBulldozerPart33_57a7d01ee5b9460ab4b626b9d7f67a19 {
    using Varwin;
    
    public class LegoBulldozerPart33 : VarwinObject {
        
        private void Start() {
        }
        
        private void Update() {
        }
    }
    
    public partial class LegoBulldozerPart33Wrapper : Wrapper {
        
        public readonly VarwinObjectDescriptor VarwinObjectDescriptor;
        
        public readonly LegoBulldozerPart33 LegoBulldozerPart33_0;
        
        public LegoBulldozerPart33Wrapper(GameObject gameObject) : 
                base(gameObject) {
            VarwinObjectDescriptor = gameObject.GetComponent<VarwinObjectDescriptor>();
            // Passing true includes inactive children in the search. The cast throws if the first
            // VarwinObject found is a different subclass.
            LegoBulldozerPart33_0 = (LegoBulldozerPart33)VarwinObjectDescriptor.GetComponentInChildren<VarwinObject>(true);
        }
    }
}
