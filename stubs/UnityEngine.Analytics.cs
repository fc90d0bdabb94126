// Stand-in for Unity Analytics (UnityEngine.Analytics): no service here; the events are kept in memory.
using System.Collections.Generic;

namespace UnityEngine.Analytics
{
	public static class Analytics
	{
		public static readonly List<string> events = new List<string>();

		public static void CustomEvent(string customEventName)
		{
			events.Add(customEventName);
		}
	}
}
