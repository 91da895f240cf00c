/*
 * Runs a five-population food web whose values live in UI sliders. Each frame Update copies the
 * slider values into the kelp, kina, snap, cray and fish floats. It then shows a kelp-shortage or
 * marine-reserve alert object when thresholds are met. For whichever population is marked prime by
 * a Set method, it nudges the other sliders a fixed step per frame toward targets computed from
 * their neighbours. CrayfishController and FisherController read cray and fish from here, and
 * Reset restores the starting slider values.
 */
using UnityEngine;
using UnityEngine.UI;

public class FoodWebMasterScriptSecondEdition : MonoBehaviour
{
    //Origional Script Comments left intact due to changed made working alot like the origional

    //note: Difficult for the player to manipulate Kelp and Fisher, game will prioritize these sliders.

    //Prime Categories
    public bool kelpIsPrime;
    /// <summary>
    /// Update checks each flag in its own if, so if several are set true in the Inspector, each of
    /// their blocks runs in turn.
    /// </summary>
    public bool kinaIsPrime;
    public bool snapIsPrime;
    public bool crayIsPrime;
    public bool fishIsPrime;

    //SliderNames
    public Slider kelpSlider;
    public Slider kinaSlider;
    public Slider snapSlider;
    public Slider craySlider;
    public Slider fishSlider;

    //Storage for shortage and surplus alerts
    public float kelp, kina, snap, cray, fish;
    /// <summary>
    /// Alert arming flags: true means the alert can fire, and each is cleared when its alert object
    /// is shown.
    /// </summary>
    public bool kelpShortageToggle, marineReserveToggle;

    //Food Web Alerts
    public GameObject KelpS, MarineR;
    
    // Start is called before the first frame update
    void Start()
    {
        kelpShortageToggle = true;
        marineReserveToggle = true;
    }


