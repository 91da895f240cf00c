/*
 * Shows one of four Ghost objects, chosen by which Key object's Renderer is enabled, and rechecks
 * this every frame. The four tests run in order and each switches all ghosts, so when several Key
 * renderers are enabled the last wins. For example, with Key2 and Key4 both enabled, only Ghost4
 * stays active. When no Key renderer is enabled, the ghosts keep their previous state.
 */
using UnityEngine;

public class GhostController : MonoBehaviour
{
    public GameObject Key1;
    public GameObject Key2;
    public GameObject Key3;
    public GameObject Key4;

    public GameObject Ghost1;
    public GameObject Ghost2;
    public GameObject Ghost3;
    public GameObject Ghost4;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Key1.GetComponent<Renderer>().enabled == true)
        {
            Ghost1.SetActive(true);
            Ghost2.SetActive(false);
            Ghost3.SetActive(false);
            Ghost4.SetActive(false);
        }
        if (Key2.GetComponent<Renderer>().enabled == true)
        {
            Ghost1.SetActive(false);
            Ghost2.SetActive(true);
            Ghost3.SetActive(false);
            Ghost4.SetActive(false);
        }
        if (Key3.GetComponent<Renderer>().enabled == true)
        {
            Ghost1.SetActive(false);
            Ghost2.SetActive(false);
            Ghost3.SetActive(true);
            Ghost4.SetActive(false);
        }
        if (Key4.GetComponent<Renderer>().enabled == true)
        {
            Ghost1.SetActive(false);
            Ghost2.SetActive(false);
            Ghost3.SetActive(false);
            Ghost4.SetActive(true);
        }
    }
}
