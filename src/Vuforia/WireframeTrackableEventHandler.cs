/*
 * Shows the marker's child models while Vuforia reports the marker as detected or tracked, and
 * hides them otherwise. Start registers this handler with the TrackableBehaviour on the same
 * object. After that, Vuforia calls OnTrackableStateChanged on each status change, which enables
 * or disables the children's renderers, colliders and wireframe components together.
 */
using UnityEngine;

namespace Vuforia
{
	/// <summary>
	/// A custom handler that implements the ITrackableEventHandler interface.
	/// </summary>
	public class WireframeTrackableEventHandler : MonoBehaviour, ITrackableEventHandler
	{

		#region PRIVATE_MEMBER_VARIABLES

		/// <summary>
		/// Stays null if this object has no TrackableBehaviour; in that case no handler is
		/// registered and no status events arrive from it.
		/// </summary>
		private TrackableBehaviour mTrackableBehaviour;

		#endregion // PRIVATE_MEMBER_VARIABLES

		#region UNTIY_MONOBEHAVIOUR_METHODS

		void Start()
		{
			mTrackableBehaviour = GetComponent<TrackableBehaviour>();
			if (mTrackableBehaviour)
			{
				mTrackableBehaviour.RegisterTrackableEventHandler(this);
			}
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
			// Any other status counts as lost and hides the models.
			if (newStatus == TrackableBehaviour.Status.DETECTED ||
				newStatus == TrackableBehaviour.Status.TRACKED)
			{
				OnTrackingFound();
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
			// The true argument includes inactive children, so those components are switched too.
			// Only component enabled flags change, never whether GameObjects are active.
			Renderer[] rendererComponents = GetComponentsInChildren<Renderer>(true);
			Collider[] colliderComponents = GetComponentsInChildren<Collider>(true);
			WireframeBehaviour[] wireframeComponents = GetComponentsInChildren<WireframeBehaviour>(true);

			// Enable rendering:
			foreach (Renderer component in rendererComponents)
				component.enabled = true;

			// Enable colliders:
			foreach (Collider component in colliderComponents)
				component.enabled = true;

			// Enable wireframe behaviour
			foreach (WireframeBehaviour component in wireframeComponents)
				component.enabled = true;

			// Logs the marker name on each find; a matching lost message follows each hide.
			Debug.Log("Trackable " + mTrackableBehaviour.TrackableName + " found");
		}


		private void OnTrackingLost()
		{
			Renderer[] rendererComponents = GetComponentsInChildren<Renderer>(true);
			Collider[] colliderComponents = GetComponentsInChildren<Collider>(true);
			WireframeBehaviour[] wireframeComponents = GetComponentsInChildren<WireframeBehaviour>(true);

			// Disable rendering:
			foreach (Renderer component in rendererComponents)
				component.enabled = false;

			// Disable colliders:
			foreach (Collider component in colliderComponents)
				component.enabled = false;

			// Disable wireframe behaviour
			foreach (WireframeBehaviour component in wireframeComponents)
				component.enabled = false;

			Debug.Log("Trackable " + mTrackableBehaviour.TrackableName + " lost");
		}

		#endregion // PRIVATE_METHODS
	}
}
