// Stand-in for the Lightning effect package: LightningObject holds the target of the bolt it shows
// (nothing is drawn).
using UnityEngine;

namespace Lightning
{
    public class LightningObject : MonoBehaviour
    {
        private Transform target;

        public void Show(Transform target)
        {
            this.target = target;
        }
    }
}
