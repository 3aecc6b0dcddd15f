/*
 * Runs a tap-order puzzle: the four sayi handlers record fixed values in Siralama_Tiklanan, and
 * Update calls TepeScript.DOGRU on each frame where that list equals the expected Siralama.
 */
using System.Collections.Generic;
using System.Linq;

using UnityEngine;
public class Soru_43 : MonoBehaviour {

    public GameObject Tepe;
    public Tepe TepeScript;


    List<int> Siralama = new List<int>();
    List<int> Siralama_Tiklanan = new List<int>();

    private void Start()
    {
        // Here the order follows the buttons: 9 sayi1, 48 sayi2, 67 sayi3, 96 sayi4. Tapping sayi1
        // to sayi4 in sequence wins, and any other tap leaves the lists unequal for good.
        Siralama.Add(9);
        Siralama.Add(48);
        Siralama.Add(67);
        Siralama.Add(96);
    }

    private void Update()
    {
        if (Tepe == null)
        {
            Tepe = GameObject.FindGameObjectWithTag("tepe");
            TepeScript = Tepe.GetComponent<Tepe>();
        }

        if (Siralama.SequenceEqual(Siralama_Tiklanan))
        {
            TepeScript.DOGRU();
        }
    }

    //----------------

    public void sayi1()
    {
        Siralama_Tiklanan.Add(9);
    }

    public void sayi2()
    {
        Siralama_Tiklanan.Add(48);
    }

    public void sayi3()
    {
        Siralama_Tiklanan.Add(67);
    }

    public void sayi4()
    {
        Siralama_Tiklanan.Add(96);
    }
}
