using UnityEngine;
/// <summary>
/// This level has no check of its own. Scene buttons call yanlis or dogru to report the answer.
/// </summary>
public class Soru_38 : MonoBehaviour
{
    public GameObject Tepe;
    public Tepe TepeScript;


    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (Tepe == null)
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
}
