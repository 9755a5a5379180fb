/*
 * Concrete Vuforia component that takes all its behaviour from BackgroundPlaneAbstractBehaviour.
 */
using UnityEngine;

namespace Vuforia
{
    public class BackgroundPlaneBehaviour : BackgroundPlaneAbstractBehaviour
    {
    }

}
