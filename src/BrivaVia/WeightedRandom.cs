using System.Collections.Generic;

namespace BrivaVia {
    /// <summary>
    /// An item with its pick weight.
    /// </summary>
    [System.Serializable]
    public class ItemWeight<T> {
        public T item;
        public float weight;
    }

    /// <summary>
    /// Picks items at random, each with a chance proportional to its weight. Weights of zero or
    /// less are never picked.
    /// </summary>
    public class WeightedRandom<T> {
        private List<T> items = new List<T>();
        private List<float> weights = new List<float>();
        private float total = 0f;

        public void AddWeight(T item, float weight) {
            items.Add(item);
            weights.Add(weight);
            if (weight > 0f) {
                total += weight;
            }
        }

        public void SetWeights(IEnumerable<ItemWeight<T>> itemWeights) {
            items.Clear();
            weights.Clear();
            total = 0f;
            foreach (var iw in itemWeights) {
                AddWeight(iw.item, iw.weight);
            }
        }

        public T Next() {
            float r = UnityEngine.Random.value * total;
            T last = default(T);
            for (int i = 0; i < items.Count; i++) {
                if (weights[i] <= 0f) {
                    continue;
                }
                last = items[i];
                if (r < weights[i]) {
                    return items[i];
                }
                r -= weights[i];
            }
            return last;
        }
    }
}
