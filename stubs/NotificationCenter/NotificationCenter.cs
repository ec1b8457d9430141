// Stand-in for the NotificationCenter script (outside code): a posted name goes as a message to each observer of it.
using System.Collections.Generic;
using UnityEngine;

public class NotificationCenter : MonoBehaviour
{
	static NotificationCenter center;
	List<KeyValuePair<string, Component>> observers = new List<KeyValuePair<string, Component>>();

	public static NotificationCenter DefaultCenter
	{
		get
		{
			if (center == null || !center.gameObject.activeSelf)
			{
				center = new GameObject("Default Notification Center").AddComponent<NotificationCenter>();
			}
			return center;
		}
	}

	public void AddObserver(Component observer, string name)
	{
		observers.Add(new KeyValuePair<string, Component>(name, observer));
	}

	public void PostNotification(Component sender, string name)
	{
		Debug.Log(sender.name + " posts " + name);
		foreach (KeyValuePair<string, Component> observer in observers.ToArray())
		{
			if (observer.Key == name)
			{
				observer.Value.gameObject.SendMessage(name);
			}
		}
	}
}
