/*
 * Holds an ability sprite and a type string set per instance.
 */
using UnityEngine;

public class AbilityConfig : MonoBehaviour
{
	public Sprite abilitySprite;

	public string type = "sprite_heal";
}
