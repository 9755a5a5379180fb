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
	/// Hides the overlay as Start does once the key is saved, so it stops taking input at once.
	/// </summary>
	public void HideCanvas(){
		canvasGroup.alpha = 0;
		canvasGroup.interactable = canvasGroup.blocksRaycasts = false;
		PlayerPrefs.SetInt (hasAlreadyBeenInMenu, 1);
	}
}
