/*
 * Concrete Vuforia component that takes all its behaviour from HideExcessAreaAbstractBehaviour.
 */
using UnityEngine;

namespace Vuforia
{
    public class HideExcessAreaBehaviour : HideExcessAreaAbstractBehaviour
    {
    }
}
