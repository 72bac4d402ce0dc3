/*
 * Shows one reward slot in two states. Show writes the formatted amount into every text, uses the
 * colourful text colour and sets each listed _2dxFX_GrayScale component's _EffectAmount to 0. Hide
 * writes zero, uses the grayscale text colour and sets _EffectAmount to 1.
 */
using UnityEngine;
using PlayFab;
using PlayFab.ClientModels;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using DarkTonic.MasterAudio;
using BrivaVia;
using static BrivaVia.Lantelin;

public class BountyHunterReward : MonoBehaviour
{
	public Text[] grayscaleTexts;
	public _2dxFX_GrayScale[] grayscaleImages;
	public Color textsColorColorful;
	public Color textsColorGrayscale;
	
	/// <summary>
	/// When set, the texts carry an x suffix: Show writes the formatted amount followed by x, and
	/// Hide writes 0x.
	/// </summary>
	public bool useX = false;
	
	public void Show(int amount)
	{
		MakeColorful();
		
		foreach (Text txt in grayscaleTexts)
		{
			txt.text = useX ? (Utils.GetFormatedAmount(amount) + "x") : Utils.GetFormatedAmount(amount);
		}
	}
	
	public void Hide()
	{
		MakeGrayscale();
		
		foreach (Text txt in grayscaleTexts)
		{
			txt.text = useX ? "0x" : "0";
		}
	}
	
	private void MakeColorful()
	{
		foreach (Text txt in grayscaleTexts)
		{
			txt.color = textsColorColorful;
		}
		
		foreach (_2dxFX_GrayScale img in grayscaleImages)
		{
			img._EffectAmount = 0.0f;
		}
	}
	
	private void MakeGrayscale()
	{
		foreach (Text txt in grayscaleTexts)
		{
			txt.color = textsColorGrayscale;
		}
		
		foreach (_2dxFX_GrayScale img in grayscaleImages)
		{
			img._EffectAmount = 1.0f;
		}
	}
}
