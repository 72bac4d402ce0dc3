// Stand-in for Unity's UnityEngine.UI components: each holds the values the scripts set; nothing is drawn.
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
        public void Select() { }
    }

    public class Button : Selectable { }

    public class Toggle : Selectable {
        public bool isOn { get; set; }
    }

    public class Slider : Selectable {
        float current;
        public float minValue { get; set; }
        public float maxValue { get; set; } = 1;
        public float value { get { return current; } set { current = Mathf.Clamp(value, minValue, maxValue); } }
    }

    public class InputField : Selectable {
        string value = "";
        public string text { get { return value; } set { this.value = value ?? ""; } }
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
