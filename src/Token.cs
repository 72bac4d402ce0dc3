/*
 * Gives lazy, cached access to the TokenUI on its GameObject.
 */
using UnityEngine;

public class Token : MonoBehaviour {

    TokenUI ui;
    TokenUI UI {
		get {
            if(ui == null) {
                ui = GetComponent < TokenUI >();
            }
            return ui;
        }
	}
}
