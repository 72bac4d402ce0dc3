/*
 * Button for one level of a quest. Its owner sets the numbers, open state, stars and current flag
 * and then calls Refresh. A tap on an opened level raises TappedEvent with the button itself.
 * CampaignQuestScreen handles that event and opens the level entry with this button's numbers and
 * enemy deck.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class QuestLevelButton : MonoBehaviour
{
    public Color currentLevelColor = Color.green;

    [Header("UI")]
    public Text levelNumberText;
    public Image rim;
    public LevelStars levelStars;
    public Button button;
    public LevelEnemyDeck enemyDeck;

    //private
    private int questNumber;
    private int levelNumber;
    private bool opened;
    private int stars;
    private bool currentLevel;

    public event Action<QuestLevelButton> TappedEvent;

    public int QuestNumber
    {
        get { return questNumber; }
        set { questNumber = value; }
    }

    public int LevelNumber
    {
        get { return levelNumber; }
        set { levelNumber = value; }
    }

    public bool Opened
    {
        get { return opened; }
        set { opened = value; }
    }

    public int Stars
    {
        get { return stars; }
        set { stars = value; }
    }

    public bool CurrentLevel
    {
        get { return currentLevel; }
        set { currentLevel = value; }
    }

    public void Refresh()
    {
        levelNumberText.text = "" + LevelNumber;
        button.interactable = Opened;
        rim.color = CurrentLevel ? currentLevelColor : Color.white;
        levelStars.ShowStars(Stars);
    }

    public void Tapped()
    {
        // The tap does nothing if the level is closed or there are no subscribers.
        if (Opened && TappedEvent != null)
        {
            TappedEvent(this);
        }
    }
}
