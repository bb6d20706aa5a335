/*
 * Wraps a game object by looking up its descriptor component and the Bulldozer3 under it once, in
 * the constructor, and exposes both as read-only fields.
 */
using Varwin;
using Varwin.Public;
using UnityEngine;
using System;
using UnityEngine.Scripting;
using Object = System.Object;

namespace Varwin.Types.Bulldozer3_2d901859801040ecbec4cac09faac678
{
    public partial class Bulldozer3Wrapper : Wrapper
    {
        public readonly VarwinObjectDescriptor VarwinObjectDescriptor;
        public readonly Bulldozer3 Bulldozer3_0;

        public Bulldozer3Wrapper(GameObject gameObject) : base(gameObject)
        {
            VarwinObjectDescriptor = gameObject.GetComponent<VarwinObjectDescriptor>();
            // Passing true also searches inactive children; if the first VarwinObject found is not
            // a Bulldozer3, the cast throws.
            Bulldozer3_0 = (Bulldozer3)VarwinObjectDescriptor.GetComponentInChildren<VarwinObject>(true);


        }
    }

}
