/*
 * Checks a typed answer: gonder reads the text in input_alani and calls TepeScript.DOGRU for "T"
 * or TepeScript.YANLIS for other text. Update finds the "tepe"-tagged Tepe component whenever Tepe
 * is unset.
 */
using UnityEngine;
using UnityEngine.UI;
public class Soru_36 : MonoBehaviour {

    public InputField input_alani;


    public GameObject Tepe;
    public Tepe TepeScript;


    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(Tepe==null)
        {
            Tepe = GameObject.FindGameObjectWithTag("tepe");
            TepeScript = Tepe.GetComponent<Tepe>();
        }
	}


    public void gonder()
    {

        string sayi = input_alani.text;

        // The comparison is exact and case-sensitive. Both "t" and empty input fall through
        // without calling either method.
        if(sayi == "T")
        {
            TepeScript.DOGRU();
        }
        else if(sayi == "t")
        {

        }
        else if(sayi == string.Empty)
        {

        }
        else
        {
            TepeScript.YANLIS();
        }

    }
}
