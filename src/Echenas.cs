using UnityEngine;
using UnityEngine.SceneManagement;

public class Echenas : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void LaunchSceneOnButtonClick( int index)
    {
        // index is the build-settings position, not a name; an index outside that list fails to
        // load.
        SceneManager.LoadScene(index);
    }

}
