using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DragonBones;
using static DragonBones.UnityFactory;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;


public class ResetAnimation : MonoBehaviour, IPointerDownHandler
{
    private const string normalanimation = "normal";
  
    public UnityArmatureComponent animacionn;
    Armature armature;

    [SerializeField, HideInInspector]
    private UnityDragonBonesData data;

    [HideInInspector]
    public string factory;
   

    public bool animar;

    public float contador;
    public string OnMouse = "squat";

    /// <summary>
    /// True while a tap's lock runs; further taps are ignored until it clears.
    /// </summary>
    bool bloqueado;
    void Start()
    {
      
        AudioSource asp = GetComponent<AudioSource>();
        UnityFactory.factory.autoSearch = true;
        // The data must be loaded before the armature named by factory can be built from it.
        UnityFactory.factory.LoadData(data);
        // Create
        animacionn = UnityFactory.factory.BuildArmatureComponent(factory, null, null, null, gameObject);

    }


  

    public void OnPointerDown(PointerEventData eventData)
    {
        if (!bloqueado)
        {
            // StartCoroutine runs up to its first yield at once, so bloqueado is already true before
            // Play starts; contador is the lock length in seconds.
            StartCoroutine(comenzarAnimacion(OnMouse, contador));
            animacionn.animation.Play(OnMouse);
            
        }
       
    }

    /// <summary>
    /// Holds the tap lock for segundos seconds; zero still lasts until the next frame.
    /// </summary>
    public IEnumerator comenzarAnimacion(string animacion, float segundos)
    {
        
        bloqueado = true;


        yield return new WaitForSeconds(segundos);
        

        bloqueado = false;
       
       
        
    }

}
