/*
 * Implements a three-digit keypad answer. Each sayiN handler appends its digit to sayi_input while
 * the text is shorter than three characters, and sil clears the field. gonder calls
 * TepeScript.DOGRU when the text is exactly "019" and TepeScript.YANLIS otherwise. yanlis and
 * dogru call the same two Tepe methods directly. Update looks up the "tepe"-tagged object whenever
 * Tepe is unset.
 */
using UnityEngine;
using UnityEngine.UI;
public class Soru_37 : MonoBehaviour {


    public InputField sayi_input;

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


    public void yanlis()
    {
        TepeScript.YANLIS();
    }

    public void dogru()
    {
        TepeScript.DOGRU();
    }


    //---------------------------------------------

    public void sayi0()
    {
        // This is the length cap. With "01" entered, a tap gives "019", and further digit taps are
        // ignored until sil empties the field.
        if(sayi_input.text.Length < 3)
        {
            sayi_input.text = sayi_input.text + "0";
        }


    }

    public void sayi9()
    {
        if (sayi_input.text.Length < 3)
        {
            sayi_input.text = sayi_input.text + "9";
        }

    }

    public void sayi8()
    {
        if (sayi_input.text.Length < 3)
        {
            sayi_input.text = sayi_input.text + "8";
        }

    }

    public void sayi7()
    {
        if (sayi_input.text.Length < 3)
        {
            sayi_input.text = sayi_input.text + "7";
        }

    }

    public void sayi6()
    {
        if (sayi_input.text.Length < 3)
        {
            sayi_input.text = sayi_input.text + "6";
        }

    }

    public void sayi5()
    {
        if (sayi_input.text.Length < 3)
        {
            sayi_input.text = sayi_input.text + "5";
        }

    }

    public void sayi4()
    {
        if (sayi_input.text.Length < 3)
        {
            sayi_input.text = sayi_input.text + "4";
        }

    }

    public void sayi3()
    {
        if (sayi_input.text.Length < 3)
        {
            sayi_input.text = sayi_input.text + "3";
        }

    }

    public void sayi2()
    {
        if (sayi_input.text.Length < 3)
        {
            sayi_input.text = sayi_input.text + "2";
        }

    }

    public void sayi1()
    {
        if (sayi_input.text.Length < 3)
        {
            sayi_input.text = sayi_input.text + "1";
        }

    }


    public void sil()
    {
        // Clearing is the only way to get back under the three-character cap.
        sayi_input.text = string.Empty;
    }

    public void gonder()
    {
        // This is a string comparison, so the leading zero counts: "19" or "190" is wrong, and the
        // digits must be tapped 0, 1, 9.
        if (sayi_input.text == "019")
        {
            TepeScript.DOGRU();
        }
        else
        {
            TepeScript.YANLIS();
        }
    }


}
