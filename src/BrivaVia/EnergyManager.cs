/*
 * Exposes the food energy pool set in the inspector to other code.
 */
using UnityEngine;

namespace BrivaVia {
    public class EnergyManager : MonoBehaviour {
        public Energy Food;
    }
}
