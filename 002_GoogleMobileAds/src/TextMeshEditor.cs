/*
 * Holds a reference to a TextMesh and has no behaviour of its own.
 */
using UnityEngine;

[AddComponentMenu("Unity Boost/Text/TextMesh Editor") ]
public class TextMeshEditor : MonoBehaviour
{
	public TextMesh textMesh;
}
