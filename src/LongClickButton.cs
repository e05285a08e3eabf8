/*
 * Turns a press-and-hold on this element into a long-click. Pointer-down starts a timer that
 * Update advances and shows in fillImage as a fraction of requireHoldTime. Passing that time while
 * ui is inactive fires onLongClick, hides ObjToHide, sets CameraMove.cam_speed to 8 and tints the
 * button yellow. Release resets the timer, shows ObjToHide, zeroes the camera speed and restores
 * white.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.Events;

public class LongClickButton : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public GameObject ObjToHide;
    private Image btnImg;

    private bool pointerDown;
    private float pointerDownTimer;
    public float requireHoldTime;

    public UnityEvent onLongClick;
    public GameObject ui;

    [SerializeField]
    private Image fillImage;

    public void OnPointerDown(PointerEventData eventData)
    {
        pointerDown = true;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        Reset();
        Out();
    }

    private void Update()
    {
        if (pointerDown)
        {
            pointerDownTimer += Time.deltaTime;
            if (pointerDownTimer > requireHoldTime)
            {
                if (onLongClick != null && ui.activeSelf==false)
                {
                    onLongClick.Invoke();
                    In();

                    btnImg.color = Color.yellow;
                }
                // Runs even when the event is skipped, so a new press is needed to try again.
                Reset();
            }
            // In the trigger frame this runs after Reset and shows 0; otherwise, e.g. 1 s held of
            // 2 gives 0.5.
            fillImage.fillAmount = pointerDownTimer / requireHoldTime;
        }

    }
    private void Reset()
    {
        pointerDown = false;
        pointerDownTimer = 0;
        fillImage.fillAmount = pointerDownTimer / requireHoldTime;

    }

    public void In()
    {
        if(ObjToHide.activeSelf==true)
        {
            ObjToHide.SetActive(false);
            CameraMove.cam_speed = 8f;
        }
    }

    public void Out()
    {
        if(ObjToHide.activeSelf==false)
        {
            ObjToHide.SetActive(true);
        }
        CameraMove.cam_speed = 0f;

        btnImg.color = Color.white;
    }

    private void Start()
    {
        btnImg = GetComponent<Image>();
    }
}
