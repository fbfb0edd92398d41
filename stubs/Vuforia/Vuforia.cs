/*
 * Stand-in for the Vuforia SDK: only the types and members that src/ calls. There is no camera and
 * no tracker here; the host reports a marker's status through TrackableBehaviour.OnTrackerUpdate.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Vuforia
{
    public interface IUnityPlayer { }

    public class NullUnityPlayer : IUnityPlayer { }

    public class AndroidUnityPlayer : IUnityPlayer { }

    public class IOSUnityPlayer : IUnityPlayer { }

    public class PlayModeUnityPlayer : IUnityPlayer { }

    public static class VuforiaRuntimeUtilities
    {
        public static bool IsPlayMode()
        {
            return Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor
                || Application.platform == RuntimePlatform.LinuxEditor;
        }
    }

    public class VuforiaAbstractBehaviour : MonoBehaviour
    {
        IUnityPlayer mUnityPlayer;

        public void SetUnityPlayerImplementation(IUnityPlayer implementation) { mUnityPlayer = implementation; }

        protected virtual void Awake() { Debug.Log("Vuforia started with " + mUnityPlayer?.GetType().Name); }
    }

    public class ComponentFactoryStarterBehaviour : MonoBehaviour { }

    public class VideoBackgroundManagerAbstractBehaviour : MonoBehaviour { }

    public class VirtualButtonAbstractBehaviour : MonoBehaviour { }

    public class WebCamAbstractBehaviour : MonoBehaviour { }

    public class WordAbstractBehaviour : MonoBehaviour { }

    public class WireframeBehaviour : MonoBehaviour { }

    public interface ITrackableEventHandler
    {
        void OnTrackableStateChanged(TrackableBehaviour.Status previousStatus, TrackableBehaviour.Status newStatus);
    }

    public class TrackableBehaviour : MonoBehaviour
    {
        /// <summary>
        /// Only three states exist in this stub, while Vuforia's Status enum has more, such as
        /// EXTENDED_TRACKED.
        /// </summary>
        public enum Status { NOT_FOUND, DETECTED, TRACKED }

        Status mStatus = Status.NOT_FOUND;
        List<ITrackableEventHandler> mHandlers = new List<ITrackableEventHandler>();

        public string TrackableName { get { return gameObject.name; } }

        public void RegisterTrackableEventHandler(ITrackableEventHandler handler) { mHandlers.Add(handler); }

        /// <summary>Called by the host when the marker's status changes; every handler hears of it.</summary>
        public void OnTrackerUpdate(Status newStatus)
        {
            var previousStatus = mStatus;
            mStatus = newStatus;
            foreach (var handler in mHandlers)
                handler.OnTrackableStateChanged(previousStatus, newStatus);
        }
    }
}
