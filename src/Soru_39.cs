using UnityEngine;
/// <summary>
/// Scene buttons decide the answer and report it through yanlis or dogru.
/// </summary>
public class Soru_39 : MonoBehaviour {

    public GameObject Tepe;
    public Tepe TepeScript;


	// Use this for initialization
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
}
