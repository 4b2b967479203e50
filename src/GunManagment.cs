/*
 * Drives one gun: a reload timer that gates the shoot button, a scope camera zoomed while a zoom
 * button is held, and firing that spends a bullet from PlayGameManage's shared count. OnEnable
 * wires the listeners and resets the view to 40, and OnDisable removes them. Update advances the
 * timer and steps the zoom each frame a button is held. Shoote resets the timer and launches a
 * bullet, or opens the bullet shop when none remain.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class GunManagment : MonoBehaviour
{
    public Button ZoomInBtn, ZoomOutBtn, Shoot_btn;
    public Slider LoadSlider;
    public Camera ScopeCemera;
    public GameObject Bullet, BulletShop;
    public Transform BulletPos;
    public Transform target;
    public int BulletLoadTime;
    public int MaxZoom, BulletSpeed, BulletDestroidTime;


    float Timer = 0;
    bool ZoomInPressed = false, ZoomOutPressed = false;


    private void OnEnable()
    {
        // The slider runs from 0 to the load time in seconds, the same units that Timer counts in.
        LoadSlider.maxValue = BulletLoadTime;
        // 40 is the widest view: Scope_Zoom_Out stops there, and Scope_Zoom_in narrows down to
        // MaxZoom.
        ScopeCemera.fieldOfView = 40;

        Shoot_btn.onClick.AddListener(Shoote);

        // Press and release are caught as separate pointer events, so the zoom keeps stepping for
        // as long as the button is held.
        EventTrigger zoomInTrigger = ZoomInBtn.GetComponent<EventTrigger>();
        EventTrigger.Entry zoomInDown = new EventTrigger.Entry();
        zoomInDown.eventID = EventTriggerType.PointerDown;
        zoomInDown.callback.AddListener((data) => { ZoomInButton(true); });
        zoomInTrigger.triggers.Add(zoomInDown);
        EventTrigger.Entry zoomInUp = new EventTrigger.Entry();
        zoomInUp.eventID = EventTriggerType.PointerUp;
        zoomInUp.callback.AddListener((data) => { ZoomInButton(false); });
        zoomInTrigger.triggers.Add(zoomInUp);


        EventTrigger zoomOutTrigger = ZoomOutBtn.GetComponent<EventTrigger>();
        EventTrigger.Entry zoomOutDown = new EventTrigger.Entry();
        zoomOutDown.eventID = EventTriggerType.PointerDown;
        zoomOutDown.callback.AddListener((data) => { ZoomOutButton(true); });
        zoomOutTrigger.triggers.Add(zoomOutDown);
        EventTrigger.Entry zoomOutUp = new EventTrigger.Entry();
        zoomOutUp.eventID = EventTriggerType.PointerUp;
        zoomOutUp.callback.AddListener((data) => { ZoomOutButton(false); });
        zoomOutTrigger.triggers.Add(zoomOutUp);

    }

    // OnEnable adds the listeners again on each enable, so they go when the gun is put away.
    private void OnDisable()
    {
        Shoot_btn.onClick.RemoveListener(Shoote);
        ZoomInBtn.GetComponent<EventTrigger>().triggers.Clear();
        ZoomOutBtn.GetComponent<EventTrigger>().triggers.Clear();
    }


    // Update is called once per frame
    void Update()
    {
        Timer += Time.deltaTime;

        LoadSlider.value = Timer;
        // With BulletLoadTime 2, the button stays disabled until just over two seconds after the
        // last shot.
        if (Timer > BulletLoadTime)
        {
            Shoot_btn.interactable = true;
        }
        else
        {
            Shoot_btn.interactable = false;
        }

        if (ZoomInPressed)
        {
            Scope_Zoom_in();
        }
        if (ZoomOutPressed)
        {
            Scope_Zoom_Out();
        }

    }

    public void Shoote()
    {
        if (PlayGameManage.TotalBullet > 0)
        {
            AudioManager.instance.play("Shoot");

            PlayGameManage.TotalBullet--;
            PlayGameManage.Instance.BullteText.text = PlayGameManage.TotalBullet.ToString();
            // Resetting Timer restarts the reload wait that Update checks.
            Timer = 0;
            LoadSlider.value = 0;
            GameObject bullet = Instantiate(Bullet);

            bullet.transform.position = BulletPos.transform.position;
            if (!PlayGameManage.Instance.ScopeMade) {
                GetComponent<Animator>().Play("Gun_Shoot");
            }
            else
            {
                GetComponent<Animator>().Play("ScopeModeFire");
            }
            // The force points along BulletPos's forward axis in world space and is scaled by
            // BulletSpeed.
            bullet.GetComponent<Rigidbody>().AddForce(BulletPos.TransformDirection(Vector3.forward) * BulletSpeed);
            bullet.transform.localRotation = BulletPos.transform.rotation;

            Destroy(bullet, BulletDestroidTime);
        }
        else
        {
            // With no bullets left, the bullet shop is shown instead of firing.
            BulletShop.GetComponent<Animator>().enabled = true;
            BulletShop.SetActive(true);
        }
    }



    public void Scope_Zoom_in()
    {
        // Each frame the button is held lowers the field of view by one degree, so zoom speed
        // follows frame rate. At MaxZoom the zoom-in button is disabled.
        if (ScopeCemera.fieldOfView > MaxZoom)
        {
            ScopeCemera.fieldOfView--;
            ZoomInBtn.interactable = true;
        }
        else
        {
            ZoomInBtn.interactable = false;
        }
        ZoomOutBtn.interactable = true;
    }
    public void Scope_Zoom_Out()
    {
        // Mirrors Scope_Zoom_in, widening the view one degree per frame up to 40.
        if(ScopeCemera.fieldOfView < 40)
        {
            ScopeCemera.fieldOfView++;
            ZoomOutBtn.interactable = true;
        }
        else
        {
            ZoomOutBtn.interactable = false;
        }
        ZoomInBtn.interactable = true;

    }

    public void ZoomInButton(bool flag)
    {
        ZoomInPressed = flag;
    }
    public void ZoomOutButton(bool flag)
    {
        ZoomOutPressed = flag;
    }

}
