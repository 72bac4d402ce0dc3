/*
 * Shows a ruby cart whose sprite turns full once rubies reach half the capacity; both setters
 * redraw only when the value actually changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class RubyCart : MonoBehaviour
{
	public Image cartImage;
	public Sprite emptySprite;
	public Sprite fullSprite;

	int rubies=0;
	int capacity=100;

	public int Capacity
	{
		get { return capacity; }
		set 
		{
			if(capacity != value)
			{
				capacity = value;
				Refresh();
			}
		}
	}

	public int Rubies
	{
		get { return rubies; }
		set 
		{
			if(rubies != value)
			{
				rubies = value;
				Refresh();
			}
		}
	}

	void Refresh()
	{
		// Half the capacity uses integer division: with capacity 100, 50 rubies shows full and 49
		// shows empty, and capacity 101 also halves to 50.
		cartImage.sprite = Rubies >= Capacity / 2 ? fullSprite : emptySprite;
	}
}
