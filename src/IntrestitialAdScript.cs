/*
 * Shows an Android AdMob interstitial. Awake points the shared controller at this unit id, listens
 * for loading and requests an ad. Update shows the ad once the handler flags it loaded.
 */
using UnityEngine;


public class IntrestitialAdScript : MonoBehaviour {

	public string interstitialUnitId;

	bool isIntrestitialLoaded = false;
	
	bool yetToLoad = true;
	public bool reqestIntrestitial = false;
	void Awake(){
		if(AndroidAdMobController.instance.IsInited){
			// If the controller already uses this unit id, no listener or load is added, so only
			// reqestIntrestitial can trigger a show.
			if(!AndroidAdMobController.instance.InterstisialUnitId.Equals(interstitialUnitId)){
				AndroidAdMobController.instance.SetInterstisialsUnitID(interstitialUnitId);
				AndroidAdMobController.instance.addEventListener("on_interstitial_ad_loaded", IntrestitialLoaded);
				AndroidAdMobController.instance.LoadInterstitialAd();
			}
			
		}else{
			AndroidAdMobController.instance.Init(interstitialUnitId);
			AndroidAdMobController.instance.SetInterstisialsUnitID(interstitialUnitId);
			AndroidAdMobController.instance.addEventListener("on_interstitial_ad_loaded", IntrestitialLoaded);
			AndroidAdMobController.instance.LoadInterstitialAd();
		}
		
		
	}
	void Update(){
		// yetToLoad limits the automatic show to the first frame after loading. After that, the
		// else branch calls show on every frame while reqestIntrestitial is true.
		if(isIntrestitialLoaded && yetToLoad){
			AndroidAdMobController.instance.ShowInterstitialAd();
			yetToLoad = false;
		}else if(reqestIntrestitial){
			AndroidAdMobController.instance.ShowInterstitialAd();
		}
	}
	void IntrestitialLoaded(){
		isIntrestitialLoaded = true;
	}
	// The ad service outlives this object, so its listener goes with it.
	void OnDestroy(){
		AndroidAdMobController.instance.removeEventListener("on_interstitial_ad_loaded", IntrestitialLoaded);
	}
}
