/*
 * Holds an inspector-editable array of IOSQuality entries, a serializable class with no fields of
 * its own.
 */
using System;
using UnityEngine;

[AddComponentMenu("Unity Boost/Platform/iOS Quality Setting by Device") ]
public class ChangeQualitySettingsIOS : MonoBehaviour
{
	private void Start() {}

	public ChangeQualitySettingsIOS.IOSQuality[] settings;

	[Serializable]
	public class IOSQuality
	{
	}
}
