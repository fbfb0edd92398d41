/*
 * Concrete Vuforia virtual button component that adds nothing to its abstract base.
 */
using UnityEngine;

namespace Vuforia
{
    public class VirtualButtonBehaviour : VirtualButtonAbstractBehaviour
    {
    }
}
