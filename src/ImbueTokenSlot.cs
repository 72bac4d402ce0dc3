/*
 * Token slot of the imbue screen: it keeps the chosen token definition, shows its preview or a
 * prompt, toggles the charged visual and lightning, and forwards taps to the screen through
 * TappedEvent.
 */
using UnityEngine;
using UnityEngine.UI;

public class ImbueTokenSlot : MonoBehaviour
{
    public Transform tokenHolder;
    public GameObject chooseTokenText;

    public GameObject infoButton;

    private TokenPreview tokenPreview;

    public GameObject electricityGO;
    public Lightning.LightningObject lightning;
    public Transform lightningTarget;
    public ParticleSystem electricShockEffect;
    public ParticleSystem cardPuffEffect;
    private bool charged;

    public TokenDefinition Definition
    {
        get;
        private set;
    }

    public bool Charged
    {
        get
        {
            return charged;
        }

        set
        {
            charged = value;
            electricityGO.SetActive(charged);
        }
    }

    public void ShowLightningEffect()
    {
        lightning.Show(lightningTarget);
    }

    /// <summary>
    /// Replaces any previous preview; the info button shows only when a token is present, and the
    /// preview's own description is switched off so details come through InfoTapped instead.
    /// </summary>
    public void Refresh(TokenDefinition td = null)
    {
        Clear();

        Definition = td;

        if (Definition == null)
        {
            chooseTokenText.SetActive(true);
            
            infoButton.SetActive(false);
        }
        else
        {
            tokenPreview = TokenFactory.Instance.CreateToken(Definition, tokenHolder);
            tokenPreview.CanShowDescription = false;

            chooseTokenText.SetActive(false);

            infoButton.SetActive(true);
        }
    }

    private void Clear()
    {
        if (tokenPreview != null)
        {
            TokenFactory.Instance.DestroyToken(tokenPreview.gameObject);
        }

        tokenPreview = null;
        Definition = null;
    }

    public event System.Action TappedEvent;

    public void Tapped()
    {
        if (TappedEvent != null)
        {
            TappedEvent();
        }
    }

    /// <summary>
    /// Does nothing while the slot is empty; otherwise it opens the description screen for the
    /// current preview.
    /// </summary>
    public void InfoTapped()
    {
        if (tokenPreview != null)
        {
            ImmortalUI.Instance.tokenDescriptionScreen.Show(tokenPreview);
        }
    }
}
