/*
 * A VarwinObject subclass for this object type whose Unity Start and Update hooks are empty, so it
 * adds no behaviour of its own.
 */
using Varwin;
using Varwin.Data;
using Varwin.Public;
using Varwin.UI;
using Varwin.WWW;
using Varwin.PlatformAdapter;
using System;
using UnityEngine;
using UnityEngine.Networking;
using Object = UnityEngine.Object;
using Quaternion = UnityEngine.Quaternion;
using Vector2 = UnityEngine.Vector2;
using Vector3 = UnityEngine.Vector3;


namespace Varwin.Types.LegoBulldozerBucket1_a09595dcb6fe40a382e0addfbffd1783
{
    public class LegoBulldozerBucket1 : VarwinObject
    {
        #pragma warning disable CS1998
        private void Start()
        {
        }
        
        private void Update()
        {
        }
        #pragma warning restore CS1998
        
        

    }
}
