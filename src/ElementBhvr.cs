/*
 * Loops an Idle clip; a click while idle plays Action once, plays the optional audio and shows
 * this element's canvas. The static prevCnvs is shared by every ElementBhvr and subclass, so each
 * click that shows a canvas hides the one shown by the previous click.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;

public class ElementBhvr : MonoBehaviour, IPointerClickHandler
{
	public Animation animation;
	public GameObject cnvs;
	public AudioSource audioSource;

	protected static GameObject prevCnvs = null;
	protected const string CLIP_IDLE = "Idle";
	protected const string CLIP_ACTION = "Action";
	public string currentClip;

	void Start ()
	{
		animation.Play(CLIP_IDLE);
		currentClip = CLIP_IDLE;
	}

	public virtual void OnPointerClick(PointerEventData eventData)
	{
		// Clicks during Action are ignored, because currentClip returns to Idle only after the
		// coroutine waits the clip's full length.
		if (currentClip == CLIP_IDLE)
		{
			StartCoroutine(ActionAnimation());
			if (audioSource) audioSource.Play();
			if (prevCnvs) prevCnvs.SetActive(false);
			cnvs.SetActive(true);
			prevCnvs = cnvs;
		}
	}

	protected IEnumerator ActionAnimation()
	{
		animation.Play(CLIP_ACTION);
		currentClip = CLIP_ACTION;

		yield return new WaitForSeconds(animation[CLIP_ACTION].length);

		animation.Play(CLIP_IDLE);
		currentClip = CLIP_IDLE;
	}

	protected IEnumerator ActionAnimation(Animation a)
	{
		a.Play(CLIP_ACTION);
		currentClip = CLIP_ACTION;
		
		yield return new WaitForSeconds(a[CLIP_ACTION].length);
		
		a.Play(CLIP_IDLE);
		currentClip = CLIP_IDLE;
	}
}
