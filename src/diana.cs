/*
 * Deals the numbers 1 to 10 at random onto ten target slots and shows each one on its text; elsa
 * reads num by slot index, and txnum needs ten entries.
 */
using UnityEngine;
using UnityEngine.UI;

public class diana : MonoBehaviour
{
    
    public int[] num = new int[10];
    public Text[] txnum;

    void Awake()
    {
        VG.dian = this;
    }

    
    void Start()
    {
        Iniciar();
    }

    
    void Update()
    {
        
    }

    void Iniciar()
    {
        int n,cont,i;
        for (i = 0; i < 10; i++)
        {
            num[i] = 0;
        }
        cont = 0;
        i = 0;
        while (i<10)
        {
            // A draw that lands on a filled slot is retried; after 200 draws the method gives up,
            // leaving the remaining slots at 0 with their old text.
            n = Random.Range(0, 10);
            cont++;
            if (cont == 200)
            {
                Debug.Log("rompeciclos " + i);
                return;
            }
            if (num[n] == 0)
            {
                num[n] = i + 1;
                txnum[n].text = "" + num[n];
                i++;
            }
        }
    }
}
