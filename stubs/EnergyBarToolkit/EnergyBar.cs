// Stand-in for Energy Bar Toolkit: EnergyBar holds its value between min and max; the uGUI renderer
// holds its sprites' colours (nothing is drawn).
using System.Collections.Generic;
using UnityEngine;

public class EnergyBar : MonoBehaviour
{
    public int valueCurrent;
    public int valueMin;
    public int valueMax = 100;

    public void SetValueCurrent(int value) { valueCurrent = Mathf.Clamp(value, valueMin, valueMax); }

    public void SetValueMin(int value) { valueMin = value; SetValueCurrent(valueCurrent); }

    public void SetValueMax(int value) { valueMax = value; SetValueCurrent(valueCurrent); }
}

namespace EnergyBarToolkit
{
    public class SpriteTex
    {
        public Color color = Color.white;
    }

    public class FilledRendererUGUI : MonoBehaviour
    {
        public List<SpriteTex> spritesForeground = new List<SpriteTex>();
    }
}
