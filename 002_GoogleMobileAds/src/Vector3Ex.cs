using UnityEngine;
using System;

public static class Vector3Ex
{
	/// <summary>
	/// Determines whether all parameters are approximately
	/// equal to those of another vector.
	/// </summary>
	/// <returns>
	///   <c>true</c> if the vectors are equal within the default
	///   floating-point tolerance; otherwise, <c>false</c>.
	/// </returns>
	/// <param name="v1">Vector 1</param>
	/// <param name="v2">Vector 2</param>
	public static bool Approximately(this Vector3 v1, Vector3 v2)
	{
		// Each axis is compared on its own, and all three must pass.
		if ( Mathf.Approximately(v1.x, v2.x) &&
			 Mathf.Approximately(v1.y, v2.y) &&
			 Mathf.Approximately(v1.z, v2.z) )
			return true;
		return false;
	}
	
	
	/// <summary>
	/// Determines whether all parameters are approximately
	/// equal to those of another vector.
	/// </summary>
	/// <returns>
	///   <c>true</c> if the vectors are equal within the default
	///   floating-point tolerance; otherwise, <c>false</c>.
	/// </returns>
	/// <param name="v1">Vector 1</param>
	/// <param name="_x">The x coordinate</param>
	/// <param name="_y">The y coordinate</param>
	/// <param name="_z">The z coordinate</param>
	public static bool Approximately(this Vector3 v1, float _x, float _y, float _z)
	{
		if ( Mathf.Approximately(v1.x, _x) &&
			 Mathf.Approximately(v1.y, _y) &&
			 Mathf.Approximately(v1.z, _z) )
			return true;
		return false;
	}

	/// <summary>
	/// Returns a string representation of the individual components.
	/// </summary>
	/// <returns>String representation of a Vector3</returns>
	/// <param name="v1">Vector 1</param>
	public static string ToStringFull(this Vector3 v1)
	{
		// Each component uses the default float formatting rather than the one-decimal rounding of
		// Vector3.ToString.
		return "(x:" + v1.x + ", y:" + v1.y + ", z:" + v1.z + ")";
	}
	

	/// <summary>
	/// Determines whether all parameters are within the bounds of the center and extends of
	/// a bounding box.
	/// </summary>
	/// <returns><c>true</c> if the vectors are within the given bounds; otherwise, <c>false</c>.</returns>
	/// <param name="v1">Vector1.</param>
	/// <param name="center">Center.</param>
	/// <param name="size">Size, including doubling</param>
	public static bool IsWithinBounds(this Vector3 v1, Vector3 center, Vector3 size)
	{
		// size is added and subtracted whole, so it acts as a half-extent. For example, center
		// (0,0,0) with size (1,2,3) accepts x in -1..1, y in -2..2 and z in -3..3.
		Vector3 bbMin = new Vector3(center.x - size.x, center.y - size.y, center.z - size.z);
		Vector3 bbMax = new Vector3(center.x + size.x, center.y + size.y, center.z + size.z);
		
		if ( Mathfx.IsWithinRange(v1.x, bbMin.x, bbMax.x) &&
		     Mathfx.IsWithinRange(v1.y, bbMin.y, bbMax.y) &&
		     Mathfx.IsWithinRange(v1.z, bbMin.z, bbMax.z) )
			return true;
		return false;
	}
	
	
	/// <summary>
	/// Returns the signed angle swept between two vectors; this angle is in the range of -180° to 180°.
	/// The sign is taken from the side of the given up vector on which the cross product of both vectors lies.
	/// </summary>
	/// <param name="fromVector">From vector.</param>
	/// <param name="toVector">To vector.</param>
	/// <param name="up">Up Vector3!</param>
	public static float AngleTo(this Vector3 fromVector, Vector3 toVector, Vector3 up)
	{
		//! angle in [0,180]
		float angle = Vector3.Angle(fromVector, toVector);
		// The cross product is perpendicular to both vectors, and its dot with up gives the sign.
		// For example, from (1,0,0) to (0,0,1) with up (0,1,0) the cross is (0,-1,0), the dot is
		// -1, and the result is -90.
		Vector3 cross = Vector3.Cross(fromVector, toVector);
		float dot = Vector3.Dot(cross, up);

		if (dot > 0f) {
			//! positive angle i.e. 0 -> 180
			return angle;
		} else if (dot < 0f) {
			//! negative angle ie -180 -> 0
			return -angle;
		}
		
		// Parallel or opposite vectors give a zero cross product, so they return 0 here even when
		// Angle reports 180.
		return 0f;
	}
	
	
	
