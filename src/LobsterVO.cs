/*
 * Plays one voice clip per lobster while that lobster's ghost object and canvas are both shown.
 * Four lobsters are handled, each on its own. Update starts AudioSource N once GhostKeyN is active
 * and canvasKeyN is active with its Canvas enabled, then sets lobPlayedN so the clip is not
 * restarted on the next frame. As soon as any of those three conditions fails, the clip stops and
 * the flag clears, so showing the lobster again replays the clip from the start.
 */
using UnityEngine;

public class LobsterVO : MonoBehaviour
{
    public GameObject GhostKey1;
    public GameObject GhostKey2;
    public GameObject GhostKey3;
    public GameObject GhostKey4;

    public GameObject canvasKey1;
    public GameObject canvasKey2;
    public GameObject canvasKey3;
    public GameObject canvasKey4;

    public AudioSource LobAudio1;
    public AudioSource LobAudio2;
    public AudioSource LobAudio3;
    public AudioSource LobAudio4;
    /// <summary>
    /// lobPlayedN is true while clip N has been started for the current showing. Start clears all
    /// four flags.
    /// </summary>
    public bool lobPlayed1;
    public bool lobPlayed2;
    public bool lobPlayed3;
    public bool lobPlayed4;
    // Start is called before the first frame update
    void Start()
    {
        lobPlayed1 = false;
        lobPlayed2 = false;
        lobPlayed3 = false;
        lobPlayed4 = false;
    }

    // Update is called once per frame
    void Update()
    {
        //Lobster 1
        if (GhostKey1.activeSelf == true && canvasKey1.GetComponent<Canvas>().enabled == true && canvasKey1.activeSelf == true && lobPlayed1 == false)
        {
            // Each lobster's flag is its own, so a lobster that stays visible plays its clip once.
            LobPlay1();
            lobPlayed1 = true;
        }
        // This is the negation of the play test without the flag. On any frame, a lobster is
        // either eligible to start or is stopped, never both.
        if (GhostKey1.activeSelf == false || canvasKey1.GetComponent<Canvas>().enabled == false || canvasKey1.activeSelf == false)
        {
            LobAudio1.Stop();
            lobPlayed1 = false;
        }
        //Lobster 2
        if (GhostKey2.activeSelf == true && canvasKey2.GetComponent<Canvas>().enabled == true && canvasKey2.activeSelf == true && lobPlayed2 == false)
        {
            LobPlay2();
            lobPlayed2 = true;
        }
        if (GhostKey2.activeSelf == false || canvasKey2.GetComponent<Canvas>().enabled == false || canvasKey2.activeSelf == false)
        {
            LobAudio2.Stop();
            lobPlayed2 = false;
        }
        //Lobster 3
        if (GhostKey3.activeSelf == true && canvasKey3.GetComponent<Canvas>().enabled == true && canvasKey3.activeSelf == true && lobPlayed3 == false)
        {
            LobPlay3();
            lobPlayed3 = true;
        }
        if (GhostKey3.activeSelf == false || canvasKey3.GetComponent<Canvas>().enabled == false || canvasKey3.activeSelf == false)
        {
            LobAudio3.Stop();
            lobPlayed3 = false;
        }
        //Lobster 4
        if (GhostKey4.activeSelf == true && canvasKey4.GetComponent<Canvas>().enabled == true && canvasKey4.activeSelf == true && lobPlayed4 == false)
        {
            LobPlay4();
            lobPlayed4 = true;
        }
        if (GhostKey4.activeSelf == false || canvasKey4.GetComponent<Canvas>().enabled == false || canvasKey4.activeSelf == false)
        {
            LobAudio4.Stop();
            lobPlayed4 = false;
        }
    }
    /// <summary>
    /// Starts the clip without touching lobPlayed1; Update sets that flag itself after the call.
    /// </summary>
    public void LobPlay1()
    {
        LobAudio1.Play();
    }
    public void LobPlay2()
    {
        LobAudio2.Play();
    }
    public void LobPlay3()
    {
        LobAudio3.Play();
    }
    public void LobPlay4()
    {
        LobAudio4.Play();
    }
}
