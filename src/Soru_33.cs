/*
 * Runs a tap-order puzzle: each sayi handler appends a fixed value to Siralama_Tiklanan, and on
 * each frame Update compares that list with Siralama and calls TepeScript.DOGRU when they match.
 */
using System.Collections.Generic;
using System.Linq;

using UnityEngine;
public class Soru_33 : MonoBehaviour {

    public GameObject Tepe;
    public Tepe TepeScript;

    List<int> Siralama = new List<int>();
    List<int> Siralama_Tiklanan = new List<int>();


    void Start () {


        Siralama.Add(123);
        Siralama.Add(51);
        Siralama.Add(50);
        Siralama.Add(49);
        Siralama.Add(48);
    }
	
	// Update is called once per frame
	void Update () {
		if(Tepe==null)
        {
            Tepe = GameObject.FindGameObjectWithTag("tepe");
            TepeScript = Tepe.GetComponent<Tepe>();
        }

        // A match needs the taps sayi0, sayi1, sayi2, sayi3, sayi4 in that order. Nothing clears
        // Siralama_Tiklanan, so after a wrong or extra tap the two lists never match again.
        if(Siralama.SequenceEqual(Siralama_Tiklanan))
        {
            TepeScript.DOGRU();
        }
	}


	public void sayi0()
    {
        Siralama_Tiklanan.Add(123);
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
