/*
 * Per-type card asset: a type string and the portrait sprite BattleCard shows.
 */
using Google2u;
using UnityEngine;

public class CardConfig : MonoBehaviour
{
    public string type = "RAT";
    public Sprite portraitSprite;
}
