using UnityEngine;

/// <summary>
/// The profile's lord / lady switch: shows the side that matches the player's gender.
/// </summary>
public class GenderToggle : MonoBehaviour
{
    public GameObject lordGO;
    public GameObject ladyGO;

    public void SetGender(bool isLord)
    {
        lordGO.SetActive(isLord);
        ladyGO.SetActive(!isLord);
    }
}
