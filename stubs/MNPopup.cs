// Stands in for the native pop-up plug-in (MNPopup): Show prints the pop-up's title, message and buttons.
using System;
using System.Collections.Generic;

public class MNPopup
{
	string title, message;
	List<string> actions = new List<string>();

	public MNPopup(string title, string message)
	{
		this.title = title;
		this.message = message;
	}

	public void AddAction(string title, Action callback) { actions.Add(title); }
	public void AddDismissListener(Action callback) { }
	public void Show() { Console.WriteLine("Popup: " + title + ": " + message + " [" + string.Join(", ", actions) + "]"); }
}
