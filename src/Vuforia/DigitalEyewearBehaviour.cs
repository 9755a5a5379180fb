/*
 * Gives lazy global access to the scene's DigitalEyewearBehaviour. The first Instance read
 * searches the scene with FindObjectOfType and caches the result in a static field. While nothing
 * is found, each read searches again.
 */
using UnityEngine;

namespace Vuforia
{
    public class DigitalEyewearBehaviour : DigitalEyewearAbstractBehaviour
    {
        public static DigitalEyewearBehaviour Instance
        {
            get
            {
                if (mDigitalEyewearBehaviour == null)
                {
                    mDigitalEyewearBehaviour = FindObjectOfType<DigitalEyewearBehaviour>();
                }

                return mDigitalEyewearBehaviour;
            }
        }

        private static DigitalEyewearBehaviour mDigitalEyewearBehaviour = null;
    }

}
