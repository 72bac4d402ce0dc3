// Stand-in for Unity's UnityEngine.UI components (and UnityEngine.Events.UnityEvent): each holds the values the scripts set; nothing is drawn.
namespace UnityEngine.UI {
    public abstract class UIBehaviour : MonoBehaviour { }

    public abstract class Graphic : UIBehaviour {
        public Color color { get; set; } = Color.white;
    }

    public abstract class MaskableGraphic : Graphic { }

    public class Text : MaskableGraphic {
        string value = "";
        public string text { get { return value; } set { this.value = value ?? ""; } }
    }

    public class Image : MaskableGraphic {
        public Sprite sprite { get; set; }
    }

    public class Selectable : UIBehaviour {
        public bool interactable { get; set; } = true;
        /// <summary>
        /// Does nothing here; Unity makes this the event system's selected object.
        /// </summary>
        public void Select() { }
    }

    // As Unity's: a click calls onClick's listeners, as the scene wired them.
    public class Button : Selectable {
        public class ButtonClickedEvent : Events.UnityEvent { }
        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();
    }

    public class Toggle : Selectable {
        public bool isOn { get; set; }
    }

    // As Unity's: a new value is clamped to the bounds (re-clamped when they change) and a change calls onValueChanged.
    public class Slider : Selectable {
        public class SliderEvent : Events.UnityEvent<float> { }
        float current, min, max = 1;
        public SliderEvent onValueChanged { get; set; } = new SliderEvent();
        public float minValue { get { return min; } set { min = value; Set(current); } }
        public float maxValue { get { return max; } set { max = value; Set(current); } }
        public float value { get { return current; } set { Set(value); } }
        void Set(float v) {
            v = Mathf.Clamp(v, min, max);
            if (v == current) return;
            current = v;
            onValueChanged.Invoke(v);
        }
    }

    public class InputField : Selectable {
        string value = "";
        public string text { get { return value; } set { this.value = value ?? ""; } }
        /// <summary>
        /// An empty body here, where Unity starts editing in the field and opens the keyboard on
        /// touch screens.
        /// </summary>
        public void ActivateInputField() { }
    }

    public abstract class BaseMeshEffect : UIBehaviour { }

    public class Shadow : BaseMeshEffect {
        public Color effectColor { get; set; } = new Color(0, 0, 0, 0.5f);
        public Vector2 effectDistance { get; set; } = new Vector2(1, -1);
    }

    public class Outline : Shadow { }

    public abstract class LayoutGroup : UIBehaviour { }

    public class GridLayoutGroup : LayoutGroup {
        public Vector2 cellSize { get; set; } = new Vector2(100, 100);
    }
}

namespace UnityEngine.Events {
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent {
        internal readonly System.Collections.Generic.List<UnityAction> calls = new System.Collections.Generic.List<UnityAction>();
        public void AddListener(UnityAction call) { calls.Add(call); }
        public void Invoke() { foreach (UnityAction call in calls.ToArray()) call(); }
    }

    public class UnityEvent<T0> {
        readonly System.Collections.Generic.List<UnityAction<T0>> calls = new System.Collections.Generic.List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) { calls.Add(call); }
        public void Invoke(T0 arg0) { foreach (UnityAction<T0> call in calls.ToArray()) call(arg0); }
    }
}
