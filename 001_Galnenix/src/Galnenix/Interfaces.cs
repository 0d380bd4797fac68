using System.Collections;
using UnityEngine;

namespace Galnenix
{
	/// <summary>
	/// Passed to GalnenixLogicMenu, as in ChangeRigidbodyRotation's New flag.
	/// </summary>
	public enum GalnenixLogicEntityNotification
	{
		None,
		Updated,
		New
	}
	
	#region ITrigger
	/// <summary>
	/// The names match Unity message callbacks, so implementers receive them by name through
	/// Unity's messaging.
	/// </summary>
	public interface ITrigger : ITriggerMessage, IColliderMessage, IJointMessage, IRenderMessage, INetworkMessage
	{
		void Update();
		void LateUpdate();
		void FixedUpdate();
		void Awake();
		void Start();
		void OnControllerColliderHit (ControllerColliderHit hit);
		void OnParticleCollision (GameObject other);
		void OnLevelWasLoaded (int level);
	}
	#endregion
	
	#region Message Interfaces
	public interface IApplicationMessage
	{
		/// <summary>
		/// Unity allows some of these callbacks to be coroutines, which is why they return
		/// IEnumerator.
		/// </summary>
		IEnumerator OnApplicationPause();
		void OnApplicationFocus();
		void OnApplicationQuit();
	}
	
	public interface IColliderMessage
	{
		IEnumerator OnCollisionEnter(Collision collision);
		IEnumerator OnCollisionExit(Collision collision);
		IEnumerator OnCollisionStay(Collision collision);
	}
	
	public interface IJointMessage
	{
		void OnJointBreak(float breakForce);
	}
	
	public interface INetworkMessage
	{
		void OnPlayerConnected();
		void OnServerInitialized();
		void OnConnectedToServer();
		void OnPlayerDisconnected();
		void OnDisconnectedFromServer();
		void OnFailedToConnect(NetworkConnectionError networkConnectionError);
		void OnFailedToConnectToMasterServer(NetworkConnectionError networkConnectionError);
		void OnMasterServerEvent(MasterServerEvent serverEvent);
		void OnNetworkInstantiate(NetworkMessageInfo info);
	}
	
	public interface IRenderMessage
	{
		void OnBecameVisible();
		void OnBecameInvisible();
		void OnEnable();
		void OnDisable();
		void OnPreCull();
		void OnPreRender();
		IEnumerator OnPostRender();
		void OnRenderObject();
		void OnWillRenderObject();
	}
	
	public interface ITriggerMessage
	{
		void OnTriggerEnter(Collider other);
		void OnTriggerExit(Collider other);
		void OnTriggerStay(Collider other);
	}
	#endregion
	
	public interface IEntity
	{
		/// <summary>
		/// The central activation entry point; value is optional and defaults to null.
		/// </summary>
		TriggerResult DoActivateTrigger(Component component, object value = null);
	}
}

/// <summary>
/// Declared outside the Galnenix namespace, unlike its neighbours.
/// </summary>
public interface ITriggerCondition
{
	/// <summary>
	/// Do something when the OnTrigger event is fired.
	/// </summary>
	/// <param name="collider">The other collider thats colliding with the ITriggerCondition object.</param>
	/// <param name="tagInside">The colliding objects tag.</param>
	/// <returns>Returns true if the condition is now met.</returns>
	bool OnTriggerCollision(Collider collider, bool tagInside);
}

namespace Galnenix
{
	public interface ICondition
	{
		/// <summary>
		/// Determines whether this instance is met.
		/// </summary>
		/// <returns>Returns true if the condition is met.</returns>
		bool IsConditionMet();

		/// <summary>
		/// Sets the condition.
		/// </summary>
		/// <param name='isConditionMet'>
		/// If set to <c>true</c> is condition met.
		/// </param>
		void SetCondition(bool isConditionMet);
	}
}
