/*
 * Per-type token settings from the Inspector: the type key and which effect icons TokenPreview
 * turns on.
 */
using UnityEngine;

public class TokenConfig : MonoBehaviour {

    public string type = "POWER";
    public bool showSwordIcon = true;
    public bool showDoubleSwordIcon;
    public bool showHeartIcon;
    public bool showDoubleHeartIcon;
    public bool showFlagIcon;
    public bool showDoubleFlagIcon;
    public bool showArmorIcon;
    public bool showThornsIcon;    
}
