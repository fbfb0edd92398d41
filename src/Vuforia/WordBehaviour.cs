/*
 * Concrete Vuforia word component that adds nothing to its abstract base.
 */
using UnityEngine;

namespace Vuforia
{
    public class WordBehaviour : WordAbstractBehaviour
    {
    }
}
