/*
 * Static links to the single game objects, each set in that class's Awake, so any script can reach
 * them once Awake has run.
 */
using UnityEngine;


public class VG : MonoBehaviour
{
    public static lanzamiento lanza;
    public static diana dian;
    public static elsa els;
    public static juego jg;

    void Start()
    {
        
    }

    void Update()
    {
        
    }
}
