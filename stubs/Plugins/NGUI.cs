// Small working replacement for the parts of NGUI, a Unity UI library that no registry serves,
// that the project's scripts call: a popup list, event delegates, localization and two helpers.
using System.Collections.Generic;
using UnityEngine;

public class EventDelegate
{
	public delegate void Callback();

	readonly Callback callback;

	EventDelegate(Callback callback) { this.callback = callback; }

	public static EventDelegate Add(List<EventDelegate> list, Callback callback)
	{
		EventDelegate del = new EventDelegate(callback);
		list.Add(del);
		return del;
	}

	public static void Execute(List<EventDelegate> list)
	{
		foreach (EventDelegate del in list.ToArray()) del.callback();
	}
}

public class UIPopupList : MonoBehaviour
{
	/// <summary>
	/// The list whose onChange delegates are running.
	/// </summary>
	public static UIPopupList current;

	public List<string> items = new List<string>();
	public List<EventDelegate> onChange = new List<EventDelegate>();
	string selection;

	public string value
	{
		get { return selection; }
		set
		{
			if (selection == value) return;
			selection = value;
			UIPopupList previous = current;
			current = this;
			EventDelegate.Execute(onChange);
			current = previous;
		}
	}
}

public static class Localization
{
	public static string[] knownLanguages;
	public static string language;
}

public static class NGUITools
{
	public static void SetActive(GameObject go, bool state) { go.SetActive(state); }
}

public class UILabel : MonoBehaviour
{
	public string text = string.Empty;
}
