/*
 * Handles Vuforia tracking changes for one image target and drives shared General flags read by
 * other scripts. Finding a new page resizes and retargets Region_Capture_Unity, activates only the
 * objetosEscena entry whose name matches the target, and enables child renderers and colliders.
 * Finding the same page again sets General.aparecer instead. Losing the target hides children,
 * panels and the tip and raises the flags that ActivarCollider uses to restart its boxes. While
 * limpio is false and the target is seen, Update republishes the page name and activado.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

namespace Vuforia
{
	/// <summary>
	/// A custom handler that implements the ITrackableEventHandler interface.
	/// </summary>
	public class TalvotixDefaultTrackableEventHandlerVarias : MonoBehaviour,
	ITrackableEventHandler
	{
		#region PUBLIC_MEMBER_VARIABLES

		public TipBhvr tip;
		public GameObject[] paneles;

		#endregion // PUBLIC_MEMBER_VARIABLES
		
		#region PRIVATE_MEMBER_VARIABLES
		
		private TrackableBehaviour mTrackableBehaviour;
		public GameObject[] objetosEscena;
		private GameObject regioncapture;
		/// <summary>
		/// Renderers with these names are skipped when tracking is found, but tracking loss still
		/// disables them.
		/// </summary>
		private List<string> listUnchangedGOs = new List<string> { "Circle020", "Circle021", "Circle022" };
		#endregion // PRIVATE_MEMBER_VARIABLES

		
		#region UNTIY_MONOBEHAVIOUR_METHODS
		
		/// <summary>
		/// While limpio is false and this page is the one found, this publishes the page name and
		/// activado every frame. Losing tracking stops it by setting limpio.
		/// </summary>
		void Update () {
			if (General.limpio == false && (mTrackableBehaviour.CurrentStatus == TrackableBehaviour.Status.DETECTED ||
			    mTrackableBehaviour.CurrentStatus == TrackableBehaviour.Status.TRACKED)) {
				General.NombreLaminaCaptura = "" + mTrackableBehaviour.TrackableName;
				General.activado=true;
			}
		}


		
		void Start()
		{
			// Looked up by name once; OnTrackableStateChanged dereferences it on each detection,
			// so the scene needs an object with this name.
			regioncapture = GameObject.Find("Region_Capture_Unity");

			mTrackableBehaviour = GetComponent<TrackableBehaviour>();
			if (mTrackableBehaviour)
			{
				mTrackableBehaviour.RegisterTrackableEventHandler(this);}

			// Starting empty makes the first detection count as a new page.
			General.NombreLaminaCaptura = string.Empty;
		}
		
		#endregion // UNTIY_MONOBEHAVIOUR_METHODS
		
		
		#region PUBLIC_METHODS
		/// <summary>
		/// Implementation of the ITrackableEventHandler function called when the
		/// tracking state changes.
		/// </summary>
		public void OnTrackableStateChanged(
			TrackableBehaviour.Status previousStatus,
			TrackableBehaviour.Status newStatus)
		{
			if (newStatus == TrackableBehaviour.Status.DETECTED ||
			    newStatus == TrackableBehaviour.Status.TRACKED )
			{
				// The last published name distinguishes a new page from the same page regained.
				// Clearing it here lets Update publish the new name once OnTrackingFound clears
				// limpio.
				if(General.NombreLaminaCaptura != mTrackableBehaviour.TrackableName){
					General.NombreLaminaCaptura = string.Empty;
					// Width and height of the target feed x and z, with 10 for y, all divided by
					// 10; a 20 by 30 target gives a scale of 2, 1, 3.
					regioncapture.transform.localScale = new Vector3(this.gameObject.GetComponent<ImageTargetBehaviour>().GetSize().x, 10, this.gameObject.GetComponent<ImageTargetBehaviour>().GetSize().y)/10;
					regioncapture.GetComponent<RenderTextureCamera>().RecalculateTextureSize();
					regioncapture.GetComponent<Region_Capture>().ImageTarget =this.gameObject;
					// Enables only the scene object whose name equals the target name and disables
					// all the others.
					for (int i = 0; i <= objetosEscena.Length - 1; i++) {
							if (mTrackableBehaviour.TrackableName == objetosEscena[i].name) {
								objetosEscena [i].SetActive (true);
							} else {
								objetosEscena [i].SetActive (false);
							}}
					regioncapture.GetComponent<Region_Capture>().capturaVacia = true;
					OnTrackingFound();
				}else{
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
			Renderer[] rendererComponents = GetComponentsInChildren<Renderer>(true);
			Collider[] colliderComponents = GetComponentsInChildren<Collider>(true);

			foreach (Renderer component in rendererComponents)
			{
				if (listUnchangedGOs.Contains(component.name))
				{
					continue;
				}
				component.enabled = true;
			}

		 

		
			foreach (Collider component in colliderComponents)
			{
				component.enabled = true;
			}

			// The tip is shown unless its hasAlreadyBeenShown flag is set.
			if (!tip.hasAlreadyBeenShown) { 
				tip.ShowTip();
			}
			// Clearing limpio lets Update publish the name and activado from the next frame.
			General.limpio = false;
			Debug.Log("Trackable " + mTrackableBehaviour.TrackableName + " found");
		}

		#endregion // PRIVATE_METHODS
		
		private void OnTrackingLost()
		{ 
			Renderer[] rendererComponents = GetComponentsInChildren<Renderer>(true);
			Collider[] colliderComponents = GetComponentsInChildren<Collider>(true);

			foreach (Renderer component in rendererComponents)
			{
				component.enabled = false;
			}
			
			foreach (Collider component in colliderComponents)
			{
				component.enabled = false;
			}

			foreach (GameObject p in paneles) {
					p.SetActive (false);
			}
			
			tip.HideTip();
			General.activado=false;

			Debug.Log("Trackable " + mTrackableBehaviour.TrackableName + " lost");
			// With desaparecer and pulsadoLimpiar both true, ActivarCollider resets its timer to
			// 0.1. Setting limpio stops Update from republishing.
			General.desaparecer = true;
			General.tiempo=0f;
			General.activado=false;
			General.pulsadoLimpiar=true;
			General.limpio=true;
		}
	}
}
