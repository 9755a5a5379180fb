// Stand-in for the Vuforia AR SDK: a trackable has a name and, for an image target, a size, both
// set by the host; its status starts UNKNOWN, a handler hears it as soon as it registers, and when
// the host changes it (the camera seeing or losing the page) every registered handler hears of it.
// The SDK's empty behaviour bases are here as plain behaviours.
using System.Collections.Generic;
using UnityEngine;

namespace Vuforia
{
	public interface ITrackableEventHandler
	{
		void OnTrackableStateChanged(TrackableBehaviour.Status previousStatus, TrackableBehaviour.Status newStatus);
	}

	public class TrackableBehaviour : MonoBehaviour
	{
		public enum Status { UNKNOWN, NOT_FOUND, DETECTED, TRACKED }

		List<ITrackableEventHandler> manejadores = new List<ITrackableEventHandler>();

		public string TrackableName { get; internal set; }
		public Status CurrentStatus { get; private set; }

		public void RegisterTrackableEventHandler(ITrackableEventHandler trackableEventHandler)
		{
			manejadores.Add(trackableEventHandler);
			trackableEventHandler.OnTrackableStateChanged(Status.UNKNOWN, CurrentStatus);
		}

		internal void Cambiar(Status nuevo)
		{
			Status antes = CurrentStatus;
			CurrentStatus = nuevo;
			foreach (ITrackableEventHandler m in manejadores.ToArray()) m.OnTrackableStateChanged(antes, nuevo);
		}

		internal override Component Copia()
		{
			TrackableBehaviour t = (TrackableBehaviour)base.Copia();
			t.manejadores = new List<ITrackableEventHandler>();
			return t;
		}
	}

	public class ImageTargetAbstractBehaviour : TrackableBehaviour
	{
		internal Vector2 tamano;

		public Vector2 GetSize() => tamano;
	}

	public class BackgroundPlaneAbstractBehaviour : MonoBehaviour { }
	public class CloudRecoAbstractBehaviour : MonoBehaviour { }
	public class CylinderTargetAbstractBehaviour : MonoBehaviour { }
	public class DeviceTrackerAbstractBehaviour : MonoBehaviour { }
	public class DigitalEyewearAbstractBehaviour : MonoBehaviour { }
	public class HideExcessAreaAbstractBehaviour : MonoBehaviour { }
}
