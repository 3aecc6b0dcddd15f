/*
 * Makes this object draggable by placing it at the pointer's screen position on each drag event.
 * When it enters a 2D trigger on an object named "Sari", it activates Yesil. Marking the answer
 * right is left to dogru, which calls TepeScript.DOGRU on the "tepe"-tagged object found in Start
 * or Update.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;
public class Soru_46 : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{

    Vector2 lastPosition;
    public GameObject Yesil;
    public GameObject Tepe;
    public GameObject Isik;


    public Tepe TepeScript;

    public float difference = 30f; // The speed of the smooth

    void Start()
    {
        Tepe = GameObject.FindGameObjectWithTag("tepe");
        TepeScript = Tepe.GetComponent<Tepe>();
    }

    void Update()
    {
        if (Tepe == null)
        {
            Tepe = GameObject.FindGameObjectWithTag("tepe");
            TepeScript = Tepe.GetComponent<Tepe>();
        }
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
    }

    public void OnDrag(PointerEventData data)
    {
        lastPosition = data.position;
        transform.position = lastPosition;
    }

    public void OnEndDrag(PointerEventData data)
    {
        lastPosition = new Vector2(0, 0);
    }

    private void OnTriggerEnter2D(Collider2D col)
    {
        // The name must match exactly. Touching any other object does nothing, and nothing here
        // deactivates Yesil again.
        if (col.gameObject.transform.name == "Sari")
        {
            Yesil.SetActive(true);


        }
    }

    public void dogru()
    {
        TepeScript.DOGRU();
    }
}
