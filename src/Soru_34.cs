/*
 * Runs a tap-order puzzle: the sayi handlers append fixed values to Siralama_Tiklanan, and Update
 * calls TepeScript.DOGRU on any frame where that list equals Siralama element by element.
 */
using System.Collections.Generic;
using System.Linq;

using UnityEngine;
public class Soru_34 : MonoBehaviour {

    public GameObject Tepe;
    public Tepe TepeScript;
    


    List<int> Siralama = new List<int>();
    List<int> Siralama_Tiklanan = new List<int>();


    void Start () {

        // The values map to buttons as 51 sayi1, 48 sayi4, 50 sayi2 and 49 sayi3, so the winning
        // tap order is sayi1, sayi4, sayi2, sayi3.
        Siralama.Add(51);
        Siralama.Add(48);
        Siralama.Add(50);
        Siralama.Add(49);
    }
	
	// Update is called once per frame
	void Update () {
		if(Tepe==null)
        {
            Tepe = GameObject.FindGameObjectWithTag("tepe");
            TepeScript = Tepe.GetComponent<Tepe>();
        }

        if(Siralama.SequenceEqual(Siralama_Tiklanan))
        {
            TepeScript.DOGRU();
        }
	}
    
    public void sayi1()
    {
        Siralama_Tiklanan.Add(51);
    }

    public void sayi2()
    {
        Siralama_Tiklanan.Add(50);
    }

    public void sayi3()
    {
        Siralama_Tiklanan.Add(49);
    }

    public void sayi4()
    {
        Siralama_Tiklanan.Add(48);
    }
}
