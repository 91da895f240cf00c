/*
 * Keeps a bar level, stepped by IncreaseBar and DecreaseBar, and sends it to the animator each
 * frame.
 */
using UnityEngine;

public class BarChanger : MonoBehaviour
{
    public Animator anim;

    public int curBar;

    public bool giving;

    // Start is called before the first frame update
    void Start()
    {
        curBar = 5;
    }



    private void Update()

    {
        // Clamping happens here, not in the step methods, so curBar can sit at 11 or -1 until the
        // next Update.
        if (curBar > 10)
        {
            curBar = 10;
        }
        if (curBar < 0)
        {
            curBar = 0;
        }
        anim.SetInteger("barStat", curBar);

    }
    public void IncreaseBar()
    {
        curBar++;
        giving = true;
    }

    public void DecreaseBar()

    {
        curBar--;
        giving = true;
    }



}
