/*
 * Remembers the chosen language between runs in TipsIniciales.txt under the persistent data path.
 * On start, if the file exists, obj is hidden and the file's first line may set
 * Traduccion.lenguaje. Otherwise obj is shown and Save writes idiomaseleccionado as the first
 * line.
 */
using UnityEngine;
using System;
using System.IO;
using UnityEngine.UI;

public class CargaInicialTips : MonoBehaviour {


	bool cargado;
	public GameObject obj;

	private Traduccion Traduccion;

	public static string idiomaseleccionado = null;
	string ruta = string.Empty;
	protected FileInfo theSourceFile = null;

	//Para leer txt
	protected StreamReader reader = null;
	int contadorlineas;




	// Use this for initialization
	void Start () {
		Traduccion = GameObject.Find ("IDIOMAS").GetComponent<Traduccion> ();
		ruta = Application.persistentDataPath + "/TipsIniciales.txt";
		Load();

	}


	private void Load(){
		if (File.Exists (ruta)) {
			obj.SetActive (false);
			ruta= Application.persistentDataPath + "/TipsIniciales.txt";
			try{
				Leer (ruta);
			}
			catch (IOException e){
				print (e);
			}
		} else {
			obj.SetActive (true);
			Save ();
		}
	}

	private void Leer(string fileName){
		if(File.Exists(fileName))
		{
			//Informacion del archivo en ruta
			theSourceFile = new FileInfo(ruta);

			//Abre para leer un txt
			reader = theSourceFile.OpenText();

			//Resumen lo que captura el texto
			string text = string.Empty;

			contadorlineas = 0;
			while ((text = reader.ReadLine()) != null)
			{
				contadorlineas ++;
				// Only the first line is checked, and any value other than Spanish or English
				// leaves lenguaje unchanged.
				if(contadorlineas == 1){
					if (text == "Spanish") { 
						Traduccion.lenguaje = "Spanish";
						print (text);
					}
					if (text == "English") { 
						Traduccion.lenguaje = "English";
						print (text);
					}
				}
			}
			reader.Close();
		}
	}



	public void Save()
	{
		if (File.Exists (ruta)) {
			File.Delete (ruta);
			// Save writes the static idiomaseleccionado, so that value must be set before Save is
			// called; WriteAllText replaces any existing content.
			string Data = idiomaseleccionado + Environment.NewLine;
			File.WriteAllText (ruta, Data);
		} else {
			string Data = idiomaseleccionado + Environment.NewLine;
			File.WriteAllText (ruta, Data);
		}
	}





}
