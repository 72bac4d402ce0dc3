/*
 * Serializable days, hours, minutes and seconds of a TimerAction period, ten seconds unless
 * changed.
 */
using UnityEngine;

namespace BrivaVia
{
[System.Serializable]
public class TimerSpan
{
    public int days = 0;
    public int hours = 0;
    public int minutes = 0;
    public int seconds = 10;
}
}
