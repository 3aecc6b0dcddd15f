/*
 * Drives one level-select button. Its level number comes from the Text on its first child, and it
 * is interactable only up to the last level saved in PlayerPrefs. That level's saved time picks
 * which of four child objects is shown and sets the Min_Sure label. Awake registers the click
 * listener that loads scene "Soru_" plus that number, and Start sets up the display. ParseFast
 * turns digit strings into ints for both.
 */
using UnityEngine;
using UnityEngine.UI;

public class SorularEkran_Buton : MonoBehaviour {

    string kalinanSonBolum;
    int oyun_no;


    public GameObject bir;
    public GameObject iki;
    public GameObject uc;
    public GameObject sifir;

    private Button Button;



    void Start()
    {
        kalinanSonBolum = PlayerPrefs.GetString("kalinanSonBolum", "Soru_1");

        // The part after '_' is parsed, so "Soru_7" gives 7. A lone non-digit such as "x" gives -1
        // through GetNumericValue, which triggers the reset below.
        int SonKalinanBolum_SayisalDeger = ParseFast(kalinanSonBolum.Split('_')[1]);
        if (SonKalinanBolum_SayisalDeger < 0)
        {
            SonKalinanBolum_SayisalDeger = 1;
            kalinanSonBolum = "Soru_1";
        }

        int BolumSayisi_SayisalDeger = ParseFast((gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text));
        // With level 5 saved, buttons 1 to 5 become clickable and buttons 6 onward stay disabled.
        if (BolumSayisi_SayisalDeger <= SonKalinanBolum_SayisalDeger)
        {
            gameObject.GetComponent<Button>().interactable = true;
        }
        else
        {
            gameObject.GetComponent<Button>().interactable = false;
        }

        // 444 is the default returned when no time is saved for this level, and both checks below
        // test for it.
        int minSure = PlayerPrefs.GetInt("soru_" + BolumSayisi_SayisalDeger + "_gecen_sure", 444);

        sifir = gameObject.transform.FindChild("Sifir_Yildiz").gameObject;
        bir = gameObject.transform.FindChild("Bir_Yildiz").gameObject;
        iki = gameObject.transform.FindChild("Iki_Yildiz").gameObject;
        uc = gameObject.transform.FindChild("Uc_Yildiz").gameObject;

        if (minSure != 444)
        {

            if (minSure < 10)
            {
                iki.SetActive(true);
                sifir.SetActive(false);
                bir.SetActive(false);
                uc.SetActive(false);
            }
            else
            {
                bir.SetActive(true);
                sifir.SetActive(false);
                iki.SetActive(false);
                uc.SetActive(false);
            }

            // This check runs after the bir/iki choice and overrides it: a time of 3 shows uc, 7
            // shows iki, and 12 shows bir.
            if (minSure < 5)
            {
                uc.SetActive(true);
                sifir.SetActive(false);
                bir.SetActive(false);
                iki.SetActive(false);
            }
        }
        else
        {
            sifir.SetActive(true);
            bir.SetActive(false);
            iki.SetActive(false);
            uc.SetActive(false);
        }



        if (minSure == 444)
        {
            gameObject.transform.FindChild("Min_Sure").GetComponent<Text>().text = "30s";
        }
        else
        {
            gameObject.transform.FindChild("Min_Sure").GetComponent<Text>().text = minSure + "s";
        }

    }
	
    public int ParseFast (string s)
	{
		int num = 0;
		// Digits accumulate left to right: "12" gives 0*10+1 = 1, then 1*10+2 = 12.
		for (int i = 0; i < s.Length; i++) {
			char letter = s[i];
			// ASCII '0' = 48, '9' = 57
			num = (10*num) + ((int)char.GetNumericValue(letter));
		}
		return num;
	}
	// Update is called once per frame
	void Update () {
		
	}

    void Awake()
    {
         Button = GetComponent<Button>();
            // The listener is added in Awake, before Start runs, so clicks always reach
            // Soru_Getir.
            Button.onClick.AddListener(() => Soru_Getir());
        
    }

    void Soru_Getir()
    {
        int BölümSayısı_SayısalDeger = ParseFast((gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text));
        UnityEngine.SceneManagement.SceneManager.LoadScene("Soru_" + BölümSayısı_SayısalDeger);
    }
}
