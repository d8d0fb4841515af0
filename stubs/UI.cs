// Stand-in for the Unity engine's UI, written for this project: a text and a button whose click
// the host wires and invokes.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Button : Behaviour
	{
		public ButtonClickedEvent onClick = new ButtonClickedEvent();

		public class ButtonClickedEvent
		{
			readonly List<Action> listeners = new List<Action>();

			public void AddListener(Action call) { listeners.Add(call); }

			public void Invoke()
			{
				foreach (Action call in listeners) call();
			}
		}
	}
}
