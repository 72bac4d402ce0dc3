/*
 * Fades a full-screen black GUITexture by setting its alpha from fadeCurve while t runs from 0 to
 * 1 over duration seconds. The component keeps itself disabled so Update runs only during a fade;
 * Fade resets t, sizes the texture to the screen and enables it.
 */
using UnityEngine;

[RequireComponent(typeof(GUITexture))]
public class ScreenFader : MonoBehaviour {
	public AnimationCurve fadeCurve;

    private GUITexture texture;
    private float t;
    private float duration = 1;
    private bool startsFaded = true;

	private void Start() {
        texture = GetComponent<GUITexture>();
        texture.color = new Color(0f, 0f, 0f, startsFaded ? 1f : 0);
        texture.enabled = startsFaded;
        enabled = false;
    }
	private void Update() {
        t += Time.deltaTime / duration;
        float a = fadeCurve.Evaluate(t);

        texture.color = new Color(0f, 0f, 0f, a);

        // When the fade ends the texture is hidden if the final alpha is 0, so a finished fade-in
        // no longer draws.
        if (t >= 1f) {
            enabled = false;
            texture.enabled = a > 0;
        }
	}


	public void Fade(float duration) {
        this.duration = duration;
		t = 0;
		texture.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
		texture.enabled = true;
		enabled = true;
	}
}