    // Update is called once per frame
    void Update()
    {
        //Checker for ecology alerts

        //Update Storage
        kelp = kelpSlider.value;
        kina = kinaSlider.value;
        snap = snapSlider.value;
        cray = craySlider.value;
        fish = fishSlider.value;

        // Every test below uses the copies just taken, so a nudge made earlier in this frame only
        // affects tests from the next frame on; maxValue is read live from the slider.
        if (kelp < 42 && kina > 28) 
        {
            //Kelp Shortage Alert
            if (kelpShortageToggle)
            {
                KelpS.SetActive(true);
                kelpShortageToggle = false;
            }
        }

        else if (marineReserveToggle == false)
        {
            // The shortage alert is re-armed only while the reserve flag is false, so once it has
            // fired, it stays disarmed until the reserve alert has fired too.
            kelpShortageToggle = true;
        }

        if (kelp > 70 && kina < 13 && snap > 7 && cray > 7 && fish < 0.3)
        {
            //Marine Reserve Alert
            if (marineReserveToggle)
            {
                MarineR.SetActive(true);
                marineReserveToggle = false;
            }

        }

        else if (kelpShortageToggle == false)
        {
            // Likewise the reserve alert re-arms only while the shortage flag is false.
            marineReserveToggle = true;
        }

        //Logic Equestions, each if loop hold a relationship; with the other populations.
        if (kelpIsPrime)

        {

            //Kelp Downs Kina
            if ((kina - 0.41666666f) < ((kelpSlider.maxValue - kelp) / 2))
            {
                // Each pair of tests forms a dead band around the target (kelpSlider.maxValue -
                // kelp) / 2. If that target is 25, kina at 20 passes only the first test and gains
                // 0.41666666. Kina at 30 passes only the second and loses it. Kina at 25.2 passes
                // both, so the changes cancel.
                kinaSlider.value += 0.41666666f;
            }

            if ((kina + 0.41666666f) > ((kelpSlider.maxValue - kelp) / 2))
            {
                // Slider.value clamps to the slider's own min and max, so a nudge past either end
                // is cut off there.
                kinaSlider.value -= 0.41666666f;
            }

            //Kei
            if ((snap - 0.083333336f) < (((kinaSlider.maxValue - kina) / 2) - cray))
            {
                // Snap and cray share one budget: each is steered toward half the room left under
                // kina's maximum minus the other, so their sum trends toward that half.
                snapSlider.value += 0.083333336f;
            }

            if ((snap + 0.083333336f) > (((kinaSlider.maxValue - kina) / 2) - cray))
            {
                snapSlider.value -= 0.083333336f;

            }

            //Kei
            if ((cray - 0.083333336f) < (((kinaSlider.maxValue - kina) / 2) - snap))
            {
                craySlider.value += 0.083333336f;
            }

            if ((cray + 0.083333336f) > (((kinaSlider.maxValue - kina) / 2) - snap))
            {
                craySlider.value -= 0.083333336f;

            }

            //Kei
            if ((fish - 0.041666668f) < (((snapSlider.maxValue - snap) + (craySlider.maxValue - cray)) / 4))
            {
                // Fish is steered toward a quarter of the combined room left under the snap and
                // cray maximums, so fish falls as they grow.
                fishSlider.value += 0.041666668f;
            }

            if ((fish + 0.041666668f) > (((snapSlider.maxValue - snap) + (craySlider.maxValue - cray)) / 4))
            {
                fishSlider.value -= 0.041666668f;

            }
        }

        //Logic for Kina running food web
        if (kinaIsPrime)

        {

            //Kina
            if ((snap - 0.083333336f) < (((kinaSlider.maxValue - kina) / 2) - cray))
            {
                // With kina prime, the kina slider is never changed by this block; the others
                // follow it.
                snapSlider.value += 0.083333336f;
            }

            if ((snap + 0.083333336f) > (((kinaSlider.maxValue - kina) / 2) - cray))
            {
                snapSlider.value -= 0.083333336f;

            }

            //Kina
            if ((cray - 0.083333336f) < (((kinaSlider.maxValue - kina) / 2) - snap))
            {
                craySlider.value += 0.083333336f;
            }

            if ((cray + 0.083333336f) > (((kinaSlider.maxValue - kina) / 2) - snap))
            {
                craySlider.value -= 0.083333336f;

            }

            //Kina
            if ((fish - 0.041666668f) < (((snapSlider.maxValue - snap) + (craySlider.maxValue - cray)) / 4))
            {
                fishSlider.value += 0.041666668f;
            }

            if ((fish + 0.041666668f) > (((snapSlider.maxValue - snap) + (craySlider.maxValue - cray)) / 4))
            {
                fishSlider.value -= 0.041666668f;

            }

            //Kina
            if ((kina - 1.0416666f) < ((kelpSlider.maxValue - kelp) / 2))
            {
                // Kelp is moved so that (kelpSlider.maxValue - kelp) / 2 approaches kina: kina
                // above that target lowers kelp, which raises the target.
                kelpSlider.value += 1.0416666f;
            }

            if ((kina + 1.0416666f) > ((kelpSlider.maxValue - kelp) / 2))
            {
                kelpSlider.value -= 1.0416666f;
            }

        }

        //Logic for Snapper
        if (snapIsPrime)

        {
            //Kei Downs Fish
            if ((fish - 0.041666668f) < (((snapSlider.maxValue - snap) + (craySlider.maxValue - cray)) / 4))
            {
                // With snap prime, snap and cray are not changed directly; fish, kina and kelp
                // follow them.
                fishSlider.value += 0.041666668f;
            }

            if ((fish + 0.041666668f) > (((snapSlider.maxValue - snap) + (craySlider.maxValue - cray)) / 4))
            {
                fishSlider.value -= 0.041666668f;

            }

            //Kei Downs Kina
            if (((snap + cray) - (0.41666666f) < ((kinaSlider.maxValue - kina) / 2)))
            {
                // The kina slider is nudged by comparing snap + cray, not kina, with
                // (kinaSlider.maxValue - kina) / 2, so raising kina shrinks that target until it
                // meets snap + cray.
                kinaSlider.value += 0.41666666f;
            }

            if (((snap + cray) + (0.41666666f) > ((kinaSlider.maxValue - kina) / 2)))
            {
                kinaSlider.value -= 0.41666666f;
            }


            //Kei Downs Kelp
            if ((kina - 1.0416666f) < ((kelpSlider.maxValue - kelp) / 2))
            {
                kelpSlider.value += 1.0416666f;
            }

            if ((kina + 1.0416666f) > ((kelpSlider.maxValue - kelp) / 2))
            {
                kelpSlider.value -= 1.0416666f;
            }
        }

        //Logic for Cray
        if (crayIsPrime)

        {
            //Cray Downs Fish
            if ((fish - 0.041666668f) < (((snapSlider.maxValue - snap) + (craySlider.maxValue - cray)) / 4))
            {
                // Cray prime runs the same three adjustments as snap prime.
                fishSlider.value += 0.041666668f;
            }

            if ((fish + 0.041666668f) > (((snapSlider.maxValue - snap) + (craySlider.maxValue - cray)) / 4))
            {
                fishSlider.value -= 0.041666668f;

            }

            //Cray Downs Kina
            if (((snap + cray) - (0.41666666f) < ((kinaSlider.maxValue - kina) / 2)))
            {
                kinaSlider.value += 0.41666666f;
            }

            if (((snap + cray) + (0.41666666f) > ((kinaSlider.maxValue - kina) / 2)))
            {
                kinaSlider.value -= 0.41666666f;
            }


            //Cray Downs Kelp
            if ((kina - 1.0416666f) < ((kelpSlider.maxValue - kelp) / 2))
            {
                kelpSlider.value += 1.0416666f;
            }

            if ((kina + 1.0416666f) > ((kelpSlider.maxValue - kelp) / 2))
            {
                kelpSlider.value -= 1.0416666f;
            }
        }

        //Logic for Fisher
        if (fishIsPrime)

        {
            //Fisher Downs Cray
            if ((fish - 0.083333336f) < ((craySlider.maxValue - cray) / 2))
            {
                // Fish is the reference here: cray and snap each move until half the room left
                // under their maximum matches fish, so cray settles near its maximum minus twice
                // fish, and snap near its own maximum minus twice fish.
                craySlider.value += 0.083333336f;
            }

            if ((fish + 0.083333336f) > ((craySlider.maxValue - cray) / 2))
            {
                craySlider.value -= 0.083333336f;
            }

            //Fisher Downs Kei
            if ((fish - 0.083333336f) < ((snapSlider.maxValue - snap) / 2))
            {
                snapSlider.value += 0.083333336f;
            }

            if ((fish + 0.083333336f) > ((snapSlider.maxValue - snap) / 2))
            {
                snapSlider.value -= 0.083333336f;
            }

            //Kei Downs Kina
            if (((snap + cray) - (0.41666666f) < ((kinaSlider.maxValue - kina) / 2)))
            {
                kinaSlider.value += 0.41666666f;
            }

            if (((snap + cray) + (0.41666666f) > ((kinaSlider.maxValue - kina) / 2)))
            {
                kinaSlider.value -= 0.41666666f;
            }


            //Kei Downs Kelp
            if ((kina - 1.0416666f) < ((kelpSlider.maxValue - kelp) / 2))
            {
                kelpSlider.value += 1.0416666f;
            }

            if ((kina + 1.0416666f) > ((kelpSlider.maxValue - kelp) / 2))
            {
                kelpSlider.value -= 1.0416666f;
            }
        }
    }

