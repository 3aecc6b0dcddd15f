/*
 * Drives the game through Motor.Komut, the same line commands the console host reads, then checks
 * saved values, the active scene, which objects are active and what the stubs print. Each command
 * runs one frame afterwards, so a scene asked for with LoadScene is already active when the next
 * assertion runs. The constructor resets the saved values, the shake flag and the acceleration,
 * and points the console at a buffer so that printed events can be asserted.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is static: every test is in this one class, so they run one at a time.
public class OyunTests
{
    /// <summary>
    /// Collects everything the stubs and the host print during one test, such as "event ...",
    /// "score ...", "open ..." and "leaderboard ..." lines.
    /// </summary>
    readonly StringWriter cikti = new StringWriter();

    public OyunTests()
    {
        PlayerPrefs.DeleteAll();
        CheckShake.shaked = false;
        // A phone at rest, (0, 0, 1), so no test starts with a leftover shake from an earlier one.
        Input.acceleration = new Vector3(0f, 0f, 1f);
        Console.SetOut(cikti);
    }

    static void K(params string[] satirlar)
    {
        foreach (string satir in satirlar)
        {
            Motor.Komut(satir);
        }
    }

    static string Sahne()
    {
        return SceneManager.GetActiveScene().name;
    }

    static bool Acik(string yol)
    {
        // Find sees only active objects, and a name with "/" is matched against the full path from
        // a root, as in "Buton_1/Uc_Yildiz".
        return GameObject.Find(yol) != null;
    }

    [Fact]
    public void Menu_IlkAcilisVeSonraki()
    {
        K("load Anasayfa");
        Assert.Equal("Soru_1", PlayerPrefs.GetString("kalinanSonBolum"));
        Assert.Equal("Hint: 5", GameObject.Find("oyuncu_ipucu_sayisi").GetComponent<Text>().text);
        Assert.True(Acik("Yorum_Yap_Panel"));
        // The Social stub prints "score N reported to BOARD". The first menu load is expected to
        // report only the score board; the level board comes on the next load.
        Assert.Contains("score 0 reported to YOUR_LEADERBOARD_ID_SCORE", cikti.ToString());
        Assert.DoesNotContain("YOUR_LEADERBOARD_ID_LEVEL", cikti.ToString());
        K("load Anasayfa");
        Assert.Contains("score 1 reported to YOUR_LEADERBOARD_ID_LEVEL", cikti.ToString());
    }

    [Fact]
    public void Menu_YorumPaneli_IkinciAcilistaYok_OnbirincideVar()
    {
        K("load Anasayfa", "load Anasayfa");
        Assert.False(Acik("Yorum_Yap_Panel"));
        PlayerPrefs.SetInt("yorumYapSay", 10);
        K("load Anasayfa");
        Assert.True(Acik("Yorum_Yap_Panel"));
    }

    [Fact]
    public void Oyla_MagazaSayfasiniAcar()
    {
        K("load Anasayfa", "oyla");
        // Application.OpenURL in the stub only prints "open " and the address.
        Assert.Contains("open https://play.google.com/store/apps/details?id=com.example.quizgame", cikti.ToString());
    }

    [Fact]
    public void Oyna_VeEnBastanBasla()
    {
        K("load Anasayfa", "oyna");
        Assert.Equal("Sorular_Ekran", Sahne());
        PlayerPrefs.SetString("kalinanSonBolum", "Soru_9");
        K("load Anasayfa", "enBastanBasla");
        Assert.Equal("Soru_1", PlayerPrefs.GetString("kalinanSonBolum"));
        Assert.Equal("Sorular_Ekran", Sahne());
    }

    [Fact]
    public void Ipucu_SatinAlmaVeEkleme()
    {
        K("load Anasayfa", "ipucuButonTiklama", "ipucuEkle");
        // The Firebase stub prints "event NAME PARAM=VALUE" for a call with one parameter.
        Assert.Contains("event ipucu_satin_al ipucu_satin_al=1", cikti.ToString());
        Assert.Equal(15, PlayerPrefs.GetInt("oyuncuIpucuSayisi"));
    }

    [Fact]
    public void LeaderAc_TablolariGosterir()
    {
        PlayerPrefs.SetString("kalinanSonBolum", "Soru_7");
        K("load Anasayfa", "leaderAc");
        // ShowLeaderboardUI in the stub prints the last score kept for each board, so the boards
        // must have been reported earlier in the same run.
        Assert.Contains("leaderboard YOUR_LEADERBOARD_ID_LEVEL: 7", cikti.ToString());
        Assert.Contains("leaderboard YOUR_LEADERBOARD_ID_SCORE: 0", cikti.ToString());
    }

    [Fact]
    public void MuzikKapat_KapatirVeAcar()
    {
        K("load Anasayfa", "MuzikKapat");
        // "Ses/Text" is the child that Motor.Yukle builds under "Ses" with the text "Sounds on".
        Assert.Equal("Sounds off", GameObject.Find("Ses/Text").GetComponent<Text>().text);
        Assert.False(Muzik.Instance.gameObject.activeSelf);
        K("MuzikKapat");
        Assert.Equal("Sounds on", GameObject.Find("Ses/Text").GetComponent<Text>().text);
        Assert.True(Muzik.Instance.gameObject.activeSelf);
    }

    [Fact]
    public void ReklamGoster_BirKezGosterir()
    {
        K("load Anasayfa");
        // The stub's InterstitialAd is loaded at once by LoadAd, and Show clears the flag, so the
        // first ReklamGoster finds an ad and the second finds none.
        Reklam.Instance.RequestInterstitial();
        K("ReklamGoster");
        Assert.Contains("interstitial showed", cikti.ToString());
        K("ReklamGoster");
        Assert.Contains("interstitial no loaded", cikti.ToString());
    }

    [Fact]
    public void SoruSecme_UlasilanAcik_SonrakiKilitli()
    {
        PlayerPrefs.SetString("kalinanSonBolum", "Soru_3");
        // Button 4 is locked with progress at level 3; "click" skips a button that is not
        // interactable, so the scene stays.
        K("load Anasayfa", "oyna", "click 4");
        Assert.Equal("Sorular_Ekran", Sahne());
        K("click 3");
        Assert.Equal("Soru_3", Sahne());
    }

    [Fact]
    public void SoruSecme_OkunamayanKayit_BirinciSoruyaDoner()
    {
        // No saved level yet: level 1 is open.
        K("load Sorular_Ekran");
        Assert.True(GameObject.Find("Buton_1").GetComponent<Button>().interactable);
        // Split('_') gives "-5" here, which is not a real level; the test expects the list to fall
        // back to only level 1 open.
        PlayerPrefs.SetString("kalinanSonBolum", "Soru_-5");
        K("load Sorular_Ekran");
        Assert.True(GameObject.Find("Buton_1").GetComponent<Button>().interactable);
        Assert.False(GameObject.Find("Buton_2").GetComponent<Button>().interactable);
    }

    [Fact]
    public void Yildizlar_ButondaVeMenuToplaminda()
    {
        PlayerPrefs.SetInt("soru_1_gecen_sure", 4);
        PlayerPrefs.SetInt("soru_2_gecen_sure", 7);
        PlayerPrefs.SetInt("soru_3_gecen_sure", 12);
        K("load Anasayfa", "oyna");
        // Times of 4, 7 and 12 seconds are expected to give 3, 2 and 1 stars, so the menu total is
        // 3 + 2 + 1 = 6; level 4 has no time and shows no stars.
        Assert.Contains("toplam6", cikti.ToString());
        Assert.True(Acik("Buton_1/Uc_Yildiz") && !Acik("Buton_1/Iki_Yildiz"));
        Assert.True(Acik("Buton_2/Iki_Yildiz") && !Acik("Buton_2/Bir_Yildiz"));
        Assert.True(Acik("Buton_3/Bir_Yildiz") && !Acik("Buton_3/Sifir_Yildiz"));
        Assert.True(Acik("Buton_4/Sifir_Yildiz") && !Acik("Buton_4/Bir_Yildiz"));
        Assert.Equal("7s", GameObject.Find("Buton_2/Min_Sure").GetComponent<Text>().text);
        Assert.Equal("30s", GameObject.Find("Buton_4/Min_Sure").GetComponent<Text>().text);
    }

    [Fact]
    public void SiraliSoru_DogruSirayla_Gecilir_YanlisDokunusla_Gecilmez()
    {
        // Each "sayiN" calls the level's public method of that name. The first order keeps the
        // level; the order 1, 4, 2, 3 moves on to the next one.
        K("load Soru_34", "sayi4", "sayi1", "sayi2", "sayi3");
        Assert.Equal("Soru_34", Sahne());
        K("load Soru_34", "sayi1", "sayi4", "sayi2", "sayi3");
        Assert.Equal("Soru_35", Sahne());
    }

    [Fact]
    public void Soru35_SallayincaGecilir()
    {
        // (0.5, 0.5, 1) has a length of about 1.22, close to rest, while (0, 0, 3) has a length of
        // 3; only the second is expected to solve the level.
        K("load Soru_35", "shake 0.5 0.5 1");
        Assert.Equal("Soru_35", Sahne());
        K("shake 0 0 3");
        Assert.Equal("Soru_36", Sahne());
        // Played again with the phone at rest, the earlier shake doesn't solve it.
        K("shake 0 0 1", "load Soru_35");
        Assert.Equal("Soru_35", Sahne());
    }

    [Fact]
    public void Soru36_BuyukT_Gecer_KucukVeBosYoksayilir_BaskaKelimeBastanBaslatir()
    {
        K("load Soru_36");
        GameObject soru = GameObject.Find("Soru_36");
        // "type t" puts "t" in the field and "type" alone puts "", because the host takes the text
        // after the fifth character. Neither is expected to reload the level.
        K("type t", "gonder", "type", "gonder");
        // Every load builds a new object named after the scene, so the same object means no reload
        // and another one means YANLIS loaded the level again.
        Assert.Same(soru, GameObject.Find("Soru_36"));
        K("type Tepe", "gonder");
        Assert.NotSame(soru, GameObject.Find("Soru_36"));
        K("type T", "gonder");
        Assert.Equal("Soru_37", Sahne());
    }

    [Fact]
    public void Soru37_Tuslar()
    {
        K("load Soru_37", "sayi0", "sayi1", "sayi9", "sayi9");
        // The field is the object that Motor.Yukle makes for the level's InputField named
        // sayi_input; the keys append digits to it.
        Assert.Equal("019", GameObject.Find("sayi_input").GetComponent<InputField>().text);
        K("gonder");
        Assert.Equal("Soru_38", Sahne());
        K("load Soru_37", "sayi1", "sayi9", "gonder");
        Assert.Equal("Soru_37", Sahne());
        Assert.Equal("", GameObject.Find("sayi_input").GetComponent<InputField>().text);
    }

    [Fact]
    public void Soru38_YanlisBastanBaslatir_DogruGecer()
    {
        K("load Soru_38");
        GameObject soru = GameObject.Find("Soru_38");
        K("yanlis");
        Assert.NotSame(soru, GameObject.Find("Soru_38"));
        K("dogru");
        Assert.Equal("Soru_39", Sahne());
    }

    [Fact]
    public void Soru45_MumIsigiYakar_Soru46_SariYesiliGosterir()
    {
        // "drag" moves the first active drag script; "touch Kedi" passes it a new collider named
        // Kedi, which is expected to leave the light off.
        K("load Soru_45", "drag 10 20", "touch Kedi");
        Soru_45 soru = GameObject.Find("Soru_45").GetComponent<Soru_45>();
        Assert.False(soru.Isik.activeSelf);
        K("touch Mum");
        Assert.True(soru.Isik.activeSelf);
        Assert.Equal("Soru_46", Sahne());
        K("touch Sari");
        Assert.True(Acik("Yesil"));
        Assert.Equal("Soru_46", Sahne());
        K("dogru");
        Assert.Equal("Soru_47", Sahne());
    }

    [Fact]
    public void Tepe_SureyiSaklar_SonrakiSoruyuAcar()
    {
        K("load Anasayfa", "load Soru_1");
        // Setting the time restarts the count from 7 s, and DOGRU casts it to int: 7 is below the
        // default of 444, so it is stored, and level 1 is at or past the saved "Soru_1", so
        // progress moves to level 2.
        Time.timeSinceLevelLoad = 7f;
        K("DOGRU");
        Assert.Equal(7, PlayerPrefs.GetInt("soru_1_gecen_sure"));
        Assert.Equal("Soru_2", PlayerPrefs.GetString("kalinanSonBolum"));
        Assert.Equal("Soru_2", Sahne());
    }

    [Fact]
    public void Tepe_YavasCozum_VeEskiSoru_KaydiGeriAlmaz()
    {
        PlayerPrefs.SetInt("soru_38_gecen_sure", 3);
        PlayerPrefs.SetString("kalinanSonBolum", "Soru_40");
        K("load Soru_38");
        // 20 s is not below the stored 3 s, and level 38 is below the saved level 40, so DOGRU is
        // expected to keep both saved values.
        Time.timeSinceLevelLoad = 20f;
        K("dogru");
        Assert.Equal(3, PlayerPrefs.GetInt("soru_38_gecen_sure"));
        Assert.Equal("Soru_40", PlayerPrefs.GetString("kalinanSonBolum"));
    }
}
