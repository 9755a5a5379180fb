/*
 * Sets the shared static flag General.foto to true on each OnClick call.
 */
using UnityEngine;

public class Foto : MonoBehaviour
{
	public void OnClick()
	{
		General.foto = true;
	}
}
