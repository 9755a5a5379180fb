/*
 * Concrete Vuforia component that takes all its behaviour from DeviceTrackerAbstractBehaviour.
 */
using UnityEngine;

namespace Vuforia
{
    public class DeviceTrackerBehaviour : DeviceTrackerAbstractBehaviour
    {
    }

}
