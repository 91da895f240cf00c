/*
 * Runs a menu flow of UI panels and two cameras. Start shows only the splash with the AR camera
 * on. Update counts up to startUpTime and then, once, swaps to the start panel and the plain
 * camera. Each public go method makes one of the start, credits and four uG panels active and
 * hides the others. goStart and goCam also switch cameras and the camUI overlay.
 */
using UnityEngine;

public class CanvasController : MonoBehaviour
{
    //GameObject search region
    public GameObject splash;
    public GameObject start;
    public GameObject credits;
    public GameObject uG1;
    public GameObject uG2;
    public GameObject uG3;
    public GameObject uG4;
    public GameObject camUI;
    public GameObject arCam;
    public GameObject cam;

    // set time from one canvas to the next
    private float timer;
    /// <summary>
    /// Seconds the splash stays up before the start panel replaces it.
    /// </summary>
    public float startUpTime;

    /// <summary>
    /// Latches the splash-to-start swap so it runs once, since timer stays pinned at startUpTime
    /// afterwards.
    /// </summary>
    private bool startedUp;


    // Start is called before the first frame update
    private void Start()
    {
        //make sure bools and timers are set properly
        startedUp = false;
        timer = 0;

        // call back-to-basic canvases
        splash.SetActive(true);    
        start.SetActive(false);
        credits.SetActive(false);
        uG1.SetActive(false);
        uG2.SetActive(false);
        uG3.SetActive(false);
        uG4.SetActive(false);
        camUI.SetActive(false);

        // make sure only one camera is on
        arCam.SetActive(true);
        cam.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        //basic timer mechanics
        timer += Time.deltaTime;

        // Pinning timer to exactly startUpTime lets the float equality test below match: with
        // startUpTime 3 and frames at 2.98 then 3.01, timer becomes 3 instead of overshooting.
        if(timer > startUpTime)
        {
            timer = startUpTime;
        }

        if (timer < 0)
        {
            timer = 0;
        }

        // sequence to call next canvas and cameras
        if (timer == startUpTime && startedUp == false)
        {
            // After this runs once, Update no longer touches the panels, so later go calls are not
            // undone by it.
            splash.SetActive(false);
            start.SetActive(true);
            arCam.SetActive(false);
            cam.SetActive(true);

            startedUp = true;
        }
    }

    //methods to go to all canvases and coresponding cameras
    public void goStart()

    {
        start.SetActive(true);
        credits.SetActive(false);
        uG1.SetActive(false);
        uG2.SetActive(false);
        uG3.SetActive(false);
        uG4.SetActive(false);

        arCam.SetActive(false);
        cam.SetActive(true);
        camUI.SetActive(false);

    }

    /// <summary>
    /// Only panels change here and in the uG methods; arCam, cam and camUI keep their current
    /// state.
    /// </summary>
    public void goCredits()

    {
        start.SetActive(false);
        credits.SetActive(true);
        uG1.SetActive(false);
        uG2.SetActive(false);
        uG3.SetActive(false);
        uG4.SetActive(false);
    }

    public void goUG1()

    {
        start.SetActive(false);
        credits.SetActive(false);
        uG1.SetActive(true);
        uG2.SetActive(false);
        uG3.SetActive(false);
        uG4.SetActive(false);
    }

    public void goUG2()
    {
        start.SetActive(false);
        credits.SetActive(false);
        uG1.SetActive(false);
        uG2.SetActive(true);
        uG3.SetActive(false);
        uG4.SetActive(false);
    }

    public void goUG3()
    {
        start.SetActive(false);
        credits.SetActive(false);
        uG1.SetActive(false);
        uG2.SetActive(false);
        uG3.SetActive(true);
        uG4.SetActive(false);
    }

    public void goUG4()
    {
        start.SetActive(false);
        credits.SetActive(false);
        uG1.SetActive(false);
        uG2.SetActive(false);
        uG3.SetActive(false);
        uG4.SetActive(true);
    }

    /// <summary>
    /// Reverses goStart's camera settings: all panels hidden, the AR camera and its camUI overlay
    /// on, the plain camera off.
    /// </summary>
    public void goCam()

    {
        start.SetActive(false);
        credits.SetActive(false);
        uG1.SetActive(false);
        uG2.SetActive(false);
        uG3.SetActive(false);
        uG4.SetActive(false);

        arCam.SetActive(true);
        cam.SetActive(false);
        camUI.SetActive(true);

    }

}
