using UnityEngine;

/// <summary>
/// Applies the first entry whose lessThanValue exceeds the width/height ratio, so affectBy should
/// be ordered narrowest first.
/// </summary>
public class AdjustCenterToPhone : MonoBehaviour
{
	public MoveToScreen mover;
	
	[System.Serializable]
	public class AffectorValues
	{
		public float lessThanValue = 0.67f;
		public Vector3 scale = Vector3.zero;
		public Vector3 extraMovement = Vector3.zero;
	}
	
	public AffectorValues[] affectBy;
	
	public void OnEnable()
	{
		if (mover != null)
		{
			float aspectRatio = (float)Camera.main.pixelWidth/(float)Camera.main.pixelHeight;
			
			foreach(AffectorValues value in affectBy)
			{
				if( aspectRatio < value.lessThanValue)
				{
					mover.addLocalPostMove = value.extraMovement;
					mover.transform.localScale = value.scale;
					mover.Move();
					break;
				}
			}
		}
	}
}
