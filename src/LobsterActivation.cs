using UnityEngine;

/// <summary>
/// Drives the animator from the key's visibility: AnimNo is 1 while the renderer is on and 0 while
/// it is off.
/// </summary>
public class LobsterActivation : MonoBehaviour
{
    public GameObject TheKey;
    public Animator anim;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (TheKey.GetComponent<Renderer>().enabled == true)
        {
            anim.SetInteger("AnimNo", 1);
        }
        if (TheKey.GetComponent<Renderer>().enabled == false)
        {
            anim.SetInteger("AnimNo", 0);
        }
    }
}
