/*
 * Lets the player browse arena rank rewards. A slider from rank 1 to the arena's reward max rank
 * picks a rank, and each change shows that rank's gem and gold reward taken from ArenaScreen.
 */
using Google2u;
using static BrivaVia.Lantelin;
using UnityEngine;
using UnityEngine.UI;

public class ArenaRewardInfoPanel : MonoBehaviour {

	public ArenaScreen arena;
	public GameObject panel;

	public Text rewardTitleRankText;
	public Text rewardGemsText;
	public Text rewardGoldText;

	public Text rankMaxText;
	public Slider rankSlider;

	public void Show () {
		rankSlider.minValue = 1;
		rankSlider.maxValue = arena.arenaRewardMaxRank;
		// Called directly so the texts match the slider's current value as soon as the panel
		// opens.
		SliderChanged(rankSlider.value);

		rankMaxText.text = Utils.GetFormatedAmount(arena.arenaRewardMaxRank);

		panel.SetActive(true);
	}

	public void Hide () {
		panel.SetActive(false);
	}

	public void SliderChanged (float value){
		// The slider gives a float, so it is rounded to the nearest whole rank, e.g. 4.6 shows
		// rank 5.
		int val = Mathf.RoundToInt(value);

		rewardTitleRankText.text = I2.Loc.ScriptLocalization.MP_Arena_Info.RewardRank.Replace("{VALUE}", Utils.GetFormatedAmount(val));
		rewardGemsText.text = Utils.GetFormatedAmount(arena.GetRankRewardGems(val));
		rewardGoldText.text = Utils.GetFormatedAmount(arena.GetRankRewardGold(val));
	}

	/// <summary>
	/// The step buttons move by one rank and stop at the slider's ends.
	/// </summary>
	public void IncreaseRankTapped () {
		if(rankSlider.value < rankSlider.maxValue){
			rankSlider.value += 1;
		}
	}

	public void DecreaseRankTapped () {
		if(rankSlider.value > rankSlider.minValue){
			rankSlider.value -= 1;
		}
	}
}
