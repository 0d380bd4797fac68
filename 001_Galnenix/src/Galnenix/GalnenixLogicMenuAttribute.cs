/*
 * Attribute that carries a menu path and a notification flag. The one-argument constructor chains
 * to the two-argument one with GalnenixLogicEntityNotification.None.
 */
using System;

namespace Galnenix
{
	public class GalnenixLogicMenuAttribute : Attribute
	{
		public string Path
		{
			get;
			set;
		}

		public GalnenixLogicEntityNotification Notification = GalnenixLogicEntityNotification.None;

		public GalnenixLogicMenuAttribute(string path, GalnenixLogicEntityNotification notification)
		{
			this.Path = path;
			this.Notification = notification;
		}

		public GalnenixLogicMenuAttribute(string path) : this(path, GalnenixLogicEntityNotification.None)
		{ }
	}
}
