/*
 * Keeps Frame visible only while none of the thirteen referenced objects has its Canvas component
 * enabled. Start switches Frame on. Each frame, Update reads Canvas.enabled on every listed
 * object. If any one is enabled, Frame is deactivated; if all are disabled, it is reactivated. The
 * two tests are exact complements, so on every frame exactly one of them acts.
 */
using UnityEngine;

public class FrameHider : MonoBehaviour
{
    public GameObject Frame;

    public GameObject lob1Key1;
    public GameObject lob2Key2;
    public GameObject lob3Key3;
    public GameObject lob4Key4;
    public GameObject OAKey5;
    public GameObject FwebKey6;

    public GameObject PPfish7;
    public GameObject PYfish8;
    public GameObject PMfish9;
    public GameObject PTfish10;
    public GameObject PSfish11;
    public GameObject PWfish12;
    public GameObject PIfish13;
    // Start is called before the first frame update
    void Start()
    {
        Frame.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        // Every one of the thirteen objects needs a Canvas component for this test to run. A
        // single enabled canvas is enough to hide Frame.
        if (lob1Key1.GetComponent<Canvas>().enabled == true || lob2Key2.GetComponent<Canvas>().enabled == true || lob3Key3.GetComponent<Canvas>().enabled == true || lob4Key4.GetComponent<Canvas>().enabled == true || OAKey5.GetComponent<Canvas>().enabled == true || FwebKey6.GetComponent<Canvas>().enabled == true || PPfish7.GetComponent<Canvas>().enabled == true || PYfish8.GetComponent<Canvas>().enabled == true || PMfish9.GetComponent<Canvas>().enabled == true || PTfish10.GetComponent<Canvas>().enabled == true || PSfish11.GetComponent<Canvas>().enabled == true || PWfish12.GetComponent<Canvas>().enabled == true || PIfish13.GetComponent<Canvas>().enabled == true)
        {
            Frame.SetActive(false);
        }
        // True only when all thirteen canvases are off, so Frame returns on the same frame that
        // the last open canvas closes.
        if (lob1Key1.GetComponent<Canvas>().enabled == false && lob2Key2.GetComponent<Canvas>().enabled == false && lob3Key3.GetComponent<Canvas>().enabled == false && lob4Key4.GetComponent<Canvas>().enabled == false && OAKey5.GetComponent<Canvas>().enabled == false && FwebKey6.GetComponent<Canvas>().enabled == false && PPfish7.GetComponent<Canvas>().enabled == false && PYfish8.GetComponent<Canvas>().enabled == false && PMfish9.GetComponent<Canvas>().enabled == false && PTfish10.GetComponent<Canvas>().enabled == false && PSfish11.GetComponent<Canvas>().enabled == false && PWfish12.GetComponent<Canvas>().enabled == false && PIfish13.GetComponent<Canvas>().enabled == false)
        {
            Frame.SetActive(true);
        }
    }
}
