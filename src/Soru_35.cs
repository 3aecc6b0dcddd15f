/*
 * Completes the question by shaking: Update finds the "tepe"-tagged object while Tepe is unset,
 * and calls TepeScript.DOGRU on every frame while the static CheckShake.shaked flag is true.
 */
using UnityEngine;
public class Soru_35 : MonoBehaviour {

    public GameObject Tepe;
    public Tepe TepeScript;

    public GameObject Shake;
    public CheckShake CheckShakeScript;
    // Use this for initialization
    void Start () {
        CheckShakeScript = Shake.GetComponent<CheckShake>();
    }
	
	// Update is called once per frame
	void Update () {
		if(Tepe==null)
        {
            Tepe = GameObject.FindGameObjectWithTag("tepe");
            TepeScript = Tepe.GetComponent<Tepe>();
        }

        if(CheckShake.shaked)
        {
            TepeScript.DOGRU();
        }
	}
}
