/*
 * Button for one quest on the map. The map sets its number, open state, current flag and star
 * counts and then calls Refresh to display them. A tap on an opened quest asks the single player
 * GUI to show that quest's screen.
 */
using UnityEngine;
using UnityEngine.UI;

public class MapQuestButton : MonoBehaviour
{
    public Color currentQuestColor = Color.green;

    [Header("UI")]
    public Text questNumberText;
    public Button button;
    public Text starsText;
    public Image rim;

    //private
    private int questNumber;
    private bool currentQuest;
    private bool opened;
    private int stars;
    private int allStars;

    public int QuestNumber
    {
        get { return questNumber; }
        set { questNumber = value; }
    }

    public bool CurrentQuest
    {
        get { return currentQuest; }
        set { currentQuest = value; }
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

    public int AllStars
    {
        get { return allStars; }
        set { allStars = value; }
    }

    public void Refresh()
    {
        questNumberText.text = "" + QuestNumber;
        button.interactable = Opened;
        rim.color = CurrentQuest ? currentQuestColor : Color.white;
        starsText.text = Stars + "/" + AllStars;
    }

    public void Tapped()
    {
        if(Opened)
        {
            // QuestNumber is one-based and the quest screen takes a zero-based index, so quest 1
            // opens index 0.
            SinglePlayerManager.Instance.Gui.ShowCampaignQuestScreen(questNumber-1);
        }
    }
}
