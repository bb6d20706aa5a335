/*
 * Declares a Varwin object type whose Unity Start and Update hooks are empty, so it adds nothing
 * to its VarwinObject base.
 */
using System;
using Varwin;
using Varwin.Data;
using Varwin.Public;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Varwin.Types.LegoGear16Teeth2_4c4858c170334f9e900cde0689c3c67b
{
    public class LegoGear16Teeth2 : VarwinObject
    {
        void Start()
        {
           
        }

        void Update()
        {           
        }
    }
}
