// Plays the Unity engine's part for the game's scripts: builds each scene in code with the objects
// that the scripts look up or are handed, runs the frames, and turns typed lines into a player's
// taps, typing, shakes, drags and touches.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Motor
{
    /// <summary>
    /// Scripts whose Start has run; HashSet.Add is true only the first time, so each component gets
    /// Start once. A component of a scene that was left stays in the set.
    /// </summary>
    static readonly HashSet<Component> baslayanlar = new HashSet<Component>();

    public static void Main()
    {
        // The menu is built and gets one frame before any input, so its scripts have run Start. A
        // line that throws prints the message and the loop goes on until the input ends.
        Yukle("Anasayfa");
        Kare();
        string satir;
        while ((satir = Console.ReadLine()) != null)
        {
            try
            {
                Komut(satir);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }
    }

    /// <summary>
    /// Loads a scene: the objects not kept with DontDestroyOnLoad go, the new scene is built.
    /// </summary>
    public static void Yukle(string sahne)
    {
        // Clears every object not kept with DontDestroyOnLoad before building, so the objects made
        // below are new on each load while the kept ones carry over.
        SceneManager.SahneAc(sahne);
        if (sahne == "Anasayfa")
        {
            new GameObject("Reklam").AddComponent<Reklam>();
            new GameObject("Muzik").AddComponent<Muzik>();
            GameObject panel = new GameObject("Yorum_Yap_Panel");
            // The panel starts hidden: Find and the frame loop skip it until a script calls
            // SetActive(true) on it.
            panel.SetActive(false);
            Anasayfa anasayfa = new GameObject("Anasayfa").AddComponent<Anasayfa>();
            anasayfa.oyuncu_ipucu_sayisi = new GameObject("oyuncu_ipucu_sayisi").AddComponent<Text>();
            anasayfa.Yorum_Yap_Panel = panel;
            // A copy of the music object removes itself; the one kept from the first launch plays.
            anasayfa.Muzik_Instance = Muzik.Instance.gameObject;
            // Gives the path "Ses/Text", so GameObject.Find("Ses/Text") reaches this label.
            Cocuk(new GameObject("Ses"), "Text").AddComponent<Text>().text = "Sounds on";
        }
        else if (sahne == "Sorular_Ekran")
        {
            // Fifty level buttons, each with its number label, four star children and a Min_Sure
            // text; the stars carry no component and are only shown or hidden.
            for (int i = 1; i <= 50; i++)
            {
                GameObject buton = new GameObject("Buton_" + i);
                Cocuk(buton, "Text").AddComponent<Text>().text = i.ToString();
                foreach (string yildiz in new[] { "Sifir_Yildiz", "Bir_Yildiz", "Iki_Yildiz", "Uc_Yildiz" })
                {
                    Cocuk(buton, yildiz);
                }
                Cocuk(buton, "Min_Sure").AddComponent<Text>();
                // Button goes on before SorularEkran_Buton, so it is already on the object when
                // that script's Awake runs inside AddComponent.
                buton.AddComponent<Button>();
                buton.AddComponent<SorularEkran_Buton>();
            }
        }
        else if (sahne.StartsWith("Soru_"))
        {
            // The top bar comes before the class lookup, so a scene name with no matching class
            // leaves a scene that holds only the top bar.
            new GameObject("Tepe") { tag = "tepe" }.AddComponent<Tepe>();
            // Looks up a top-level class named exactly as the scene, for example "Soru_35" gives
            // the class Soru_35, in the game's assembly.
            Type tur = typeof(Tepe).Assembly.GetType(sahne);
            if (tur == null)
            {
                return;
            }
            // The objects handed to the script come first, so that a shake is seen in its frame.
            Dictionary<FieldInfo, object> degerler = new Dictionary<FieldInfo, object>();
            // Only public fields are filled: an InputField gets a new object named after the
            // field, and a GameObject (except Tepe) gets a hidden object of that name. Fields of
            // other types stay as they were.
            foreach (FieldInfo alan in tur.GetFields())
            {
                if (alan.FieldType == typeof(InputField))
                {
                    degerler[alan] = new GameObject(alan.Name).AddComponent<InputField>();
                }
                else if (alan.FieldType == typeof(GameObject) && alan.Name != "Tepe")
                {
                    GameObject nesne = new GameObject(alan.Name);
                    // Only Shake starts active, so its CheckShake is picked up by the frame loop;
                    // the other objects wait for the level script to show them.
                    nesne.SetActive(alan.Name == "Shake");
                    if (alan.Name == "Shake")
                    {
                        nesne.AddComponent<CheckShake>();
                    }
                    degerler[alan] = nesne;
                }
            }
            // AddComponent runs Awake before the fields below are set, so the level's Awake sees
            // them empty; Start in the next frame sees them filled.
            Component soru = new GameObject(sahne).AddComponent(tur);
            foreach (KeyValuePair<FieldInfo, object> deger in degerler)
            {
                deger.Key.SetValue(soru, deger.Value);
            }
        }
    }

    static GameObject Cocuk(GameObject ebeveyn, string ad)
    {
        GameObject cocuk = new GameObject(ad);
        cocuk.transform.parent = ebeveyn.transform;
        return cocuk;
    }

    static List<MonoBehaviour> Betikler()
    {
        // A fresh list of the scripts on active objects, in the order the objects were made;
        // Transform, Text and the other non-script components are left out.
        return GameObject.Nesneler.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<MonoBehaviour>()).ToList();
    }

    static MonoBehaviour Suruklenen()
    {
        // The first active script that can be dragged; touch and drag both act on this one script.
        return Betikler().FirstOrDefault(b => b is IDragHandler);
    }

    static bool Cagir(object hedef, string metot, BindingFlags bayraklar, params object[] parametreler)
    {
        // DeclaredOnly finds only methods declared on the script's own class, not inherited ones;
        // the result is false when no such method exists.
        MethodInfo m = hedef.GetType().GetMethod(metot, bayraklar | BindingFlags.Instance | BindingFlags.DeclaredOnly);
        m?.Invoke(hedef, parametreler);
        return m != null;
    }

    /// <summary>
    /// One frame: Start on the scripts not started yet, then Update on each; then the scene that
    /// the code asked for loads and runs its first frame.
    /// </summary>
    public static void Kare()
    {
        List<MonoBehaviour> betikler = Betikler();
        foreach (MonoBehaviour b in betikler.Where(b => baslayanlar.Add(b)))
        {
            Cagir(b, "Start", BindingFlags.Public | BindingFlags.NonPublic);
        }
        // Activity is checked again, as a Start may have hidden objects before Update runs.
        foreach (MonoBehaviour b in betikler.Where(b => b.gameObject.activeInHierarchy))
        {
            Cagir(b, "Update", BindingFlags.Public | BindingFlags.NonPublic);
        }
        // LoadScene only records the name; the load happens here, after every Update, and the new
        // scene gets its first frame at once. That frame may ask for yet another scene.
        if (SceneManager.istenen != null)
        {
            Yukle(SceneManager.istenen);
            Kare();
        }
    }

    /// <summary>
    /// Carries out one typed line, then runs one frame.
    /// </summary>
    public static void Komut(string satir)
    {
        string[] p = satir.Trim().Split(' ');
        // Invariant culture so that "0.5" parses the same under any system language.
        Func<int, float> sayi = i => float.Parse(p[i], CultureInfo.InvariantCulture);
        switch (p[0])
        {
            case "click":
                // "click 7" finds Buton_7; a button that is missing or not interactable gives no
                // click.
                Button buton = GameObject.Find("Buton_" + p[1])?.GetComponent<Button>();
                if (buton != null && buton.interactable)
                {
                    buton.onClick.Invoke();
                }
                break;
            case "type":
                // The first InputField in creation order gets the text after "type ", so "type
                // Tepe" gives "Tepe" and a bare "type" gives "".
                GameObject.Nesneler.Select(g => g.GetComponent<InputField>()).First(f => f != null).text = satir.Trim().Length > 4 ? satir.Trim().Substring(5) : "";
                break;
            case "shake":
                // The acceleration stays at this value until the next shake command, so later
                // frames go on seeing it.
                Input.acceleration = new Vector3(sayi(1), sayi(2), sayi(3));
                break;
            case "drag":
                PointerEventData veri = new PointerEventData { position = new Vector2(sayi(1), sayi(2)) };
                MonoBehaviour surukle = Suruklenen();
                ((IBeginDragHandler)surukle).OnBeginDrag(veri);
                ((IDragHandler)surukle).OnDrag(veri);
                ((IEndDragHandler)surukle).OnEndDrag(veri);
                break;
            case "touch":
                // A new object named after the word, for example "touch Mum" gives an object "Mum"
                // with a Collider2D. Only a non-public OnTriggerEnter2D is found.
                Cagir(Suruklenen(), "OnTriggerEnter2D", BindingFlags.NonPublic, new GameObject(p[1]).AddComponent<Collider2D>());
                break;
            case "load":
                Yukle(p[1]);
                break;
            case "show":
                Console.WriteLine(SceneManager.GetActiveScene().name);
                // The scene name, then each active root object with its active direct children
                // after " | ".
                foreach (GameObject g in GameObject.Nesneler.Where(g => g.transform.parent == null && g.activeSelf))
                {
                    Console.WriteLine(Tarif(g) + string.Concat(GameObject.Nesneler.Where(c => c.transform.parent == g.transform && c.activeSelf).Select(c => " | " + Tarif(c))));
                }
                break;
            default:
                // Any stops at the first script that has a public method of that name, so at most
                // one script runs it.
                if (!Betikler().Any(b => Cagir(b, p[0], BindingFlags.Public)))
                {
                    Console.WriteLine("unknown command: " + p[0]);
                }
                break;
        }
        // A frame follows every line, known or not, so a scene asked for by the command is loaded
        // before the next line.
        Kare();
    }

    static string Tarif(GameObject g)
    {
        string yazi = g.GetComponent<Text>()?.text ?? g.GetComponent<InputField>()?.text;
        Button buton = g.GetComponent<Button>();
        // A locked level button prints as `Buton_4 locked`, since its number is on the child Text,
        // which prints as `Text "4"`.
        return g.name + (yazi != null ? " \"" + yazi + "\"" : "") + (buton != null && !buton.interactable ? " locked" : "");
    }
}
