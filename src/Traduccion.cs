/*
 * Keeps the current language and two parallel 63-entry string tables that map a numeric id to UI
 * text. It also swaps localized button sprites on two menu scenes. Awake sets Spanish as the
 * default, keeps the object alive across scene loads, and fills the tables through GO. Traducir
 * components find the object named IDIOMAS and call CambioLenguaje with their own id to set their
 * Text. That makes this object's lookup the single source of every translated label, while Update
 * separately retextures named Image objects every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Traduccion : MonoBehaviour {
    /// <summary>
    /// Compared by exact string in CambioLenguaje and Update; only "English" and "Spanish" match
    /// any branch, and any other value leaves labels and sprites untouched.
    /// </summary>
    public static string lenguaje;
    /// <summary>
    /// Rebound by GameObject.Find on every Update call that matches a scene, so these hold only the
    /// last lookup.
    /// </summary>
    Image BTN;
    Image YES;
    Image NO;
    /// <summary>
    /// Sprites come in language pairs: Play/Jugar for the PLAY button, Customize/Personalizar for
    /// TextoCustom, and imgyes/imgsi for ImagenYes.
    /// </summary>
    public Sprite Play;
    public Sprite Jugar;
    public Sprite Customize;
    public Sprite Personalizar;
    public Sprite imgyes;
    public Sprite imgnot;
    public Sprite imgsi;

    /// <summary>
    /// Static and indexed in parallel: the same id gives the same message in each language, so an
    /// entry added to one table needs the same index in the other and a larger size in both.
    /// </summary>
    static string[] English = new string[63];
    static string[] Spanish = new string[63];

    /// <summary>
    /// Static, so it holds the last string returned by any caller; CambioLenguaje returns it
    /// unchanged when no branch assigns a new value.
    /// </summary>
    static string valor;

    string[] stringArray = new string[6];

    /// <summary>
    /// Awake runs before any Start, so the tables are filled before Traducir's Start asks for text.
    /// </summary>
    void Awake()
    {
        lenguaje = "Spanish";
		// Keeps this object, and with it the chosen language, across scene loads.
		DontDestroyOnLoad (this.gameObject);
        GO();
    }

	// Use this for initialization
	public static void GO()
	{
		//English//
        English[0] = "Choose your language";
        // Entries are user-facing text; line breaks come from the embedded \n escapes, so keep
        // them when editing.
        English[1] = "to the new education!";
        English[2] = "Help us!";
        English[3] = "Chromville is losing its colour.";
        English[4] = "Print";
        English[5] = "coloring pages on \nwww.colorpages.example ";
        English[6] = "Paint";
        English[7] = "inside the bordered figures.";
        English[8] = "Important!";
        English[9] = "Find the coloring page icon and select it on the app.";
        English[10] = "Point";
        English[11] = "to the coloring pages, and bring characters to life!";
        English[12] = "Mommies & Daddies";
        English[13] = "Follow us!";
        English[14] = "SKIP";
        English[15] = "Clean 3D \nTorch on/off \nSound on/off \nTake photo \nHelp";
        English[16] = "Find out how Walter dresses himself depending on the weather!";
        English[17] = "Help Ronnie with his daily exercises!";
        English[18] = "Observe and repeat the mannner in how you use the tools";
        English[19] = "Help Ronnie to select the right stones";
        English[20] = "Touch the objects, it will hit you by surprise!";
        English[21] = "Help Dana to find the lost objects!";
        English[22] = "Look in the attic for the mysterious object, what is it?";
        English[23] = "Guide Dana through the maze to find the exit";
        English[24] = "Choose what Fred is going to eat and see what he esats!";
        English[25] = "Ask Zoe to show you her new surf tricks!";
        English[26] = "Find tips on how to act on the internet and show them to Zoe";
        English[27] = "Take care of your pet, he needs to eat and sleep!";
        English[28] = "Move it on the field and score a goal!";
        English[29] = "LOADING...";
        English[30] = "Hello!\nI´m from Greenland and I love the nature and adventure.\nMy flexibility lets me climb everywhere!";
        English[31] = "Hey you!\nWith my strength, I can pick up heavy rocks and use them to build.\nYou can find me at the rocky Stonetown.";
        English[32] = "Hi!\nI handle fire easily and I´m the best chef.\nIf you want to taste one of my recipes come to Firecity!";
        English[33] = "Welcome!\nI´m an enthusiast of science and history.\nMy city is\nCloudsKingdom, \nif you have any doubt, let me know!";
        English[34] = "Hey!\nI live in Waterville playing acuatic sports.\nI´m a very fast\nswimmer, follow me\nif you can!";
        English[35] = "All rights reserved mibenia ©\n@Chromville\nRoyalty Free Music from Bensound";
        English[36] = "Are you sure you want to exit?";
        English[37] = "Check it out!";
        English[38] = "Keep your personal information private"; 
        English[39] = "Never communicate online with strangers";
        English[40] = "if you ever get that 'uh oh' feeling tell an adult you trust"; 
        English[41] = "Be polite and respectful of others online"; 
        English[42] = "In summer we are green, in autumn we are brown, the wind takes us from side to side without us moving.What are we?";
        English[43] = "a) Boxes";
        English[44] = "b) Cameras";
        English[45] = "c) Leaves";
        English[46] = "Saved in gallery";
        English[47] = "OOPS! \nTry again!";
        English[48] = "Check our Privacy Policies";
        English[49] = "Fred wants a new bike, can you help him with it?";
        English[50] = "Augmented reality information"; 
		English[51] = "This app uses the camera for Augmented Reality";
        English[52] = "Be aware of your surroundings when using the app"; 
        English[53] = "It's always better to have an adult around"; 
		English[54] = "Ok"; 
		English[55] = "See the app on the store?";
		English[56] = "No, thanks";
		English[57] = "Yes, I want to discover Barcy";
		English[58] = "Yes, I want to discover Chromville Science";
		English[59] = "More adventures waiting for you in Barcy!";
		English[60] = "Explore and learn from the aquatic universe of Barcy. Will you get to master the water challenges?"; 
		English[61] = "Keep exploring with Chromville Science!";
		English[62] = "Let's science with Chromville! Enjoy the best best educational content in Augmented Reality";

        //Spanish//
        Spanish[0] = "Selecciona tu idioma";
        // Each Spanish entry must stay at the same index as its English counterpart, because both
        // are read with the same id.
        Spanish[1] = "Para la nueva educación!";
        Spanish[2] = "¡Ayúdalos!";
		Spanish[3] = "Chromville está perdiendo el color.";
		Spanish[4] = "Imprime";
        Spanish[5] = "páginas coloreables en www.colorpages.example";
        Spanish[6] = "Pinta";
        Spanish[7] = "dentro de los bordes de la figura";
        Spanish[8] = "¡Importante!";
        Spanish[9] = "Busca el icono de la página y selecciónalo en la aplicación";
        Spanish[10] = "Apunta";
        Spanish[11] = "a las páginas coloreables y... ¡los personajes cobrarán vida!";
        Spanish[12] = "Mamas y Papas";
        Spanish[13] = "¡Seguidnos!";
        Spanish[14] = "SALTAR";
        Spanish[15] = "Refrescar 3D \nFlash on/off \nSonido on/off \nFoto \nAyuda";
        Spanish[16] = "¡Descubre cómo se viste Walter según el clima!";
        Spanish[17] = "¡Ayuda a Ronnie a hacer su ejercicio diario!";
        Spanish[18] = "Observa y repite la secuencia de las herramientas";
        Spanish[19] = "Ayuda a Ronnie a seleccionar las piedras correctas";
        Spanish[20] = "Toca sobre las cosas, ¡les pillarás por sorpresa!";
        Spanish[21] = "Ayuda a Dana a encontrar los objetos perdidos!";
        Spanish[22] = "Busca en el desván el objeto misterioso. ¿Qué es?";
        Spanish[23] = "Guía a Dana por el laberinto para encontrar la salida";
        Spanish[24] = "Elige la comida de Fred y observa cómo se alimenta";
        Spanish[25] = "¡Pide a Zoe que te enseñe sus nuevos trucos de surf!";
        Spanish[26] = "Busca consejos sobre internet y muéstraselos a Zoe.";
        Spanish[27] = "Cuida de tu mascota, ¡necesita comer y dormir!";
        Spanish[28] = "¡Toca sobre el campo, mueve al jugador y marca gol!";
        Spanish[29] = "CARGANDO...";
        Spanish[30] = "¡Hola! \nVivo en Greenland y me encanta la naturaleza y la aventura. \nMi flexibilidad me ayuda a escalar donde quiero. ¿Te lo enseño?";
        Spanish[31] = "Con mi fuerza puedo levantar rocas y usarlas para construir cosas.\n Puedes encontrarme en la rocosa Stonetown.\n ¡Será un placer conocerte!";
        Spanish[32] = "Controlo el fuego como nadie y soy el mejor cocinero. \nSi quieres probar una de mis recetas, ven a verme a Firecity,\n¡no te arrepentirás!";
        Spanish[33] = "¡Bienvenido/a! \nMe encanta la ciencia y la historia. \nMi cuidad es CloudsKingdom. \nSi tienes cualquier duda, ¡ya sabes dónde encontrarme!";
        Spanish[34] = "¿Todavía no sabes quién soy? \nVivo en Waterville y me gustan los deportes acuáticos.\n Soy una nadadora muy rápida,\n ¡sígueme si te atreves!";
        Spanish[35] = "mibenia © todos los derechos reservados\n@Chromville\nMúsica creada por Bensound";
        Spanish[36] = "¿Estas seguro que deseas salir?";
        Spanish[37] = "¡Compruébalo!";
        Spanish[38] = "Nunca compartas tu información personal"; 
        Spanish[39] = "No te comuniques con extraños";
        Spanish[40] = "Si ves algo que te molesta o no te gusta, díselo a un adulto"; 
        Spanish[41] = "Sé amable y respetuoso con las otras personas"; 
        Spanish[42] = "En verano éramos verdes, en otoño marrones, ahora el viento nos lleva de un lado a otro sin vida.¿Qué somos?";
        Spanish[43] = "a) Cajas";
        Spanish[44] = "b) Cámaras";
        Spanish[45] = "c) Hojas";
        Spanish[46] = "Guardado en la galería";
        Spanish[47] = "OOPS! \nVuelve a intentarlo!";
        Spanish[48] = "Lee nuestras políticas de privacidad";
        Spanish[49] = "Fred quiere comprarse una bici nueva, ¿puedes echarle una mano?";
        Spanish[50] = "Información sobre Realidad Aumentada";
		Spanish[51] = "Esta aplicación usa la cámara para Realidad Aumentada";
        Spanish[52] = "Presta atención a tu alrededor cuando uses la app"; 
        Spanish[53] = "Siempre es mejor contar con un adulto cerca"; 
		Spanish[54] = "Entendido";
		Spanish[55] = "¿Quieres verlo en Play Store?";
		Spanish[56] = "No, gracias";
		Spanish[57] = "Sí, quiero descubrir Barcy";
		Spanish[58] = "Sí, quiero descubrir Chromville Science";
		Spanish[59] = "¡Aún más aventuras por descubrir en Barcy!";
		Spanish[60] = "Explora y estudia el universo acuático de Barcy. ¿Serás capaz de dominar los poderes del agua?";
		Spanish[61] = "¡Sigue la exploración en Chromville Science!";
		Spanish[62] = "Sumérgete en la ciencia con Chromville y disfruta del mejor contenido educativo en Realidad Aumentada.";

    }

    /// <summary>
    /// Scans the table for the current language and takes the entry whose index equals id. With
    /// English selected, id 29 returns English[29]. If id lies outside 0–62, or lenguaje matches
    /// neither language, no branch assigns, and the previous value of the static valor is returned,
    /// which is null before the first successful lookup.
    /// </summary>
    public string CambioLenguaje(int id)
    {
        if (lenguaje == "English")
        {
            for (int i = 0; i <= (English.Length - 1); i++)
            {
                if (id == i)
                {
                    valor = English[i];
                }
            }
        }

        if (lenguaje == "Spanish")
        {
            for (int i = 0; i <= (Spanish.Length - 1); i++)
            {
                if (id == i)
                {
                    valor = Spanish[i];
                }
            }
        }

        return valor;
    }

    // Update is called once per frame
    void Update()
    {
        // Runs every frame, so the sprites follow lenguaje as soon as it changes, at the cost of
        // repeated Find calls. It relies on the named objects existing in the matching scene; Find
        // returning null for PLAY or TextoCustom makes GetComponent throw.
        if(lenguaje == "English")
        {
			if (Application.loadedLevelName == "MenuPrincipal")
			{
				BTN = GameObject.Find("PLAY").GetComponent<Image>();
				BTN.sprite = Play;
				// Only the ImagenYes lookup is null-checked; ImagenNo is assumed present whenever
				// ImagenYes is.
				if (GameObject.Find("ImagenYes") != null)
				{
					YES = GameObject.Find("ImagenYes").GetComponent<Image>();
					YES.sprite = imgyes;
					NO = GameObject.Find("ImagenNo").GetComponent<Image>();
					// The NO image gets imgnot in both languages; only the YES image and the main
					// buttons differ.
					NO.sprite = imgnot;
				}
			}

			// Scene names are compared by exact string through Application.loadedLevelName.
			if (Application.loadedLevelName == "MenuJuegos")
			{
				BTN = GameObject.Find("TextoCustom").GetComponent<Image>();
				BTN.sprite = Customize;
			}
		}

        if (lenguaje == "Spanish")
        {
			if (Application.loadedLevelName == "MenuPrincipal")
			{
				BTN = GameObject.Find("PLAY").GetComponent<Image>();
				BTN.sprite = Jugar;
				if (GameObject.Find("ImagenYes") != null)
				{
					YES = GameObject.Find("ImagenYes").GetComponent<Image>();
					YES.sprite = imgsi;
					NO = GameObject.Find("ImagenNo").GetComponent<Image>();
					NO.sprite = imgnot;
				}
			}

			if (Application.loadedLevelName == "MenuJuegos")
			{
				BTN = GameObject.Find("TextoCustom").GetComponent<Image>();
				BTN.sprite = Personalizar;
			}

        }
    }
}
