/*
 * Combines several independent blocking flags into one Button.interactable value. Setting any flag
 * re-evaluates immediately, and Start applies the initial combination.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuButton : MonoBehaviour
{
	// =======================================================================================
	// VARIABLES
	// =======================================================================================
	
	public Button button;
	/// <summary>
	/// When true, the Cheater flag has no effect on whether the button is interactable.
	/// </summary>
	public bool allowCheaters = true;

    /// <summary>
    /// Written only through the properties below, so every change passes through RefreshButton.
    /// </summary>
    private bool locked = false;
    private bool closed = false;
    private bool disabled = false;
    private bool cheater = false;
    private bool vipLocked = false;

	// =======================================================================================
	// PROPERTIES
	// =======================================================================================
	public bool Locked
	{
		get {
			return locked;
		}
		set {
			locked = value;
			RefreshButton();
		}
	}

	public bool Closed
	{
		get {
			return closed;
		}
		set {
			closed = value;
			RefreshButton();
		}
	}

	public bool Disabled
	{
		get {
			return disabled;
		}
		set {
			disabled = value;
			RefreshButton();
		}
	}

	public bool Cheater
	{
		get {
			return cheater;
		}
		set {
			cheater = value;
			RefreshButton();
		}
	}

	public bool VIPLocked
	{
		get {
			return vipLocked;
		}
		set {
			vipLocked = value;
			RefreshButton();
		}
	}

    // =======================================================================================
    // COMPONENT METHODS
    // =======================================================================================

    protected void Start()
    {
        // Refresh
        RefreshButton();
    }

    // =======================================================================================
    // METHODS
    // =======================================================================================

    private void RefreshButton()
    {
        // Interactable only when Locked, Closed, Disabled and VIPLocked are all clear, and either
        // Cheater is clear or allowCheaters is true. For example, Cheater set with allowCheaters
        // false disables the button even if everything else is clear. allowCheaters itself
        // triggers no refresh.
        button.interactable = !Locked && !Closed && !Disabled && (!Cheater || allowCheaters) && !VIPLocked;
    }
}
