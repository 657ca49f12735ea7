// Stand-in for the ad plugin, which cannot be had here: not the plugin, but a plain replacement written
// from what dorretix_AdMob calls. It loads no ads, so no ad event ever fires; it keeps what the game
// gives it and logs each call, so that a run shows what the game asked for.
using System;
using System.Collections.Generic;
using UnityEngine;

public class SA_Singleton<T> where T : class, new() {
	static T created;
	public static T instance { get { return created ?? (created = new T()); } }
}

public enum GoogleGender { Male }

public enum AndroidMonth { MARCH }

public enum GADBannerSize { BANNER, SMART_BANNER }

public class GoogleMobileAdBanner {
	public TextAnchor anchor;
	public GADBannerSize size;
	public bool shown;

	public void Show() {
		shown = true;
		Debug.Log("AdMob: show " + size + " banner");
	}

	public void Refresh() {
		Debug.Log("AdMob: refresh " + size + " banner");
	}

	public void Hide() {
		shown = false;
		Debug.Log("AdMob: hide " + size + " banner");
	}
}

public class AndroidAdMobController {
	public string bannersUnitId;
	public string interstisialsUnitId;
	public GoogleGender gender;
	public List<string> keywords = new List<string>();
	public string birthday;
	public bool? childDirected;
	public Dictionary<string, Action> listeners = new Dictionary<string, Action>();
	public List<GoogleMobileAdBanner> banners = new List<GoogleMobileAdBanner>();
	public int interstitialRequests;

	public void Init(string adUnitId) {
		bannersUnitId = adUnitId;
		Debug.Log("AdMob: banner unit " + adUnitId);
	}

	public void SetInterstisialsUnitID(string adUnitId) {
		interstisialsUnitId = adUnitId;
		Debug.Log("AdMob: interstitial unit " + adUnitId);
	}

	public void SetGender(GoogleGender value) {
		gender = value;
		Debug.Log("AdMob: gender " + value);
	}

	public void AddKeyword(string keyword) {
		keywords.Add(keyword);
		Debug.Log("AdMob: keyword " + keyword);
	}

	public void SetBirthday(int year, AndroidMonth month, int day) {
		birthday = year + " " + month + " " + day;
		Debug.Log("AdMob: birthday " + birthday);
	}

	public void TagForChildDirectedTreatment(bool value) {
		childDirected = value;
		Debug.Log("AdMob: child-directed " + value);
	}

	public void addEventListener(string eventName, Action handler) {
		listeners[eventName] = handler;
		Debug.Log("AdMob: listener " + eventName);
	}

	public void StartInterstitialAd() {
		interstitialRequests++;
		Debug.Log("AdMob: interstitial requested");
	}

	public GoogleMobileAdBanner CreateAdBanner(TextAnchor anchor, GADBannerSize size) {
		GoogleMobileAdBanner banner = new GoogleMobileAdBanner();
		banner.anchor = anchor;
		banner.size = size;
		banners.Add(banner);
		Debug.Log("AdMob: " + size + " banner at " + anchor);
		return banner;
	}
}
