// The engine's part, and no more: builds the build's scenes as their objects would be set in the inspector,
// runs the frames, fires the animators' events and passes on the player's input, one command a line from
// standard input.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using DragonBones;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Programa
{
    const float paso = 0.1f;

    static void Main()
    {
        Iniciar();
        string linea;
        while ((linea = Console.ReadLine()) != null)
        {
            Ejecutar(linea);
        }
    }

    public static void Iniciar()
    {
        SceneManager.escenas.Clear();
        SceneManager.escenas.Add(("StevenIntro", StevenIntro));
        SceneManager.escenas.Add(("juego", Juego));
        SceneManager.LoadScene(0);
        Correr();
    }

    /// <summary>
    /// A number clicks at the target with that label; "wait S" lets S seconds pass; "tap" touches the
    /// character; "Clase.metodo [N]" is a button that calls that public method of the scene's component.
    /// </summary>
    public static void Ejecutar(string linea)
    {
        var partes = linea.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (partes.Length == 0)
        {
            return;
        }
        var ventana = (Screen.width, Screen.height, Screen.fullScreen);
        if (int.TryParse(partes[0], out int etiqueta))
        {
            // The curve's animation has reached that target when the mouse is pressed.
            var curv = Buscar<curva>();
            int indice = curv == null ? -1 : Array.IndexOf(Buscar<diana>().num, etiqueta);
            if (indice >= 0)
            {
                curv.posicion = indice;
                Input.Pulsar();
            }
        }
        else if (partes[0] == "wait")
        {
            for (int i = (int)Math.Round(float.Parse(partes[1], CultureInfo.InvariantCulture) / paso); i > 0; i--)
            {
                Motor.Fotograma(paso);
            }
        }
        else if (partes[0] == "tap")
        {
            Buscar<ResetAnimation>()?.OnPointerDown(new PointerEventData());
        }
        else
        {
            var nombre = partes[0].Split('.');
            var componente = Motor.objetos.SelectMany(o => o.componentes).FirstOrDefault(c => c.GetType().Name == nombre[0]);
            var metodo = componente?.GetType().GetMethod(nombre[^1]);
            if (metodo == null)
            {
                Console.WriteLine("No hay " + partes[0] + " en la escena");
                return;
            }
            metodo.Invoke(componente, partes.Length > 1 ? new object[] { int.Parse(partes[1]) } : null);
        }
        Correr();
        if (ventana != (Screen.width, Screen.height, Screen.fullScreen))
        {
            Console.WriteLine($"ventana {Screen.width}x{Screen.height}" + (Screen.fullScreen ? ", pantalla completa" : ""));
        }
    }

    public static T Buscar<T>() => Motor.objetos.SelectMany(o => o.componentes).OfType<T>().FirstOrDefault();

    /// <summary>
    /// Runs frames until the scene waits on the player again (a minute of frames at most).
    /// </summary>
    static void Correr()
    {
        int fotogramas = 0;
        do
        {
            Motor.Fotograma(paso);
        } while ((SceneManager.cargando || Buscar<ClipJuego>()?.Espera == false) && ++fotogramas < 600);
    }

    static T Nuevo<T>(string nombre) where T : Component, new() => new GameObject(nombre).AddComponent<T>();

    static void StevenIntro()
    {
        var botones = Nuevo<Echenas>("botones").gameObject;
        botones.AddComponent<Enemy>();
        // Stored disabled, so that its Update doesn't undo the window buttons.
        botones.AddComponent<Resolution>().enabled = false;
        var steven = Nuevo<ResetAnimation>("Steven");
        steven.factory = "Steven";
        steven.contador = 1;
        var data = new UnityDragonBonesData { dataName = "Steven", armatures = { ["Steven"] = new[] { "normal", "squat" } } };
        typeof(ResetAnimation).GetField("data", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(steven, data);
        var mascara = steven.gameObject.AddComponent<falsemask>();
        mascara.tiempo = 1.5f;
        mascara.rectmask2d = steven.gameObject.AddComponent<RectMask2D>();
    }

    static void Juego()
    {
        var dian = Nuevo<diana>("diana");
        dian.txnum = Enumerable.Range(0, 10).Select(i => Nuevo<Text>("num" + i)).ToArray();
        var nub = Nuevo<nube>("nube");
        nub.txtexto = nub.gameObject.AddComponent<Text>();
        var els = Nuevo<elsa>("elsa");
        els.img = els.gameObject.AddComponent<Image>();
        els.poses = new[] { new Sprite(), new Sprite(), new Sprite() };
        els.elsas = Enumerable.Range(0, 3).Select(i => new GameObject("elsa" + i)).ToArray();
        els.nub = nub;
        els.magia = new GameObject("magia");
        els.duracioncambio = 0.4f;
        els.duraciontotal = 1.0f;
        var curv = Nuevo<curva>("curva");
        curv.anim = curv.gameObject.AddComponent<Animator>();
        curv.img1 = curv.gameObject.AddComponent<Image>();
        curv.img2 = curv.gameObject.AddComponent<Image>();
        var estal = Nuevo<estalactita>("estalactita");
        estal.anim = estal.gameObject.AddComponent<Animator>();
        estal.anim2 = estal.gameObject.AddComponent<Animator>();
        var lanza = Nuevo<lanzamiento>("lanzamiento");
        lanza.anim = lanza.gameObject.AddComponent<Animator>();
        lanza.estal = estal;
        lanza.curv = curv;
        var jg = Nuevo<juego>("juego");
        jg.anim = jg.gameObject.AddComponent<Animator>();
        jg.dian = dian;
        jg.curv = curv;
        jg.nub = nub;
        jg.gameover = Nuevo<Reseteo>("gameover").gameObject;
        jg.gameover.SetActive(false);
        jg.fin = new GameObject("fin");
        jg.fin.SetActive(false);
        Nuevo<Resolution>("resolucion");

        Func<bool> corre = () => jg.anim.speed > 0.0f;
        var clip = jg.gameObject.AddComponent<ClipJuego>();
        clip.jg = jg;
        clip.pasos = new (Func<bool>, Action)[]
        {
            (corre, jg.Inicio),
            (corre, () =>
            {
                jg.ElsaDecide();
                Console.WriteLine("nube: " + nub.txtexto.text);
            }),
            (corre, jg.ColocarEstalactita),
            // The end of lanzamiento's clip.
            (() => true, lanza.MostrarEstalactita),
            (corre, jg.MostrarCurva),
            // The end of the icicle's fall, once it is thrown.
            (() => estal.anim.GetInteger("valor") >= 0, estal.Enterro),
            (corre, () =>
            {
                jg.CompararResultado();
                string resultado = estal.anim2.estado == "estalactita2B" ? "acierto" : "fallo";
                Console.WriteLine($"tiro {dian.num[lanza.numero]}: {resultado}, pose {els.pose}, velocidad {curv.vel:0.0}");
            }),
            (corre, jg.QuitarEstalactita),
            (corre, () =>
            {
                jg.Actualizar();
                if (jg.fin.activeSelf)
                {
                    Console.WriteLine("fin");
                }
                if (jg.gameover.activeSelf)
                {
                    Console.WriteLine("game over");
                }
            }),
        };
    }
}

/// <summary>
/// juego's Animator clip, as its events call the scripts: one event a frame, juego's own only while its
/// anim.speed is above 0, and again from the start after the last.
/// </summary>
public class ClipJuego : MonoBehaviour
{
    public juego jg;
    public (Func<bool> listo, Action evento)[] pasos;
    int siguiente;

    /// <summary>
    /// The scene waits on the player: the curve shows, or the game stopped at fin or gameover.
    /// </summary>
    public bool Espera => jg.curv.img1.enabled || (jg.fin.activeSelf || jg.gameover.activeSelf) && jg.anim.speed == 0.0f;

    void Start()
    {
        Console.WriteLine("dianas: " + string.Join(" ", jg.dian.num));
    }

    void Update()
    {
        var (listo, evento) = pasos[siguiente];
        if (listo())
        {
            siguiente = (siguiente + 1) % pasos.Length;
            evento();
        }
    }
}
