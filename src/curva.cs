/*
 * Shows or hides the aiming curve's two images and controls its animator speed; lanzamiento reads
 * posicion when the player clicks.
 */
using UnityEngine;
using UnityEngine.UI;

public class curva : MonoBehaviour
{
    public int posicion;
    public float vel = 1.0f;
    public Animator anim;
    public Image img1;
    public Image img2;

    // Start is called before the first frame update
    void Start()
    {
        Ocultar();
    }

    public void Mostrar()
    {
        img1.enabled = true;
        img2.enabled = true;
        // juego raises vel by 0.2 for each correct throw, so the curve moves faster every round.
        anim.speed = vel;
    }

    public void Ocultar()
    {
        img1.enabled = false;
        img2.enabled = false;
    }

    public void Parar()
    {
        anim.speed = 0.0f;
    }
}
