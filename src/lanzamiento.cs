/*
 * Handles the throw. While the curve is visible, a left click copies curv.posicion into numero,
 * sends it to estalactita and hides the curve. cont and numero start at -1 and return there in
 * Reinicio.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class lanzamiento : MonoBehaviour
{
    public Animator anim;
    public estalactita estal;
    public curva curv;
    public int cont = -1;
    public int numero = -1;
    public bool jugar;

    void Awake()
    {
        VG.lanza = this;
    }

    void Start()
    {
        Inicio();
    }

    void Update()
    {
        // Lanzar hides the curve, which closes this check, so each showing of the curve takes one
        // click.
        if (curv.img1.enabled)
        {
            if (Input.GetMouseButtonDown(0))
            {
                Lanzar();
            }
        }
    }

    public void Inicio()
    {
        estal.gameObject.SetActive(false);
        curv.Ocultar();
    }

    public void Comenzar()
    {
        cont++;
        estal.gameObject.SetActive(true);        
        curv.Mostrar();
        jugar = true;
    }

    public void Lanzar()
    {
        numero = curv.posicion;
        estal.Lanzar(curv.posicion);
        curv.Ocultar();
    }

    public void ColocarEstalactita()
    {
        cont++;
        // With cont at -1, the first call plays "lanzamiento0", so those numbered states must
        // exist in the animator.
        anim.Play("lanzamiento" + cont);
        estal.gameObject.SetActive(false);
    }

    public void QuitarEstalactita()
    {
        estal.Destruir();
    }

    public void Reinicio()
    {
        estal.gameObject.SetActive(false);
        cont = -1;
        numero = -1;
        anim.Play("lazamientoIdle");

    }

    public void MostrarEstalactita()
    {
        estal.Mostrar();
        VG.jg.Continuar();
    }

    public void MostrarCurva()
    {
        curv.Mostrar();
        jugar = true;
    }

    
}
