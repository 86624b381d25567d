/*
 * Speech cloud that appears with a number as its text when Mostrar is called, and disappears when
 * its object is deactivated.
 */
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.SceneManagement;

public class nube : MonoBehaviour
{
    public Text txtexto;

    void Start()
    {
        
    }

    void Update()
    {
        
    }

    public void Mostrar(int n)
    {
        gameObject.SetActive(true);
        txtexto.text = "" + n;
    }

    public void Ocultar()
    {
        gameObject.SetActive(false);
    }

}
