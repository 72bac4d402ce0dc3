// Stand-in for EnhancedUI's EnhancedScroller: ReloadData asks the delegate for every cell and makes
// each cell view from the prefab under the scroller (no virtualizing, no drawing).
using System.Collections.Generic;
using UnityEngine;

namespace EnhancedUI
{
    public class SmallList<T>
    {
        private readonly List<T> items = new List<T>();

        public int Count;

        public T this[int i] { get { return items[i]; } set { items[i] = value; } }

        public void Add(T item) { items.Add(item); Count = items.Count; }

        public void Clear() { items.Clear(); Count = 0; }
    }
}

namespace EnhancedUI.EnhancedScroller
{
    public interface IEnhancedScrollerDelegate
    {
        int GetNumberOfCells(EnhancedScroller scroller);
        float GetCellViewSize(EnhancedScroller scroller, int dataIndex);
        EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex);
    }

    public class EnhancedScrollerCellView : MonoBehaviour { }

    public class EnhancedScroller : MonoBehaviour
    {
        private readonly List<EnhancedScrollerCellView> views = new List<EnhancedScrollerCellView>();

        public IEnhancedScrollerDelegate Delegate { get; set; }

        /// <summary>
        /// Here scrollPositionFactor is ignored and GetCellViewSize is never called.
        /// EnhancedScroller uses the sizes to lay out and recycle cells, and uses the factor to set
        /// the scroll position after reloading.
        /// </summary>
        public void ReloadData(float scrollPositionFactor = 0f)
        {
            foreach (EnhancedScrollerCellView view in views) {
                if (view) {
                    view.gameObject.SetActive(false);
                    Destroy(view.gameObject);
                }
            }
            views.Clear();
            if (Delegate == null)
                return;
            int count = Delegate.GetNumberOfCells(this);
            for (int i = 0; i < count; i++)
                views.Add(Delegate.GetCellView(this, i, i));
        }

        // A new copy of the cell prefab under the scroller.
        public EnhancedScrollerCellView GetCellView(EnhancedScrollerCellView cellPrefab)
        {
            EnhancedScrollerCellView view = Instantiate(cellPrefab);
            view.transform.SetParent(transform, false);
            return view;
        }
    }
}
