/*
 * Spins its transform every frame while update is true, at eulerAmount times amountPerSecond per
 * second, using the transform cached in Start.
 */
using UnityEngine;

[AddComponentMenu("Unity Boost/Transform/Constantly Rotate") ]
public class ConstantRotation : MonoBehaviour
{
	public void Start()
	{
		this.myTransform = base.transform;
	}

	private void Update()
	{
		if (this.update)
		{
			// Multiplying by frame time turns the setting into a per-second rate: eulerAmount up
			// with amountPerSecond 90 turns 90 degrees about Y each second, whatever the frame
			// rate.
			this.myTransform.Rotate(this.eulerAmount * Time.deltaTime * this.amountPerSecond);
		}
	}

	private Transform myTransform;

	public Vector3 eulerAmount = Vector3.up;

	public float amountPerSecond = 1f;

	public bool update = true;
}
