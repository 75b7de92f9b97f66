// Stand-in for Vuforia, an AR engine that no registry serves: the trackable types that src/Vuforia
// uses. No camera or image recognition: the host reports a trackable's new status (ReportStatus)
// and every handler registered with it hears of the change.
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
        public enum Status
        {
            NOT_FOUND,
            DETECTED,
            TRACKED,
        }

        readonly List<ITrackableEventHandler> handlers = new List<ITrackableEventHandler>();
        Status status = Status.NOT_FOUND;

        public string TrackableName = "";

        public void RegisterTrackableEventHandler(ITrackableEventHandler handler) => handlers.Add(handler);

        // Host hook: the tracker found, kept or lost this trackable.
        public void ReportStatus(Status newStatus)
        {
            Status previous = status;
            status = newStatus;
            foreach (ITrackableEventHandler handler in handlers.ToArray())
            {
                handler.OnTrackableStateChanged(previous, newStatus);
            }
        }
    }

    public class WireframeBehaviour : Behaviour
    {
    }

    public class WordAbstractBehaviour : TrackableBehaviour
    {
    }
}
