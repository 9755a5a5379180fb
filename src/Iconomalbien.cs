/*
 * Handles a click on one icon by reading its GameObject name, which SpritesRandom assigns, and
 * renaming it to a paired name that no case matches, so each icon reacts once per layout. Six
 * names (botones_00, 02, 04, 06, 08, 10) also advance the static SpritesRandom.contadorPlanta and
 * play the next growth clip on padre's Animation. The other six names are only renamed.
 * SpritesRandom resets the counter to 1, so the first counted click raises it to 2.
 */
using UnityEngine;
using UnityEngine.UI;

public class Iconomalbien : MonoBehaviour
{
	/// <summary>
	/// Cached in Start; OnClick reads and writes its name, which for a component is the name of its
	/// GameObject.
	/// </summary>
	private Image sprite;
	/// <summary>
	/// Object whose Animation component plays the CrecimientoPlanta2 to CrecimientoPlanta4 clips.
	/// </summary>
	public GameObject padre;

	void Start ()
	{
		sprite = this.gameObject.GetComponent<Image>();
	}

	void OnClick () 
	{
		// Names not listed here, including every name this method assigns, fall through with no
		// effect. Example: botones_00 becomes botones_23, so a second click on that icon matches
		// nothing and cannot advance contadorPlanta again.
		switch (sprite.name) 
		{
		case "botones_00":
			sprite.name = "botones_23";
			// The counter is shared by every icon. With three counted icons per layout, clicks
			// take it from 1 to 2 to 3 to 4, and each step plays one clip.
			SpritesRandom.contadorPlanta++;
			if (SpritesRandom.contadorPlanta == 2) 
			{
				padre.GetComponent<Animation> ().Play ("CrecimientoPlanta2");
			}
			if (SpritesRandom.contadorPlanta == 3) 
			{
				padre.GetComponent<Animation> ().Play ("CrecimientoPlanta3");
			}
			if (SpritesRandom.contadorPlanta == 4) 
			{
				padre.GetComponent<Animation> ().Play ("CrecimientoPlanta4");
				if (!padre.GetComponent<Animation> ().IsPlaying ("CrecimientoPlanta4")) 
				{
					SpritesRandom.contadorPlanta = 1;
				}
			}
			break;
		// Same steps as botones_00; only the source and target names differ.
		case "botones_02":
			sprite.name = "botones_01";
			SpritesRandom.contadorPlanta++;
			if (SpritesRandom.contadorPlanta == 2) 
			{
				padre.GetComponent<Animation> ().Play ("CrecimientoPlanta2");
			}
			if (SpritesRandom.contadorPlanta == 3) 
			{
				padre.GetComponent<Animation> ().Play ("CrecimientoPlanta3");
			}
			if (SpritesRandom.contadorPlanta == 4) 
			{
				padre.GetComponent<Animation> ().Play ("CrecimientoPlanta4");
				if (!padre.GetComponent<Animation> ().IsPlaying ("CrecimientoPlanta4")) 
				{
					SpritesRandom.contadorPlanta = 1;
				}
			}
			break;
		case "botones_04":
			sprite.name = "botones_03";
			SpritesRandom.contadorPlanta++;
			if (SpritesRandom.contadorPlanta == 2) 
			{
				padre.GetComponent<Animation> ().Play ("CrecimientoPlanta2");
			}
			if (SpritesRandom.contadorPlanta == 3) 
			{
				padre.GetComponent<Animation> ().Play ("CrecimientoPlanta3");
			}
			if (SpritesRandom.contadorPlanta == 4) 
			{
				padre.GetComponent<Animation> ().Play ("CrecimientoPlanta4");
				if (!padre.GetComponent<Animation> ().IsPlaying ("CrecimientoPlanta4")) 
				{
					SpritesRandom.contadorPlanta = 1;
				}
			}
			break;
		case "botones_06":
			sprite.name = "botones_05";
			SpritesRandom.contadorPlanta++;
			if (SpritesRandom.contadorPlanta == 2) 
			{
				padre.GetComponent<Animation> ().Play ("CrecimientoPlanta2");
			}
			if (SpritesRandom.contadorPlanta == 3) 
			{
				padre.GetComponent<Animation> ().Play ("CrecimientoPlanta3");
			}
			if (SpritesRandom.contadorPlanta == 4) 
			{
				padre.GetComponent<Animation> ().Play ("CrecimientoPlanta4");
				if (!padre.GetComponent<Animation> ().IsPlaying ("CrecimientoPlanta4")) 
				{
					SpritesRandom.contadorPlanta = 1;
				}
			}
			break;
		case "botones_08":
			sprite.name = "botones_07";
			SpritesRandom.contadorPlanta++;
			if (SpritesRandom.contadorPlanta == 2) 
			{
				padre.GetComponent<Animation> ().Play ("CrecimientoPlanta2");
			}
			if (SpritesRandom.contadorPlanta == 3) 
			{
				padre.GetComponent<Animation> ().Play ("CrecimientoPlanta3");
			}
			if (SpritesRandom.contadorPlanta == 4) 
			{
				padre.GetComponent<Animation> ().Play ("CrecimientoPlanta4");
				if (!padre.GetComponent<Animation> ().IsPlaying ("CrecimientoPlanta4")) 
				{
					SpritesRandom.contadorPlanta = 1;
				}
			}
			break;
		case "botones_10":
			sprite.name = "botones_09";
			SpritesRandom.contadorPlanta++;
			if (SpritesRandom.contadorPlanta == 2) 
			{
				padre.GetComponent<Animation> ().Play ("CrecimientoPlanta2");
			}
			if (SpritesRandom.contadorPlanta == 3) 
			{
				padre.GetComponent<Animation> ().Play ("CrecimientoPlanta3");
			}
			if (SpritesRandom.contadorPlanta == 4) 
			{
				padre.GetComponent<Animation> ().Play ("CrecimientoPlanta4");
				if (!padre.GetComponent<Animation> ().IsPlaying ("CrecimientoPlanta4")) 
				{
					SpritesRandom.contadorPlanta = 1;
				}
			}
			break;
		// This group is only renamed: it never touches contadorPlanta or padre's animation, so
		// clicking it leaves the plant unchanged.
		case "botones_12":
			sprite.name = "botones_11";
			break;
		case "botones_14":
			sprite.name = "botones_13";
			break;
		case "botones_16":
			sprite.name = "botones_15";
			break;
		case "botones_18":
			sprite.name = "botones_17";
			break;
		case "botones_20":
			sprite.name = "botones_19";
			break;
		case "botones_22":
			sprite.name = "botones_21";
			break;
		}
	}
}
