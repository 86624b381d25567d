/*
 * Start launches a coroutine that waits tiempo seconds twice, so 2 times tiempo in all, for
 * example 3 seconds when tiempo is 1.5.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class falsemask : MonoBehaviour
{
    public float tiempo;
    public RectMask2D rectmask2d;

    void Start()
    {
        StartCoroutine(Esperar());
    }

    void Update()
    {
        
    }
    IEnumerator Esperar()
    {
        yield return new WaitForSeconds(tiempo);
       
        yield return new WaitForSeconds(tiempo);

    }
    
}
