using UnityEngine;
using UnityEngine.SceneManagement;

public class Reseteo : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Reloads whichever scene is active, by build index, as soon as this object starts.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
