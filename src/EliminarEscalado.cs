/*
 * While General.NombreLaminaCaptura is "ST_S1_C3" and escaladorSize's x scale is below 0.8, every
 * child of padrePiedras is destroyed each frame.
 */
using UnityEngine;

public class EliminarEscalado : MonoBehaviour {

	public GameObject escaladorSize;
	public GameObject padrePiedras;

	void Update () {
		if(General.NombreLaminaCaptura=="ST_S1_C3"){
			if(escaladorSize.transform.localScale.x<0.8f){
				for(int i=0;i<padrePiedras.transform.childCount;i++){
					Destroy(padrePiedras.transform.GetChild(i).gameObject);
				}
			}
		}
	}
}
