/*
 * Runs the main menu. On start it signs in to Google Play Games, logs a Firebase login event and
 * works through saved PlayerPrefs data: it counts launches to open the review panel, seeds
 * first-run progress or reports the saved question number, turns stored times into stars and
 * reports their sum, then shows the hint count. Its button handlers load the question scene, reset
 * progress, add hints, open the leaderboard and toggle music.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using GoogleMobileAds.Api;

public class Anasayfa : MonoBehaviour {

    public Text oyuncu_ipucu_sayisi;

    private int oyuncuIpucuSayisi;
    private int yorumYapSay;

    public GameObject Yorum_Yap_Panel;
    public GameObject Muzik_Instance;

    private void Start() {
        GooglePlayGames.PlayGamesPlatform.DebugLogEnabled = true;

        GooglePlayGames.PlayGamesPlatform.Activate();

        Social.localUser.Authenticate((bool success) =>
        {
            if (success)
            {
                Debug.Log("Login Sucess");
            }
            else
            {
                Debug.Log("Login failed");
            }

        });

        Firebase.Analytics.FirebaseAnalytics.LogEvent(Firebase.Analytics.FirebaseAnalytics.EventLogin);


        // yorum yap popupı --------
        yorumYapSay = PlayerPrefs.GetInt("yorumYapSay", 0);
        PlayerPrefs.SetInt("yorumYapSay", yorumYapSay + 1);

        // The count is read before the incremented value is saved, so the panel opens on the first
        // launch (stored 0), again on the eleventh (stored 10), and on every tenth launch after
        // that.
        if (yorumYapSay % 10 == 0)
        {
            Yorum_Yap_Panel.SetActive(true);
        }
        //---------------------------


        string kalinanSonBolum = PlayerPrefs.GetString("kalinanSonBolum");
        if (kalinanSonBolum.Length == 0)   // 0 ise oyun açılmamış demektir
        {
            // A first run starts at question 1 with 5 hints, and Start reads this hint count back
            // further down.
            PlayerPrefs.SetString("kalinanSonBolum", "Soru_1");
            PlayerPrefs.SetInt("oyuncuIpucuSayisi", 5);
        }
        else
        {
            int kalinanSoru = ParseFast(PlayerPrefs.GetString("kalinanSonBolum").Split('_')[1]);   // Soru_7 yazıyordur. sıkıntı yok, numara şuan 7dir.

            Social.ReportScore(kalinanSoru, "YOUR_LEADERBOARD_ID_LEVEL", (bool success) =>
            {
                Debug.Log("reported score anasayfa");
            });
        }



        //********************** toplamPuan ******************************
        int toplamPuan = 0;
        for (int i = 0; i < 50; i++)
        {
            int gecenSure = PlayerPrefs.GetInt("soru_" + i + "_gecen_sure", 444);

            int yildiz;

            // A time of 444 is the default for a missing key and gives 0 stars. A time under 5
            // gives 3 stars, 5 to 9 gives 2, and 10 or more gives 1. For a time of 7 the first
            // test gives 2 and the second leaves it unchanged, so 50 questions give at most 150.
            if (gecenSure != 444)  // geldiğimiz anlamına gelir
            {
                if (gecenSure < 10)
                    yildiz = 2;
                else
                    yildiz = 1;
                if (gecenSure < 5)
                    yildiz = 3;
            }
            else  // biz gelmedik.
            {
                yildiz = 0;
            }
            toplamPuan += yildiz;
        }
        Debug.Log("toplam" + toplamPuan);
        Social.ReportScore(toplamPuan, "YOUR_LEADERBOARD_ID_SCORE", (bool success) =>
        {
            Debug.Log("reported score");
        });
        //***************************************************************



        oyuncuIpucuSayisi = PlayerPrefs.GetInt("oyuncuIpucuSayisi");

        oyuncu_ipucu_sayisi.text = "Hint: " + oyuncuIpucuSayisi.ToString();


    }
    /// <summary>
    /// Builds the number digit by digit, multiplying the running value by 10 before adding each
    /// character's numeric value: "12" gives 1, then 12. An empty string gives 0.
    /// </summary>
    public int ParseFast(string s)
    {
        int result = 0;
        for (int i = 0; i < s.Length; i++)
        {
            char letter = s[i];
            result = 10 * result;
            result += (int)char.GetNumericValue(letter);

        }
        return result;
    }

    public void oyla()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.quizgame");

        Firebase.Analytics.FirebaseAnalytics.LogEvent("oy_tıklama", "oy_tıklama", 1);
    }

    public void oyna()
    {
        SceneManager.LoadScene("Sorular_Ekran");
    }

    public void enBastanBasla()
    {
        PlayerPrefs.SetString("kalinanSonBolum", "Soru_1");
        SceneManager.LoadScene("Sorular_Ekran");
    }

    public void ipucuButonTiklama()
    {
        Firebase.Analytics.FirebaseAnalytics.LogEvent("ipucu_satin_al", "ipucu_satin_al", 1);
    }

    /// <summary>
    /// Adds 10 to the saved hint count. The on-screen text is set only in Start, so it shows the
    /// new count the next time the menu opens.
    /// </summary>
    public void ipucuEkle()
    {
        int gecerliIpucu = PlayerPrefs.GetInt("oyuncuIpucuSayisi");
        gecerliIpucu += 10;
        PlayerPrefs.SetInt("oyuncuIpucuSayisi", gecerliIpucu);
        Debug.Log("oyuncu ipucu eklendi");
    }

    public void leaderAc()
    {
        Social.ShowLeaderboardUI();
    }

    public void MuzikKapat()
    {
        //şuan muzik açık gözüküyor demek oluyor.
        int muzikAcikmi = PlayerPrefs.GetInt("muzikKapat", 1);

        // A missing key counts as 1, meaning music on. Each call flips the stored flag, the label
        // at Ses/Text and the music object, and any other stored value leaves everything
        // unchanged.
        if (muzikAcikmi == 1)
        {
            PlayerPrefs.SetInt("muzikKapat", 0);
            GameObject.Find("Ses/Text").GetComponent<Text>().text = "Sounds off";
            Muzik_Instance.SetActive(false);
        }
        else if (muzikAcikmi == 0)
        {
            PlayerPrefs.SetInt("muzikKapat", 1);
            GameObject.Find("Ses/Text").GetComponent<Text>().text = "Sounds on";
            Muzik_Instance.SetActive(true);
        }

    }

}
