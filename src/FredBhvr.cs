/*
 * Plays audio and swaps canvases on every click, with no Action animation and no idle check.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class FredBhvr : ElementBhvr
{
	public override void OnPointerClick(PointerEventData eventData)
	{
		if (audioSource) audioSource.Play();
		if (prevCnvs) prevCnvs.SetActive(false);
		cnvs.SetActive(true);
		prevCnvs = cnvs;
	}
}
