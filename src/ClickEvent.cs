using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

/// <summary>
/// Binds a tap on an object to an action. Layouts bind again each time they are shown, so a new
/// binding replaces the one before and one tap runs one action.
/// </summary>
public class ClickEvent
{
	/// <summary>
	/// isPointerDown answers the press instead of the click, for panels tapped in quick succession.
	/// </summary>
	public static void SetOnClickEvent(GameObject target, UnityAction action, bool isPointerDown = false)
	{
		EventTrigger trigger = target.GetComponent<EventTrigger>();
		if (trigger == null) {
			trigger = target.AddComponent<EventTrigger>();
		}
		trigger.triggers = new List<EventTrigger.Entry>();
		EventTrigger.Entry entry = new EventTrigger.Entry();
		entry.eventID = isPointerDown ? EventTriggerType.PointerDown : EventTriggerType.PointerClick;
		entry.callback.AddListener((x) => action());
		trigger.triggers.Add(entry);
	}
}
