/*
 * Runs the game from its first scene for each test and drives it with the same one-line commands
 * the example reads from standard input. Each test reads the commands' printed output and the
 * scene's objects to check one job. The constructor loads StevenIntro, and most tests first press
 * the scene button that loads juego.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The stand-ins' state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The jobs of shared/jobs.md, each from the program's start, through its scenes and its input.
/// </summary>
public class Trabajos
{
    readonly StringWriter salida = new();

    public Trabajos()
    {
        // Redirected before Iniciar, so that the first scene's "escena StevenIntro" line also
        // lands in salida.
        Console.SetOut(salida);
        Programa.Iniciar();
    }

    string Ejecutar(string linea)
    {
        // Cleared first, so that the returned text holds only this command's lines and the frames
        // that Programa runs after it.
        salida.GetStringBuilder().Clear();
        Programa.Ejecutar(linea);
        return salida.ToString();
    }

    /// <summary>
    /// The label at els.numero, which is the one Elsa names in the cloud, so clicking it scores a
    /// hit.
    /// </summary>
    static string Acierto() => "" + VG.dian.num[VG.els.numero];

    /// <summary>
    /// The label at the next index, wrapping 9 to 0, which is never the one Elsa named, so clicking
    /// it is a miss.
    /// </summary>
    static string Fallo() => "" + VG.dian.num[(VG.els.numero + 1) % 10];

    [Fact]
    public void DianaRepartelasEtiquetas()
    {
        // Build index 1 is juego; the scene loads at the start of the next frame, which Programa's
        // Correr runs.
        Ejecutar("Echenas.LaunchSceneOnButtonClick 1");
        // The ten labels are 1 to 10 in some order, so sorting them must give exactly that range.
        Assert.Equal(Enumerable.Range(1, 10), VG.dian.num.OrderBy(n => n));
        Assert.Equal(VG.dian.num.Select(n => "" + n), VG.dian.txnum.Select(t => t.text));
    }

    [Fact]
    public void ElsaNombraOtraDianaEnLaNube()
    {
        Ejecutar("Echenas.LaunchSceneOnButtonClick 1");
        Assert.True(VG.els.nub.gameObject.activeSelf);
        Assert.Equal(Acierto(), VG.els.nub.txtexto.text);
        Ejecutar("juego.Inicio");
        Assert.False(VG.els.nub.gameObject.activeSelf);
        // Decide is random, so fifty calls give the rule many chances to fail: it never names the
        // same target twice in a row.
        for (int i = 0; i < 50; i++)
        {
            int anterior = VG.els.numero;
            VG.els.Decide();
            Assert.NotEqual(anterior, VG.els.numero);
        }
    }

    [Fact]
    public void LanzaALaDianaDeLaCurva()
    {
        Ejecutar("Echenas.LaunchSceneOnButtonClick 1");
        var lanza = VG.lanza;
        Assert.Equal((0, "lanzamiento0"), (lanza.cont, lanza.anim.estado));
        Assert.True(lanza.estal.gameObject.activeSelf && lanza.curv.img1.enabled);
        Assert.Equal((0.0f, 1.0f), (VG.jg.anim.speed, lanza.curv.anim.speed));
        string etiqueta = Fallo();
        // A number command moves the curve to that label's index and presses the mouse; the clip's
        // step then prints the throw's result.
        Assert.Contains("tiro " + etiqueta + ": fallo", Ejecutar(etiqueta));
        Assert.Equal(Array.IndexOf(VG.dian.num, int.Parse(etiqueta)), lanza.numero);
        // Nothing stayed stopped: the next throw is counted and its curve shows.
        Assert.Equal(1, lanza.cont);
        Assert.True(lanza.curv.img1.enabled);
    }

    [Fact]
    public void AciertoCambiaLaPoseYAceleraLaCurva()
    {
        Ejecutar("Echenas.LaunchSceneOnButtonClick 1");
        var els = VG.els;
        Assert.Contains(": acierto, pose 1", Ejecutar(Acierto()));
        Assert.Same(els.poses[1], els.img.sprite);
        Assert.Equal(new[] { false, true, false }, els.elsas.Select(e => e.activeSelf));
        Assert.False(els.magia.activeSelf);
        // A hit raises the curve's speed from the fresh scene's 1.0 to 1.2.
        Assert.Equal(1.2f, VG.jg.curv.vel, 0.001f);
        Assert.Equal(0, VG.lanza.cont);
        // A hit with poses left doesn't win.
        Assert.False(VG.jg.fin.activeSelf);
        // At elsa's default durations, 0.5 each, the second wait is zero and the game still resumes.
        els.duracioncambio = els.duraciontotal = 0.5f;
        Assert.Contains(": acierto, pose 2", Ejecutar(Acierto()));
        Assert.True(VG.lanza.curv.img1.enabled);
    }

    [Fact]
    public void LaUltimaPoseGana()
    {
        Ejecutar("Echenas.LaunchSceneOnButtonClick 1");
        Ejecutar(Acierto());
        Ejecutar(Acierto());
        // After the third hit, "fin" is the last line printed.
        Assert.EndsWith("fin" + Environment.NewLine, Ejecutar(Acierto()));
        Assert.True(VG.jg.fin.activeSelf);
        Assert.Equal(0.0f, VG.jg.anim.speed);
        // A click while the curve is hidden throws nothing.
        int numero = VG.lanza.numero;
        // Fin is shown and juego's speed is 0, so Espera already holds and Correr runs a single
        // frame that prints nothing.
        Assert.Equal("", Ejecutar(Fallo()));
        Assert.Equal(numero, VG.lanza.numero);
    }

    [Fact]
    public void QuintoFalloSeguidoPierde()
    {
        Ejecutar("Echenas.LaunchSceneOnButtonClick 1");
        for (int i = 0; i < 4; i++)
        {
            Ejecutar(Fallo());
        }
        Assert.False(VG.jg.gameover.activeSelf);
        var jg = VG.jg;
        // Four misses leave gameover hidden; the fifth miss in a row prints "game over" last.
        Assert.EndsWith("game over" + Environment.NewLine, Ejecutar(Fallo()));
        Assert.True(jg.gameover.activeSelf);
        Assert.Equal(0.0f, jg.anim.speed);
        // Reseteo reloads juego once its object starts.
        Assert.Contains("escena juego", Ejecutar("wait 0"));
        Assert.NotSame(jg, VG.jg);
    }

    [Fact]
    public void ReinicioPoseYReiniciarJuego()
    {
        Ejecutar("Echenas.LaunchSceneOnButtonClick 1");
        Ejecutar(Acierto());
        var jg = VG.jg;
        Ejecutar("elsa.ReinicioPose");
        Assert.Equal(0, VG.els.pose);
        Assert.Equal(new[] { true, false, false }, VG.els.elsas.Select(e => e.activeSelf));
        Assert.Equal(1.0f, jg.anim.speed);
        // The reload makes new objects, so pose and curve speed start over at 0 and 1.0.
        Assert.Contains("escena juego", Ejecutar("juego.ReiniciarJuego"));
        Assert.NotSame(jg, VG.jg);
        Assert.Equal((0, 1.0f), (VG.els.pose, VG.jg.curv.vel));
    }

    [Fact]
    public void BotonDeEscenaCargaPorIndice()
    {
        // The build list has two scenes, so index 2 is rejected and the active scene stays as it
        // was.
        Assert.Contains("no se carga", Ejecutar("Echenas.LaunchSceneOnButtonClick 2"));
        Assert.Equal("StevenIntro", SceneManager.GetActiveScene().name);
        Ejecutar("Echenas.LaunchSceneOnButtonClick 1");
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void BotonesDeVentana()
    {
        // Each button with the window it must leave; the whole tuple is compared at once, the
        // button's name included.
        var pasos = new (string boton, int ancho, int alto, bool completa)[]
        {
            ("resolution1", 380, 600, false),
            ("resolution2", 380, 600, true),
            ("resolution5", 1080, 1920, false),
            ("resolution4", 1280, 720, false),
        };
        foreach (var paso in pasos)
        {
            Ejecutar("Resolution." + paso.boton);
            Assert.Equal(paso, (paso.boton, Screen.width, Screen.height, Screen.fullScreen));
        }
        // In StevenIntro this button loads that scene again, which prints its name.
        Assert.Contains("escena StevenIntro", Ejecutar("Resolution.resolution3"));
        // In juego the Resolution is enabled, and its Update keeps 1280x720 windowed.
        Ejecutar("Echenas.LaunchSceneOnButtonClick 1");
        Ejecutar("Resolution.resolution1");
        Assert.Equal((1280, 720, false), (Screen.width, Screen.height, Screen.fullScreen));
    }

    [Fact]
    public void EnlacesDeApoyo()
    {
        var metodos = typeof(Enemy).GetMethods().Where(m => m.Name.StartsWith("abrirweb")).ToList();
        var lineas = metodos.Select(m => Ejecutar("Enemy." + m.Name)).ToList();
        // Every abrirweb method must print a different line.
        Assert.Equal(10, lineas.Distinct().Count());
        foreach (var (metodo, linea) in metodos.Zip(lineas))
        {
            // Methods whose name contains Mobil must open the link through ExternalEval; all
            // others must go through OpenURL.
            Assert.StartsWith(metodo.Name.Contains("Mobil") ? "ExternalEval window.open(\"https://" : "OpenURL https://", linea);
        }
    }

    [Fact]
    public void ToqueAgachaYBloquea()
    {
        Assert.Equal("Steven", Programa.Buscar<ResetAnimation>().animacionn.armature.name);
        Assert.Equal("Steven plays squat" + Environment.NewLine, Ejecutar("tap"));
        // A second tap straight after the first plays nothing.
        Assert.Equal("", Ejecutar("tap"));
        // Lets ten frames of 0.1 s pass before the next tap.
        Ejecutar("wait 1");
        Assert.Equal("Steven plays squat" + Environment.NewLine, Ejecutar("tap"));
    }
}
