/*
 * Animates the thrown stalactite. Lanzar feeds the aimed slot to the first animator, and Enterro
 * plays the hit or the miss clip on the second. Destruir plays the breaking clip, then resumes
 * juego's animator once tiempo runs down.
 */
using UnityEngine;

public class estalactita : MonoBehaviour
{
    public Animator anim;
    public Animator anim2;

    public float tiempo;
    void Start()
    {
        
    }

    void Update()
    {
        if (tiempo > 0.0f)
        {
            tiempo -= Time.deltaTime;
            if (tiempo <= 0.0f)
            {
                VG.jg.Continuar();
            }
        }
    }

    public void Enterro()
    {
        // Rebind returns the animator to its default state, so the clip starts fresh.
        anim2.Rebind();
        if (VG.lanza.numero == VG.els.numero)
        {
            anim2.Play("estalactita2B");
        }
        else
        {
            anim2.Play("estalactita2M");
        }
        VG.jg.Continuar();
    }

    public void Lanzar(int n)
    {
        anim.SetInteger("valor", n);
    }

    public void Destruir()
    {
        anim2.Rebind();
        anim2.Play("estalactita2destruida");
        tiempo = 0.2f;
    }

    public void Mostrar()
    {
        gameObject.SetActive(true);
        anim.SetInteger("valor", -1);
        anim.Rebind();
        anim.Play("estalactitaIdle");
        tiempo = 0.0f;
    }
}
