using UnityEngine;

/// <summary>
/// The tip panel of the bike page; the page's handler shows it until it has been shown once.
/// </summary>
public class TipBhvr : MonoBehaviour
{
	public bool hasAlreadyBeenShown;

	public void ShowTip()
	{
		gameObject.SetActive(true);
		hasAlreadyBeenShown = true;
	}

	public void HideTip()
	{
		gameObject.SetActive(false);
	}
}
