// Plain stand-ins for the Android plugin's ad and Facebook services, which are not rebuilt here:
// no ad is fetched and nothing is posted. Each is a singleton on a kept object; its listeners are
// called on a following frame, as a real service answers, never inside the call that caused it.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public abstract class ServiceStandIn<T> : MonoBehaviour where T : ServiceStandIn<T>, new()
{
	static T single;
	readonly Dictionary<string, List<Action>> listeners = new Dictionary<string, List<Action>>();

	public static T instance
	{
		get
		{
			if (single == null)
			{
				GameObject go = new GameObject(typeof(T).Name);
				DontDestroyOnLoad(go);
				single = go.AddComponent<T>();
			}
			return single;
		}
	}

	public void addEventListener(string eventName, Action handler)
	{
		if (!listeners.ContainsKey(eventName)) listeners[eventName] = new List<Action>();
		listeners[eventName].Add(handler);
	}

	public void removeEventListener(string eventName, Action handler)
	{
		if (listeners.ContainsKey(eventName)) listeners[eventName].Remove(handler);
	}

	protected void Raise(string eventName, Action before = null)
	{
		StartCoroutine(RaiseNextFrame(eventName, before));
	}

	IEnumerator RaiseNextFrame(string eventName, Action before)
	{
		yield return null;
		if (before != null) before();
		List<Action> handlers;
		if (!listeners.TryGetValue(eventName, out handlers)) yield break;
		foreach (Action handler in handlers.ToArray()) handler();
	}
}

public class AndroidAdMobController : ServiceStandIn<AndroidAdMobController>
{
	public bool IsInited { get; private set; }
	public string InterstisialUnitId { get; private set; }
	public int InterstitialsShown { get; private set; }

	public void Init(string adUnitId)
	{
		IsInited = true;
		InterstisialUnitId = adUnitId;
	}

	public void SetInterstisialsUnitID(string adUnitId) { InterstisialUnitId = adUnitId; }

	public void LoadInterstitialAd() { Raise("on_interstitial_ad_loaded"); }

	public void ShowInterstitialAd() { InterstitialsShown++; }
}

public class SPFacebook : ServiceStandIn<SPFacebook>
{
	public bool IsLoggedIn { get; private set; }
	public string LastPostDescription { get; private set; }

	public void Init() { }

	public void Login(string scopes) { Raise("authentication_succeeded", () => IsLoggedIn = true); }

	public void Logout() { IsLoggedIn = false; }

	public void PostWithAuthCheck(string toId, string link, string linkName, string caption, string description, string picture, string actionName, string actionLink, string reference)
	{
		LastPostDescription = description;
		Raise(IsLoggedIn ? "post_succeeded" : "post_failed");
	}
}
