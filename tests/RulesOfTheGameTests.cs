// The rules that every layout rests on: ObjectController's shared dictionary and ClickEvent's bindings.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class RulesOfTheGameTests : World
{
	[Fact]
	public void ObjectControllerFindsHiddenDescendantsAndHandsTheFilledDictionaryOver()
	{
		GameObject first = Host.Make(null, "First");
		Host.Make(Host.Make(first, "-Outer"), "-Inner");
		GameObject second = Host.Make(null, "Second");
		Host.Make(second, "Other");

		// GetAllGameObject keys each descendant of the root, but not the root itself, by name with
		// the leading minus dropped, parents before children. The dictionary taken here still
		// holds only the first tree after HideDictionary and the second fill, so those calls put a
		// new dictionary in ObjectGO instead of clearing this one.
		ObjectController.GetAllGameObject(first);
		Dictionary<string, GameObject> firstGO = ObjectController.ObjectGO;
		ObjectController.HideDictionary();
		ObjectController.GetAllGameObject(second);

		Assert.Equal(new[] { "Outer", "Inner" }, firstGO.Keys);
		Assert.Equal(new[] { "Other" }, ObjectController.ObjectGO.Keys);
	}

	[Fact]
	public void ClickEventRebindingLeavesOneActionAndAPressBindingAnswersThePress()
	{
		GameObject panel = Host.Make(null, "Panel");
		List<string> ran = new List<string>();
		// Binding twice leaves only the second action. Binding with true makes the action answer a
		// pointer press and drops the click action as well.
		ClickEvent.SetOnClickEvent(panel, () => ran.Add("first"));
		ClickEvent.SetOnClickEvent(panel, () => ran.Add("second"));
		Host.Tap(panel);
		Assert.Equal(new[] { "second" }, ran);

		ClickEvent.SetOnClickEvent(panel, () => ran.Add("press"), true);
		panel.GetComponent<EventTrigger>().OnPointerClick(new PointerEventData());
		Assert.Equal(new[] { "second" }, ran);
		panel.GetComponent<EventTrigger>().OnPointerDown(new PointerEventData());
		Assert.Equal(new[] { "second", "press" }, ran);
	}
}
