/*
 * Makes this object draggable. When it enters a 2D trigger on an object named "Mum", it shows Isik
 * and plays a DOTween sequence that moves it onto araba, shrinks it to nothing and then calls
 * TepeScript.DOGRU. Each drag event sets its position directly to the pointer's screen position.
 * Tepe is looked up by tag in Start, and again in Update while it is null.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;
public class Soru_45 : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{

    Vector2 lastPosition;
    public GameObject araba;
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
        if(col.gameObject.transform.name == "Mum")
        {
            Isik.SetActive(true);

            // The appended steps run one after another, a 1 s move and then a 0.5 s scale, so
            // DOGRU fires about 1.5 s after the trigger.
            Sequence move = DOTween.Sequence();

            move.Append(transform.DOMove(araba.transform.position, 1f, false));
            move.Append(transform.DOScale(new Vector3(0f, 0f, 0f), 0.5f));
            move.AppendCallback(() => TepeScript.DOGRU());

            move.Play();
        }
    }
}
