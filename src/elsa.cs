/*
 * Drives the character's poses and the number she asks for. Decide picks a slot and shows that
 * slot's number in the cloud. SiguientePose starts a two-stage timer: in estado 1 it waits
 * duracioncambio, then swaps the sprite and the active object. In estado 2 it waits the rest of
 * duraciontotal, then hides the magic and resumes juego's animator.
 */
using UnityEngine;
using UnityEngine.UI;

public class elsa : MonoBehaviour
{
    public Image img;
    public Sprite[] poses;
    public GameObject[] elsas;
    public nube nub;

    public int numero;
    public int pose;
    public GameObject magia;

    public float duracioncambio = 0.5f;
    public float duraciontotal = 0.5f;
    public float tiempo;
    int estado;
    void Awake()
    {
        VG.els = this;
    }

    
    void Start()
    {
        
    }

    
    void Update()
    {
        if (estado > 0)
        {
            tiempo -= Time.deltaTime;
            if (tiempo <= 0.0f)
            {
                if (estado == 2)
                {
                    magia.SetActive(false);
                    VG.jg.Continuar();
                    estado = 0;
                }
                if (estado == 1)
                {
                    if (pose < poses.Length)
                    {
                        img.sprite = poses[pose];
                        EscojerElsa(pose);
                    }
                    // With the defaults of 0.5 and 0.5 this is 0, so stage 2 finishes on the next
                    // frame.
                    tiempo = duraciontotal - duracioncambio;
                    estado = 2;
                }
            }
        }
    }

    public void Decide()
    {
        int n=numero;
        // Redraws until the slot differs from the previous one, so the same number is never asked
        // twice in a row.
        do
        {
            numero = Random.Range(0, 10);
        } while (numero == n);
        nub.Mostrar(VG.dian.num[numero]);
    }

    public void Callar()
    {
        nub.Ocultar();
    }

    public void SiguientePose()
    {
        // pose stops at poses.Length, which juego.Actualizar reads as the final pose reached.
        if (pose < poses.Length)
        {
            pose++;
        }
        if (pose < poses.Length)
        {
            magia.SetActive(true);
        }
        tiempo = duracioncambio;
        estado = 1;
    }

    public void EscojerElsa(int ne)
    {
        for (int i=0; i < elsas.Length; i++)
        {
            elsas[i].SetActive(false);
        }
        elsas[ne].SetActive(true);
    }

    public void ReinicioPose()
    {
        if (pose != 0)
        {
            EscojerElsa(0);
            VG.jg.Continuar();
            pose = 0;
        }
        VG.jg.Continuar();
    }
}
