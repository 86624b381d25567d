/*
 * Button handlers switch the window size, the fullscreen mode or the scene, and Update reapplies
 * 1280 by 720 windowed on every frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Resolution : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // This runs each frame, so a size set by resolution1 or resolution5 holds only until the
        // next Update.
        Screen.SetResolution(1280, 720, true);
        Screen.fullScreen = false;
    }

    public void resolution1()
    {

        Screen.SetResolution(380, 600, true);
        Screen.fullScreen = false;
    }
    public void resolution2()
    {
        Screen.fullScreen = true;
    }

    public void resolution3()
    {
        // The scene is loaded by name, so it must be listed in the build settings.
        SceneManager.LoadScene("StevenIntro");
    }

    public void resolution4()
    {
        Screen.SetResolution(1280, 720, true);
        Screen.fullScreen = false;
    }


    public void resolution5()
    {
        Screen.SetResolution(1080, 1920, true);
        Screen.fullScreen = false;
    }

}
