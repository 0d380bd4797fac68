using UnityEngine;

/// <summary>
/// A two-answer popup: Setup writes the title, body and the two button labels, and pressing a
/// button sends that button's label through recalls and removes the popup.
/// </summary>
public class TwoDelegation : MonoBehaviour
{
	public TextMesh titleText;
	public TextMesh bodyText;
	public TextMesh yesText;
	public TextMesh noText;

	public ButtonPointInput yesButton;
	public ButtonPointInput noButton;

	public event StandardDelegates.StringDelegate recalls;

	string yesLabel = "Yes";
	string noLabel = "No";

	public void Setup(string title, string body, string yes, string no)
	{
		yesLabel = yes;
		noLabel = no;
		if (titleText != null) titleText.text = title;
		if (bodyText != null) bodyText.text = body;
		if (yesText != null) yesText.text = yes;
		if (noText != null) noText.text = no;
	}

	public void OnEnable()
	{
		if (yesButton != null) yesButton.OnAction += PressedYes;
		if (noButton != null) noButton.OnAction += PressedNo;
	}

	public void OnDisable()
	{
		if (yesButton != null) yesButton.OnAction -= PressedYes;
		if (noButton != null) noButton.OnAction -= PressedNo;
	}

	public void PressedYes()
	{
		Answer(yesLabel);
	}

	public void PressedNo()
	{
		Answer(noLabel);
	}

	void Answer(string label)
	{
		if (recalls != null)
		{
			recalls(label);
		}
		Destroy(gameObject);
	}
}
