/*
 * Central game controller, reached as VG.jg. Its step methods pause the main animator by setting
 * its speed to 0. Continuar sets the speed back to 1 once elsa, estalactita or lanzamiento
 * finishes its part. CompararResultado and Actualizar compare lanzamiento's thrown slot with
 * elsa's chosen slot to advance, win or lose.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class juego : MonoBehaviour
{
    public Animator anim;
    public diana dian;
    public curva curv;
    public nube nub;
    public int numero;
    public GameObject gameover;
    public GameObject fin;
    void Awake()
    {
        VG.jg = this;
    }

    void Start()
    {
        Empezar();
    }

    void Update()
    {
        
    }

    public void Empezar()
    {
        curv.vel = 1.0f;
    }

    public void ReiniciarJuego()
    {
        // Reloading the scene runs every Awake again, which rebuilds the VG links.
        SceneManager.LoadScene("juego");
    }

    public void Inicio()
    {
        VG.els.Callar();
    }

    public void CompararResultado()
    {
        anim.speed = 0.0f;
        if (VG.els.numero == VG.lanza.numero)
        {
            VG.els.SiguientePose();
            // Each hit speeds up the curve: after three hits vel is 1.6.
            curv.vel += 0.2f;
        }
        else
        {
            Continuar();
        }
    }

    public void Actualizar()
    {
        if (VG.els.numero== VG.lanza.numero)
        {
            if (VG.els.pose < VG.els.poses.Length)
            {
                VG.lanza.Reinicio();
            }
            else
            {
                fin.SetActive(true);
                anim.speed = 0.0f;
            }
        }
        else
        {
            // Game over shows only when a miss happens while lanzamiento's counter is exactly 4.
            if (VG.lanza.cont ==4)
            {
                gameover.SetActive(true);
                anim.speed = 0.0f;
            }
        }
    }

    public void ColocarEstalactita()
    {
        anim.speed = 0.0f;
        VG.lanza.ColocarEstalactita();
    }

    public void QuitarEstalactita()
    {
        anim.speed = 0.0f;
        VG.lanza.QuitarEstalactita();
    }

    public void ElsaDecide()
    {
        VG.els.Decide();
    }

    public void MostrarCurva()
    {
        anim.speed = 0.0f;
        VG.lanza.MostrarCurva();
    }

    public void Continuar()
    {
        anim.speed = 1.0f;
    }
}
