/*
 * Attaches a message and an InfoBoxType to a member. Several may be placed on one member, and they
 * are inherited. The message-only constructor leaves type at the enum's default value.
 */
using UnityEngine;
using System;

namespace RENTANIX
{
	[AttributeUsage (AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Method, AllowMultiple = true, Inherited = true)]
	public sealed class InfoBoxAttribute : BasePropertyAttribute
	{
		public string message { get; private set; }

		public InfoBoxType type { get; private set; }

		public InfoBoxAttribute(string message, InfoBoxType type)
		{
			this.message = message;
			this.type = type;
		}

		public InfoBoxAttribute(string message)
		{
			this.message = message;
		}
	}
}
