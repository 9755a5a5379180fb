/*
 * Holds static fields that scripts read and write directly, with no instance needed. In this code,
 * ClickColliderLibros reads ancho and alto to place its centred button.
 */
using UnityEngine;

public class General : MonoBehaviour 
{
    public static bool mute=false;

    public static bool pulsadoLimpiar=false;




    public static bool mover;

    public static bool perspectivaOptima;
    public static string LaminaCapturada;

    public static Vector3 vertice1, vertice2, vertice3, vertice4;
    public static Transform objetoSeleccionInvento;
    public static Transform padreSeleccionInvento;
    public static string NombreNavePulsado;

    public static int EstadoDesplegador;
    public static int EstadoDesplegadorAPPS;
    public static int EstadoVisor;

    public static float tiempo;
    public static string EscenaPulsada;
    public static bool Hay3D;


    public static bool hayCaptura;
    public static bool aparecer;
    public static bool foto;
    public static bool activo;
    public static bool desaparecer;
    public static bool limpio;
    public static bool activado;
    public static bool PrimeravezLogueo;


    public static Texture2D imgTextura;
    public static Texture2D imgCaptura;
    public static string NombreLaminaCaptura;
    public static string NombreEscenaActual;
    public static bool optimo, capturame, capturando;
    public static bool sonidoGeneral = true;

    public static int cuentaObjetosNave;
    /// <summary>
    /// Set once, when the class is first used, from the screen size at that moment; later
    /// resolution or orientation changes are not picked up here.
    /// </summary>
    public static float ancho = Screen.width, alto = Screen.height;

    public static bool pagado;


    public static int Nino;
    public static int Reciclaje;
    public static int Rana;
    public static int Planta;
    public static int Planetas;
    public static int Paisaje;
    public static int Maquina;
    public static int cambioestado;
}