    // Update the population prime variable based on button clicks on food web mastery level
    public void SetKelpPrime()
    {
        // Each setter leaves exactly one prime flag true, so after any call only that block of
        // Update runs.
        kelpIsPrime = true;
        kinaIsPrime = false;
        snapIsPrime = false;
        crayIsPrime = false;
        fishIsPrime = false;
    }

    public void SetKinaPrime()
    {
        kelpIsPrime = false;
        kinaIsPrime = true;
        snapIsPrime = false;
        crayIsPrime = false;
        fishIsPrime = false;
    }

    public void SetSnapPrime()
    {
        kelpIsPrime = false;
        kinaIsPrime = false;
        snapIsPrime = true;
        crayIsPrime = false;
        fishIsPrime = false;
    }

    public void SetCrayPrime()
    {
        kelpIsPrime = false;
        kinaIsPrime = false;
        snapIsPrime = false;
        crayIsPrime = true;
        fishIsPrime = false;
    }

    public void SetFishPrime()
    {
        kelpIsPrime = false;
        kinaIsPrime = false;
        snapIsPrime = false;
        crayIsPrime = false;
        fishIsPrime = true;
    }

    //Reset form resetting game (Eg: Player gets shortage and dies)
    public void Reset()
    {
        //Resetting all sliders to origional value
        kelpSlider.value = 50f;
        // Only slider values are restored; prime flags and alert toggles keep their state, and the
        // cached floats catch up on the next Update.
        kinaSlider.value = 24.99999f;
        craySlider.value = 3.833332f;
        snapSlider.value = 3.833332f;
        fishSlider.value = 2.083333f;
    }
}