	/// <summary>
	/// Performs translation, rotation, and scaling of a point.
	/// Scaling and rotation are performed around translation vector.
	/// Entire operation is local to the Transform (no world-space stuff)!
	/// </summary>
	/// <param name="myVector">This Vector3.</param>
	/// <param name="translation">Translation vector.</param>
	/// <param name="euler">Euler angles.</param>
	/// <param name="scale">Local scale.</param>
	public static Vector3 Orientate(this Vector3 myVector, Vector3 translation, Vector3 euler, Vector3 scale)
	{
		// TRS scales first, then rotates, then translates. For example, point (1,0,0) with scale
		// (2,2,2), euler (0,0,90) and translation (0,5,0) becomes (2,0,0), then (0,2,0), then
		// (0,7,0).
		Matrix4x4 matrix = Matrix4x4.TRS(translation, Quaternion.Euler(euler.x, euler.y, euler.z), scale);
		// w must be 1 so the translation column of the matrix is applied; with w as 0 the
		// translation would drop out.
		Vector4 point = new Vector4(myVector.x, myVector.y, myVector.z, 1f);
		point = matrix * point; // feed om point to mat to get it transfomred
		myVector.x = point.x;
		myVector.y = point.y;
		myVector.z = point.z;
		return myVector;
	}
	
	
	/// <summary>
	/// Rotate a Vector by three euler angle values.
	/// </summary>
	/// <param name="myVector">This Vector3.</param>
	/// <param name="euler">Euler angles.</param>
	public static Vector3 Rotate(this Vector3 myVector, Vector3 euler)
	{
		Matrix4x4 matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.Euler(euler.x, euler.y, euler.z), Vector3.one);
		// Translation is zero and scale is one, so only the rotation affects the result.
		Vector4 point = new Vector4(myVector.x, myVector.y, myVector.z, 1f);
		point = matrix * point; // feed om point to mat to get it transfomred
		myVector.x = point.x;
		myVector.y = point.y;
		myVector.z = point.z;
		return myVector;
	}
	
	
	/// <summary>
	/// Rotate a vertex about an axis (pivoting around the Vector zero point).
	/// </summary>
	/// <param name="myVector">This Vector3.</param>
	/// <param name="axis">Axis.</param>
	/// <param name="angle">Angle.</param>
	public static Vector3 Rotate(this Vector3 myVector, Vector3 axis, float angle)
	{
		// The axis passes through the origin and the angle is in degrees.
		return Quaternion.AngleAxis(angle, axis) * myVector;
	}
	
	
	/// <summary>
	/// Multiplies each component of a given Vector3 individually.
	/// </summary>
	/// <returns>The multiplied Vector3.</returns>
	/// <param name="myVector">This vector3.</param>
	/// <param name="other">Given Vector3 multiplier</param>
	public static Vector3 MultiplyIndividuals(this Vector3 myVector, Vector3 other)
	{
		myVector.x = myVector.x * other.x;
		myVector.y = myVector.y * other.y;
		myVector.z = myVector.z * other.z;	
		return myVector;
	}
	
	
	/// <summary>
	/// Devides each component of a given Vector3 individually.
	/// </summary>
	/// <returns>The devided Vector3.</returns>
	/// <param name="myVector">This Vector3.</param>
	/// <param name="other">Given Vector3 devider</param>
	public static Vector3 DevideIndividuals(this Vector3 myVector, Vector3 other)
	{
		// This is float division, so a zero component in other gives infinity or NaN instead of
		// throwing.
		myVector.x = myVector.x / other.x;
		myVector.y = myVector.y / other.y;
		myVector.z = myVector.z / other.z;	
		return myVector;
	}
	
	
	/// <summary>
	/// Adds a given float value to each component of a given Vector3.
	/// </summary>
	/// <returns>The Vector3 with float added to each component.</returns>
	/// <param name="myVector">This Vector3</param>
	/// <param name="toAdd">Float to add to each component.</param>
	public static Vector3 AddIndividually(this Vector3 myVector, float toAdd)
	{
		myVector.x = myVector.x + toAdd;
		myVector.y = myVector.y + toAdd;
		myVector.z = myVector.z + toAdd;	
		return myVector;
	}
	
}
