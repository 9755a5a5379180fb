/*
 * Vuforia handler for several image targets. On detection it compares the target with
 * General.NombreLaminaCaptura. A new sheet resizes and retargets Region_Capture_Unity and
 * activates the objetosEscena entries named like the target, turning the rest off. Either way,
 * found targets show their children, lost ones hide them and set General flags. Update keeps the
 * sheet name set while the target is seen and limpio is false.
 */
using UnityEngine;

namespace Vuforia
{
	/// <summary>
	/// A custom handler that implements the ITrackableEventHandler interface.
	/// </summary>
	public class DefaultTrackableEventHandlerVarias : MonoBehaviour,
													  ITrackableEventHandler
	{
        
		#region PRIVATE_MEMBER_VARIABLES
 
		/// <summary>
		/// Taken from this object in Start, and read every frame in Update.
		/// </summary>
		private TrackableBehaviour mTrackableBehaviour;
        public GameObject[] objetosEscena;
        /// <summary>
        /// Found by name in Start, then resized and pointed at this target when a new sheet
        /// appears.
        /// </summary>
        private GameObject regioncapture;

		#endregion // PRIVATE_MEMBER_VARIABLES


		#region MONOBEHAVIOUR_FUNCTIONS

        private void Update()
        {
            // Rewrites the captured sheet name every frame while tracking is in use and this target
            // is the one found, so it follows the page seen.
            if (General.limpio == false && (mTrackableBehaviour.CurrentStatus == TrackableBehaviour.Status.DETECTED ||
                mTrackableBehaviour.CurrentStatus == TrackableBehaviour.Status.TRACKED))
            {
                General.NombreLaminaCaptura = string.Empty + mTrackableBehaviour.TrackableName;
                General.activado = true;
            }
        }

		void Start()
		{
            regioncapture = GameObject.Find("Region_Capture_Unity");
            mTrackableBehaviour = GetComponent<TrackableBehaviour>();
			if (mTrackableBehaviour)
			{
				// Registering makes Vuforia call OnTrackableStateChanged whenever this target's
				// status changes.
				mTrackableBehaviour.RegisterTrackableEventHandler(this);
			}
            // Cleared at start so that the first detection counts as a new sheet.
            General.NombreLaminaCaptura = string.Empty;
		}

		#endregion // MONOBEHAVIOUR_FUNCTIONS


		#region PUBLIC_METHODS

        /// <summary>
        /// Implementation of the ITrackableEventHandler function called when the
        /// tracking state changes.
        /// </summary>
        public void OnTrackableStateChanged(
                                        TrackableBehaviour.Status previousStatus,
                                        TrackableBehaviour.Status newStatus)
		{
			// DETECTED and TRACKED count as found, and any other status goes to OnTrackingLost.
			if (newStatus == TrackableBehaviour.Status.DETECTED ||
				newStatus == TrackableBehaviour.Status.TRACKED)
            {

                // Si la lamina es diferente a la que estaba
                if (General.NombreLaminaCaptura != mTrackableBehaviour.TrackableName)
                {
                    // The name is cleared here, and Update writes it back on a later frame, after
                    // OnTrackingFound has set limpio to false.
                    General.NombreLaminaCaptura = string.Empty;
                    // The scale is the target size divided by 10 in x and z and 1 in y, e.g. a 20
                    // by 30 target gives (2, 1, 3).
                    regioncapture.transform.localScale = 
                       new Vector3(this.GetComponent<ImageTargetBehaviour>().GetSize().x,
                     10,
                       this.GetComponent<ImageTargetBehaviour>().GetSize().y)/10;

                    regioncapture.GetComponent<RenderTextureCamera>().RecalculateTextureSize();
                    regioncapture.GetComponent<Region_Capture>().ImageTarget = this.gameObject;

                    // Every entry whose name equals the trackable name is enabled. When nothing
                    // matches, all entries are disabled.
                    for (int i = 0; i <= objetosEscena.Length-1;i++)
                    {
                        if (mTrackableBehaviour.TrackableName == objetosEscena[i].name)
                        {
                            objetosEscena[i].SetActive(true);
                        }
                        else
                        {
                            objetosEscena[i].SetActive(false);
                        }
                    }
                    regioncapture.GetComponent<Region_Capture>().capturaVacia = true;
                    OnTrackingFound();
                }
                else
                {
                    // When the same sheet is seen again, the region is left as it is and only
                    // General.aparecer is raised before showing the children.
                    General.aparecer = true;
                    OnTrackingFound();
                }

            }

			else
			{
                OnTrackingLost();
			}
		}

		#endregion // PUBLIC_METHODS



		#region PRIVATE_METHODS


		private void OnTrackingFound()
		{
			// Passing true also collects components on inactive children, so they get switched as
			// well.
			Renderer[] rendererComponents = GetComponentsInChildren<Renderer>(true);
			Collider[] colliderComponents = GetComponentsInChildren<Collider>(true);


			// Enable rendering:
			foreach (Renderer component in rendererComponents)
			{
				component.enabled = true;
			}


			// Enable colliders:
			foreach (Collider component in colliderComponents)
			{
				component.enabled = true;
			}
            // Uso de cámara
            General.limpio = false;
			// Setting limpio to false just above lets Update write the sheet name and makes
			// ActivarParticulas show its particles.
			Debug.Log("Trackable " + mTrackableBehaviour.TrackableName + " found");
		}


		private void OnTrackingLost()
		{
			// Uses the same inactive-inclusive search as OnTrackingFound, so exactly the
			// components shown there are hidden here.
			Renderer[] rendererComponents = GetComponentsInChildren<Renderer>(true);
			Collider[] colliderComponents = GetComponentsInChildren<Collider>(true);


			// Disable rendering:
			foreach (Renderer component in rendererComponents)
			{
				component.enabled = false;
			}


			// Disable colliders:
			foreach (Collider component in colliderComponents)
			{
				component.enabled = false;
			}

            // Uso de cámara
            General.activado = false;

            Debug.Log("Trackable " + mTrackableBehaviour.TrackableName + " lost");

            // Setting limpio to true at the end makes ActivarParticulas hide the particles and
            // show Esquinas, and it stops Update from rewriting the sheet name.
            General.desaparecer = true;
            General.tiempo = 0;
            General.activado = false;
            General.pulsadoLimpiar = true;
            General.limpio = true;
        }

		#endregion // PRIVATE_METHODS
	}
}
