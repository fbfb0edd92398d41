/*
 * Concrete Vuforia webcam component that adds nothing to its abstract base.
 */
using UnityEngine;

namespace Vuforia
{
    public class WebCamBehaviour : WebCamAbstractBehaviour
    {
    }
}
