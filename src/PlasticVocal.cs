/*
 * Plays one audio clip per scene while that scene and its key canvas are both shown. Six
 * independent pairs are handled. Update starts audioN once KeyN is active with its Canvas enabled
 * and SceneN is active, then sets playedN to false so the clip is not restarted. When any of those
 * three conditions fails, the clip stops and playedN returns to true, ready to replay from the
 * start on the next showing.
 */
using UnityEngine;

public class PlasticVocal : MonoBehaviour
{
    public GameObject Key1;
    public GameObject Key2;
    public GameObject Key3;
    public GameObject Key4;
    public GameObject Key5;
    public GameObject Key6;

    public GameObject Scene1;
    public GameObject Scene2;
    public GameObject Scene3;
    public GameObject Scene4;
    public GameObject Scene5;
    public GameObject Scene6;

    public AudioSource audio1;
    public AudioSource audio2;
    public AudioSource audio3;
    public AudioSource audio4;
    public AudioSource audio5;
    public AudioSource audio6;

    /// <summary>
    /// playedN true means clip N is ready to start; false means it has already started for the
    /// current showing of its scene.
    /// </summary>
    public bool played1;
    public bool played2;
    public bool played3;
    public bool played4;
    public bool played5;
    public bool played6;
    // Start is called before the first frame update
    void Start()
    {
        // Starting every flag at true readies all six clips, so a pair that is already shown on
        // the first Update plays at once.
        played1 = true;
        played2 = true;
        played3 = true;
        played4 = true;
        played5 = true;
        played6 = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (Key1.GetComponent<Canvas>().enabled == true && Key1.activeSelf == true && Scene1.activeSelf == true && played1 == true)
        {
            // Each scene's flag is its own, so a scene that stays visible plays its clip once.
            Play1();
            played1 = false;
        }
        // This is the negation of the first three play conditions. On any frame, a pair either may
        // start or is stopped, never both, and the stop runs on every frame the pair stays hidden.
        if (Key1.activeSelf == false || Key1.GetComponent<Canvas>().enabled == false || Scene1.activeSelf == false)
        {
            audio1.Stop();
            played1 = true;
        }
        // Same pattern for pair 2: key canvas enabled, key and scene active, and the clip ready.
        if (Key2.GetComponent<Canvas>().enabled == true && Key2.activeSelf == true && Scene2.activeSelf == true && played2 == true)
        {
            Play2();
            played2 = false;
        }
        if (Key2.activeSelf == false || Key2.GetComponent<Canvas>().enabled == false || Scene2.activeSelf == false)
        {
            audio2.Stop();
            played2 = true;
        }
        if (Key3.GetComponent<Canvas>().enabled == true && Key3.activeSelf == true && Scene3.activeSelf == true && played3 == true)
        {
            Play3();
            played3 = false;
        }
        if (Key3.activeSelf == false || Key3.GetComponent<Canvas>().enabled == false || Scene3.activeSelf == false)
        {
            audio3.Stop();
            played3 = true;
        }
        if (Key4.GetComponent<Canvas>().enabled == true && Key4.activeSelf == true && Scene4.activeSelf == true && played4 == true)
        {
            Play4();
            played4 = false;
        }
        if (Key4.activeSelf == false || Key4.GetComponent<Canvas>().enabled == false || Scene4.activeSelf == false)
        {
            audio4.Stop();
            played4 = true;
        }
        if (Key5.GetComponent<Canvas>().enabled == true && Key5.activeSelf == true && Scene5.activeSelf == true && played5 == true)
        {
            Play5();
            played5 = false;
        }
        if (Key5.activeSelf == false || Key5.GetComponent<Canvas>().enabled == false || Scene5.activeSelf == false)
        {
            audio5.Stop();
            played5 = true;
        }
        // The last pair follows the same rules. Each pair reads only its own flag, so several
        // clips can play at once when several scenes are shown.
        if (Key6.GetComponent<Canvas>().enabled == true && Key6.activeSelf == true && Scene6.activeSelf == true && played6 == true)
        {
            Play6();
            played6 = false;
        }
        if (Key6.activeSelf == false || Key6.GetComponent<Canvas>().enabled == false || Scene6.activeSelf == false)
        {
            audio6.Stop();
            played6 = true;
        }

    }
    /// <summary>
    /// Starts the clip without changing played1; Update manages that flag after calling this.
    /// </summary>
    public void Play1()
    {
        audio1.Play();
    }
    public void Play2()
    {
        audio2.Play();
    }
    public void Play3()
    {
        audio3.Play();
    }
    public void Play4()
    {
        audio4.Play();
    }
    public void Play5()
    {
        audio5.Play();
    }
    public void Play6()
    {
        audio6.Play();
    }
}
