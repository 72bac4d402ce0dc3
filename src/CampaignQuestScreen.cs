/*
 * Shows one campaign quest's panel and sends level taps on to the level entry dialog. At Start it
 * subscribes to the TappedEvent of every level button in every quest. A tap on any opened level
 * then reaches LevelButtonTapped, which opens the LevelEntry with that button's quest, level and
 * active enemy cards.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class CampaignQuestScreen : MonoBehaviour
{
    public GameObject panel;
    public Text titleText;
    public LevelEntry levelEntry;
    public CampaignQuest[] quests;

	// Use this for initialization
	void Start ()
	{
        foreach (var quest in quests)
        {
            foreach (var levelButton in quest.levels)
            {
                levelButton.TappedEvent += LevelButtonTapped;
            }
        }
    }

    /// <summary>
    /// questIndex is zero-based: index 0 shows quest number 1 in both the quest and the title.
    /// </summary>
    public void Show(int questIndex)
    {
        panel.SetActive(true);

        quests[questIndex].QuestNumber = questIndex + 1;
        quests[questIndex].Show();
        titleText.text = I2.Loc.ScriptLocalization.SP.QuestTitle.Replace("{VALUE}", "" + (questIndex + 1));
        
        levelEntry.Hide();
    }

    public void Hide()
    {
        foreach (var quest in quests)
        {
            quest.Hide();
        }
        
        panel.SetActive(false);
    }

    private void LevelButtonTapped(QuestLevelButton button)
    {
        levelEntry.Show(button.QuestNumber, button.LevelNumber, button.enemyDeck.GetEnemyCardsDefinitions());
        Debug.Log("Tapped Quest: " + button.QuestNumber + " Lvl: " + button.LevelNumber);
    }
}
