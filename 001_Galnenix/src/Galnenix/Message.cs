using System;
using UnityEngine;

namespace Galnenix
{
	/// <summary>
	/// Message.
	/// </summary>
	[Serializable]
	public class Message
	{
		/// <summary>
		/// Gets or sets the name of the method.
		/// </summary>
		/// <value>The name of the method.</value>
		public string MethodName;

		/// <summary>
		/// Gets or sets the send message options.
		/// </summary>
		/// <value>The send message options.</value>
		public SendMessageOptions SendMessageOptions;
	}
}
