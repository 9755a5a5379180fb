using UnityEngine;

/// <summary>
/// Sits on Fred. No item can be picked while he eats or drinks; when the clip ends, the item moved
/// onto the placement point has been eaten and is hidden.
/// </summary>
public class AnimationControlT1L1 : MonoBehaviour
{
	public static bool estado;
	public static GameObject ObjetoSeleccionado;

	void Update ()
	{
		estado = !GetComponent<Animation> ().IsPlaying ("EatFireT1L1") && !GetComponent<Animation> ().IsPlaying ("DrinkFireT1L1");
		if (estado && ObjetoSeleccionado != null) {
			ObjetoSeleccionado.SetActive (false);
			ObjetoSeleccionado = null;
		}
	}
}
