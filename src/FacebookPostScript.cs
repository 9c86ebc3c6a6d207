/*
 * Links a button to a Facebook post of the best time. Awake registers the handlers and initialises
 * the service. Connect either logs in or logs out, and a successful login runs the post through
 * OnAuth. statusLabel shows each step, and logging out destroys the object, which runs OnDestroy.
 */
using UnityEngine;

public class FacebookPostScript : MonoBehaviour {

	public bool isAuthenticated;
	public bool isUserInfoLoaded;
	public UILabel statusLabel;
	public UILabel buttonLabel;

	public TextMesh bestTime;

	void Awake(){
		SPFacebook.instance.addEventListener("authentication_succeeded", OnAuth);
		SPFacebook.instance.addEventListener("post_succeeded", OnPost);
		SPFacebook.instance.addEventListener("post_failed", OnPostFailed);
		SPFacebook.instance.Init();
	}
	// The service outlives this object, so its listeners go with it.
	void OnDestroy(){
		SPFacebook.instance.removeEventListener("authentication_succeeded", OnAuth);
		SPFacebook.instance.removeEventListener("post_succeeded", OnPost);
		SPFacebook.instance.removeEventListener("post_failed", OnPostFailed);
	}
	void Start () {
		if(SPFacebook.instance.IsLoggedIn){
			statusLabel.text = "Logged In";
		}

	}

	void OnPost(){
		statusLabel.text = "Posting Complete";
		buttonLabel.text = "Logout";
	}
	void OnPostFailed(){
		statusLabel.text = "Post Failed";
	}
	void PostMessage(){
		SPFacebook.instance.PostWithAuthCheck("","https://play.google.com/store/apps/details?id=com.example.bowmasterrescue","Bow Master Rescue","Best Time","My Best time is : "+bestTime.text,"http://images.example/icons/BowMaster.jpg","","","");
		
		statusLabel.text = "Post Started";
	}
	/// <summary>
	/// PostMessage sets "Post Started", which the last line here replaces at once, so the label
	/// reads "Posting started" until a post event arrives.
	/// </summary>
	void OnAuth(){
		isAuthenticated = true;
		statusLabel.text = "User Logged In";
		PostMessage();
		statusLabel.text = "Posting started";
		
	}
	public void Connect(){
		// isAuthenticated is set only in OnAuth, so a session already found in Start still takes
		// the Login branch.
		if(!isAuthenticated){
			SPFacebook.instance.Login("email,publish_actions");
			statusLabel.text = "Loging in...";
		}else{
			LogOut();
		}
	}
	void LogOut(){
		isUserInfoLoaded = false;
		SPFacebook.instance.Logout();
		statusLabel.text = "Logged out";
		Destroy(gameObject);
	}



	
}
