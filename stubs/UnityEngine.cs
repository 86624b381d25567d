// Stand-in for the Unity engine (UnityEngine and its UI, SceneManagement and EventSystems parts), not the
// engine itself: only the members that the game's scripts, the example and the tests call. Motor runs the
// frames as the engine does; everything else keeps plain values. It renders nothing and plays no clips.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class SerializeField : Attribute { }

    public class HideInInspector : Attribute { }

    public class GameObject
    {
        public string name;
        public readonly List<Component> componentes = new();

        public GameObject(string name)
        {
            this.name = name;
            Motor.objetos.Add(this);
        }

        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var componente = new T { gameObject = this };
            componentes.Add(componente);
            return componente;
        }

        public T GetComponent<T>() => componentes.OfType<T>().FirstOrDefault();
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool despierto, iniciado;

        public void StartCoroutine(IEnumerator routine) => Motor.Seguir(routine);

        /// <summary>
        /// Calls Awake, Start or Update by name, public or private, as the engine does.
        /// </summary>
        internal void Llamar(string metodo)
        {
            GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
        }
    }

    public class Animator : Behaviour
    {
        public float speed = 1.0f;
        /// <summary>
        /// The state last given to Play; Rebind clears it.
        /// </summary>
        public string estado;
        readonly Dictionary<string, int> enteros = new();

        public void Play(string stateName) => estado = stateName;

        public void Rebind() => estado = null;

        public void SetInteger(string name, int value) => enteros[name] = value;

        public int GetInteger(string name) => enteros.GetValueOrDefault(name);
    }

    public class AudioSource : Behaviour { }

    public class Sprite { }

    public class WaitForSeconds
    {
        internal readonly float segundos;

        public WaitForSeconds(float seconds) => segundos = seconds;
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public static class Random
    {
        static readonly System.Random azar = new();

        public static int Range(int minInclusive, int maxExclusive) => azar.Next(minInclusive, maxExclusive);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);

        public static void ExternalEval(string script) => Console.WriteLine("ExternalEval " + script);
    }

    public static class Screen
    {
        public static int width = 1280, height = 720;
        public static bool fullScreen;

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
            fullScreen = fullscreen;
        }
    }

    public static class Input
    {
        static bool pulsado, abajo;

        public static bool GetMouseButtonDown(int button) => button == 0 && abajo;

        /// <summary>
        /// The player presses the mouse: GetMouseButtonDown(0) is true during the next frame only.
        /// </summary>
        public static void Pulsar() => pulsado = true;

        internal static void Avanzar()
        {
            abajo = pulsado;
            pulsado = false;
        }
    }

    /// <summary>
    /// The engine's player loop, one frame a call: the example runs it.
    /// </summary>
    public static class Motor
    {
        /// <summary>
        /// The active scene's objects.
        /// </summary>
        public static readonly List<GameObject> objetos = new();
        static readonly List<(IEnumerator rutina, double hasta, int desde)> rutinas = new();
        static double tiempo;
        static int fotograma;

        public static void Fotograma(float segundos)
        {
            if (SceneManager.cargando)
            {
                objetos.Clear();
                rutinas.Clear();
                SceneManager.Abrir();
            }
            fotograma++;
            tiempo += segundos;
            Time.deltaTime = segundos;
            Input.Avanzar();
            foreach (var c in Activos())
            {
                if (!c.despierto && c.gameObject.activeSelf)
                {
                    c.despierto = true;
                    c.Llamar("Awake");
                }
            }
            foreach (var c in Activos())
            {
                if (!c.iniciado && c.enabled && c.gameObject.activeSelf)
                {
                    c.iniciado = true;
                    c.Llamar("Start");
                }
            }
            foreach (var c in Activos())
            {
                if (c.iniciado && c.enabled && c.gameObject.activeSelf)
                {
                    c.Llamar("Update");
                }
            }
            foreach (var r in rutinas.ToList())
            {
                if (r.desde < fotograma && tiempo >= r.hasta)
                {
                    rutinas.Remove(r);
                    Seguir(r.rutina);
                }
            }
        }

        static List<MonoBehaviour> Activos() => objetos.Where(o => o.activeSelf).SelectMany(o => o.componentes).OfType<MonoBehaviour>().ToList();

        /// <summary>
        /// Runs the coroutine to its next yield; a WaitForSeconds resumes it after that much frame time,
        /// anything else at the next frame.
        /// </summary>
        internal static void Seguir(IEnumerator rutina)
        {
            if (rutina.MoveNext())
            {
                rutinas.Add((rutina, tiempo + ((rutina.Current as WaitForSeconds)?.segundos ?? 0), fotograma));
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
        public string name;
    }

    public static class SceneManager
    {
        /// <summary>
        /// The build's scene list, in build order: each name with the code that fills that scene.
        /// </summary>
        public static readonly List<(string nombre, Action llenar)> escenas = new();
        static int activa = -1, pendiente = -1;

        /// <summary>
        /// A scene is asked for and loads at the start of the next frame.
        /// </summary>
        public static bool cargando => pendiente >= 0;

        public static Scene GetActiveScene() => new Scene { buildIndex = activa, name = escenas[activa].nombre };

        public static void LoadScene(int sceneBuildIndex) => Pedir(sceneBuildIndex, sceneBuildIndex);

        public static void LoadScene(string sceneName) => Pedir(escenas.FindIndex(e => e.nombre == sceneName), sceneName);

        static void Pedir(int indice, object escena)
        {
            if (indice >= 0 && indice < escenas.Count)
            {
                pendiente = indice;
            }
            else
            {
                Console.WriteLine("La escena " + escena + " no está en la lista del build: no se carga");
            }
        }

        internal static void Abrir()
        {
            activa = pendiente;
            pendiente = -1;
            Console.WriteLine("escena " + escenas[activa].nombre);
            escenas[activa].llenar();
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite;
    }

    public class Text : Behaviour
    {
        public string text;
    }

    public class RectMask2D : Behaviour { }
}

namespace UnityEngine.EventSystems
{
    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public class PointerEventData { }
}
