/*
 * Opens external web pages from UI button handlers, with two variants for each target. The Mobil
 * variants run a JavaScript window.open in the page hosting a WebGL build, through
 * Application.ExternalEval. The PC variants hand the address to the system through
 * Application.OpenURL. The methods share no state and can be called in any order.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Enemy : MonoBehaviour
{
    void Start()
    {
    }

    void Update()
    {
    }

    public void abrirwebMobilWeb()
    {
        // The script text is evaluated by the hosting browser page, so it only has an effect when
        // the game runs inside a web page.
        Application.ExternalEval("window.open(\"https://studio.example/support\")");
    }

    public void abrirwebPC()
    {
        Application.OpenURL("https://studio.example/support/");
    }

    public void abrirwebMobilWebIxvalio()
    {
        Application.ExternalEval("window.open(\"https://artist-one.example/profile\")");
    }

    public void abrirwebPCIxvalio()
    {
        Application.OpenURL("https://artist-one.example/profile/");
    }

    public void abrirwebMobilBelbevio()
    {
        Application.ExternalEval("window.open(\"https://artist-two.example/profile\")");
    }

    public void abrirwebPCBelbevio()
    {
        Application.OpenURL("https://artist-two.example/profile/");
    }

    public void abrirwebMobilNorsavel()
    {
        Application.ExternalEval("window.open(\"https://artist-three.example/profile\")");
    }

    public void abrirwebPCIsNorsavel()
    {
        Application.OpenURL("https://artist-three.example/profile/");
    }

    public void abrirwebMobilVirtual()
    {
        Application.ExternalEval("window.open(\"https://artist-four.example/profile\")");
    }

    public void abrirwebPCIsVirtual()
    {
        Application.OpenURL("https://artist-four.example/profile/");
    }
}
