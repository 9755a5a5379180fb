using UnityEngine;

public class ShowIfFirstTime : MonoBehaviour {

	public CanvasGroup canvasGroup;
	
	private const string hasAlreadyBeenInMenu = "hasAlreadyBeenInMenu";

	public void DeleteHasAlreadyBeenInMenuPlayerPref(){
		if (PlayerPrefs.HasKey (hasAlreadyBeenInMenu)){
			PlayerPrefs.DeleteKey(hasAlreadyBeenInMenu);
		}
	}
	
	// Use this for initialization
	void Start () {
		// With no overlay assigned, the first-launch marker is cleared, so the next scene that has
		// one shows it again.
		if (canvasGroup) {
			canvasGroup.alpha =  PlayerPrefs.HasKey (hasAlreadyBeenInMenu) ? 0 : 1;
			canvasGroup.interactable = !PlayerPrefs.HasKey (hasAlreadyBeenInMenu);
			canvasGroup.blocksRaycasts = !PlayerPrefs.HasKey (hasAlreadyBeenInMenu);
		}
		else{
			DeleteHasAlreadyBeenInMenuPlayerPref();
		}
	}
	
	/// <summary>
	/// Only alpha changes here, so the overlay still takes input until the scene reloads; the saved
	/// key hides it fully from then on.
	/// </summary>
	public void HideCanvas(){
		canvasGroup.alpha = 0;
		PlayerPrefs.SetInt (hasAlreadyBeenInMenu, 1);
	}
}
