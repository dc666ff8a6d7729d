using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The component on a reachability link's object: the point it stands for, its owner and
    /// transport type, and the objects the link goes up and down to.
    /// </summary>
    public class ReachabilityPointOfInterest : MonoBehaviour
    {
        public PointOfInterestRef _ref;
        public ITransportAreaInstanceOwner _owner;
        public TransportAreaInstanceType _transportType;
        public GameObject _linkUp;
        public GameObject _linkDown;
    }
}
