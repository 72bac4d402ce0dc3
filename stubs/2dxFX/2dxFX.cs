// Stand-in for the 2dxFX sprite effects: components that hold their settings (nothing is drawn).
using UnityEngine;

public class _2dxFX_GrayScale : MonoBehaviour
{
    public float _EffectAmount = 1f;
}

public class _2dxFX_Shiny_Reflect : MonoBehaviour { }
