/*
 * Concrete Vuforia component that takes all its behaviour from CylinderTargetAbstractBehaviour.
 */
using UnityEngine;

namespace Vuforia
{
    public class CylinderTargetBehaviour : CylinderTargetAbstractBehaviour
    {
    }

}
