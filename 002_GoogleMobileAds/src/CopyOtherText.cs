/*
 * Mirrors one TextMesh's text into another, and optionally its layout, font and material, in both
 * play mode and edit mode. If no target is set, Start uses this object's own TextMesh. After that,
 * Update calls Change whenever the two texts differ.
 */
using UnityEngine;

[AddComponentMenu("Unity Boost/Text/Copy other text") ]
[ExecuteInEditMode]
public class CopyOtherText : MonoBehaviour
{
	public void Start()
	{
		// When changeText has to be looked up here, Start makes no copy; the first Update does it.
		if (this.changeText == null)
		{
			this.changeText = base.GetComponent<TextMesh>();
		}
		else if (this.otherText != null)
		{
			this.Change();
		}
	}

	private void Update()
	{
		if (this.changeText == null || this.otherText == null)
		{
			return;
		}
		// Only a difference in text triggers a copy, so changing just the source's size, anchor or
		// font is not picked up until its text also changes.
		if (this.changeText.text != this.otherText.text)
		{
			this.Change();
		}
	}

	public void Change()
	{
		this.changeText.text = this.otherText.text;
		if (this.otherSettings)
		{
			this.changeText.characterSize = this.otherText.characterSize;
			this.changeText.fontSize = this.otherText.fontSize;
			this.changeText.offsetZ = this.otherText.offsetZ;
			this.changeText.lineSpacing = this.otherText.lineSpacing;
			this.changeText.anchor = this.otherText.anchor;
			this.changeText.alignment = this.otherText.alignment;
		}
		if (this.fontAndMaterial)
		{
			this.changeText.font = this.otherText.font;
			// Both objects need a Renderer here; the source's shared material reference is
			// assigned, not a copy of it.
			this.changeText.GetComponent<Renderer>().sharedMaterial = this.otherText.GetComponent<Renderer>().sharedMaterial;
		}
	}

	public TextMesh otherText;

	public TextMesh changeText;

	public bool fontAndMaterial;

	public bool otherSettings = true;
}
