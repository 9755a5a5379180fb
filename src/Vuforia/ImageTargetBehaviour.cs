/*
 * Concrete Vuforia component that takes all its behaviour from ImageTargetAbstractBehaviour.
 */
using UnityEngine;

namespace Vuforia
{
    public class ImageTargetBehaviour : ImageTargetAbstractBehaviour
    {
    }

}
