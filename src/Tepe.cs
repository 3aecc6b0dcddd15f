using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Top bar of every level, found by the tag "tepe". Levels report a right answer with DOGRU and a
/// wrong one with YANLIS.
/// </summary>
public class Tepe : MonoBehaviour {

    public void DOGRU()
    {
        // The level number follows the underscore of the scene name: "Soru_33" gives 33.
        int soruNo = int.Parse(SceneManager.GetActiveScene().name.Split('_')[1]);

        // Only a better time is stored; 444 means the level was never solved.
        int gecenSure = (int)Time.timeSinceLevelLoad;
        if (gecenSure < PlayerPrefs.GetInt("soru_" + soruNo + "_gecen_sure", 444))
        {
            PlayerPrefs.SetInt("soru_" + soruNo + "_gecen_sure", gecenSure);
        }

        // Replaying an earlier level never moves the progress back.
        int kalinanSoru = int.Parse(PlayerPrefs.GetString("kalinanSonBolum", "Soru_1").Split('_')[1]);
        if (soruNo >= kalinanSoru)
        {
            PlayerPrefs.SetString("kalinanSonBolum", "Soru_" + (soruNo + 1));
        }

        SceneManager.LoadScene("Soru_" + (soruNo + 1));
    }

    public void YANLIS()
    {
        // The question starts over, with a fresh time and cleared input.
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }
}
