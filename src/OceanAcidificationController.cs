/*
 * Tracks a pH score built from ten on/off choices in three groups, and reflects it in background
 * stages, an animator and two popups. Each xxxAdd method switches one choice on, adding its value
 * and showing its sticker, then switches off the rest of its group, subtracting their values. The
 * groups are car/bus/bike, wind/solar/fact and vege/dairy/wood/build. Update maps pH to one of
 * four backgrounds, passes whole values 1 to 10 to the animator's "PH" float, and shows a
 * pollution popup when certain choices combine. ResetOAcid switches every choice off.
 */
using UnityEngine;

public class OceanAcidificationController : MonoBehaviour
{
    /// <summary>
    /// Through these methods, pH equals its Inspector starting value plus the values of the
    /// currently active choices. Example with default values: start 5, with car and wind chosen,
    /// gives 7.
    /// </summary>
    public float pH;

    /// <summary>
    /// Each value is added when its choice turns on and subtracted when it turns off. Changing a
    /// value while its choice is active therefore shifts pH by the difference once that choice is
    /// removed.
    /// </summary>
    public float carValue = 1f;
    public float busValue = 1f;
    public float bikeValue = 1f;
    public float windValue = 1f;
    public float solarValue = 1f;
    public float factValue = 1f;
    public float vegeValue = 1f;
    public float dairyValue = 1f;
    public float woodValue = 1f;
    public float buildValue = 1f;



    /// <summary>
    /// Whether each choice is active. Every Add method clears the rest of its group, so after any
    /// Add call at most one choice per group is true.
    /// </summary>
    public bool car;
    public bool bus;
    public bool bike;
    public bool wind;
    public bool solar;
    public bool fact;
    public bool vege;
    public bool dairy;
    public bool wood;
    public bool build;

    /// <summary>
    /// Background objects for four pH bands; Start shows stage 1 only.
    /// </summary>
    public GameObject BGStage1;
    public GameObject BGStage2;
    public GameObject BGStage3;
    public GameObject BGStage4;

    public GameObject carSticker;
    public GameObject busSticker;
    public GameObject bikeSticker;
    public GameObject windSticker;
    public GameObject solarSticker;
    public GameObject factSticker;
    public GameObject vegeSticker;
    public GameObject dairySticker;
    public GameObject woodSticker;
    public GameObject buildSticker;
    
    /// <summary>
    /// This class only ever activates these popups. highPopped and lowPopped stop a popup being
    /// reactivated each frame until its combination is undone.
    /// </summary>
    public GameObject highPolPop;
    public GameObject lowPolPop;

    private bool highPopped;
    private bool lowPopped;

    public Animator anim;

    // Start is called before the first frame update
    void Start()
    {
        lowPopped = false;
        highPopped = false;
        highPolPop.SetActive(false);
        lowPolPop.SetActive(false);
        carSticker.SetActive(false);
        busSticker.SetActive(false);
        bikeSticker.SetActive(false);
        windSticker.SetActive(false);
        solarSticker.SetActive(false);
        factSticker.SetActive(false);
        vegeSticker.SetActive(false);
        dairySticker.SetActive(false);
        woodSticker.SetActive(false);
        buildSticker.SetActive(false);
        BGStage1.SetActive(true);
        BGStage2.SetActive(false);
        BGStage3.SetActive(false);
        BGStage4.SetActive(false);

        

    }

    // Update is called once per frame
    void Update()
    {

        // Bands: 10 gives stage 4, 8 or 9 gives stage 3, 6 or 7 gives stage 2, and 5 or below
        // gives stage 1. The comparisons are exact, so a value such as 7.5 or 11 matches no band
        // and the previous background stays.
        if (pH == 10f)
        {
            BGStage1.SetActive(false);
            BGStage2.SetActive(false);
            BGStage3.SetActive(false);
            BGStage4.SetActive(true);
        }
        if (pH == 9f || pH == 8f)
        {
            BGStage1.SetActive(false);
            BGStage2.SetActive(false);
            BGStage3.SetActive(true);
            BGStage4.SetActive(false);
        }
        if (pH == 7f || pH == 6f)
        {
            BGStage1.SetActive(false);
            BGStage2.SetActive(true);
            BGStage3.SetActive(false);
            BGStage4.SetActive(false);
        }
        if (pH == 5f || pH < 5f)
        {
            BGStage1.SetActive(true);
            BGStage2.SetActive(false);
            BGStage3.SetActive(false);
            BGStage4.SetActive(false);
        }

        // Likewise, only the whole values 1 to 10 update "PH"; any other pH leaves the animator's
        // last value in place.
        if (pH == 1f)
        {
            anim.SetFloat("PH", 1f);
        }
        if (pH == 2f)
        {
            anim.SetFloat("PH", 2f);
        }
        if (pH == 3f)
        {
            anim.SetFloat("PH", 3f);
        }
        if (pH == 4f)
        {
            anim.SetFloat("PH", 4f);
        }
        if (pH == 5f)
        {
            anim.SetFloat("PH", 5f);
        }
        if (pH == 6f)
        {
            anim.SetFloat("PH", 6f);
        }
        if (pH == 7f)
        {
            anim.SetFloat("PH", 7f);
        }
        if (pH == 8f)
        {
            anim.SetFloat("PH", 8f);
        }
        if (pH == 9f)
        {
            anim.SetFloat("PH", 9f);
        }
        if (pH == 10f)
        {
            anim.SetFloat("PH", 10f);
        }


        // The high popup needs build or dairy plus both fact and car. Example: dairy, fact and car
        // active shows it on the first such frame, and highPopped then blocks repeats.
        if (build == true || dairy == true)
        {
            if (fact == true && car == true)
            {
                HighPollution();
            }
        }

        // The Add methods never leave both build and dairy on. So this reset in practice depends
        // on fact and car both being off.
        if (build == false || dairy == false)
        {
            if (fact == false && car == false)
            {
                highPopped = false;
            }
        }


        // The low popup needs wood, solar or wind, and bike. Example: wood, solar and bike active
        // shows it once.
        if (wood == true)
        {
            if (solar == true || wind == true)
            {
                if (bike == true)
                {
                    LowPollution();
                }
            }
        }

        // solar and wind never stay on together through the Add methods, so lowPopped clears once
        // wood and bike are both off.
        if (wood == false)
        {
            if (solar == false || wind == false)
            {
                if (bike == false)
                {
                    lowPopped = false;
                }
            }
        }

        

    }

    /// <summary>
    /// Calling this while car is already active leaves pH unchanged. Example with default values:
    /// bike active at pH 6, carAdd raises it to 7, then removing bike drops it back to 6.
    /// </summary>
    public void carAdd()
    {
        if (car == false)
        {
            pH = pH + carValue;
            car = true;
            carSticker.SetActive(true);
        }
        if (bike == true)
        {
            bike = false;
            pH = pH - bikeValue;
            bikeSticker.SetActive(false);
        }
        if (bus == true)
        {
            bus = false;
            pH = pH - busValue;
            busSticker.SetActive(false);
        }
    }
    public void busAdd()
    {
        if (bus == false)
        {
            pH = pH + busValue;
            bus = true;
            busSticker.SetActive(true);
        }
        if (bike == true)
        {
            bike = false;
            pH = pH - bikeValue;
            bikeSticker.SetActive(false);
        }
        if (car == true)
        {
            car = false;
            pH = pH - carValue;
            carSticker.SetActive(false);
        }
    }
    public void bikeAdd()
    {
        if (bike == false)
        {
            pH = pH + bikeValue;
            bike = true;
            bikeSticker.SetActive(true);
        }
        if (car == true)
        {
            car = false;
            pH = pH - carValue;
            carSticker.SetActive(false);
        }
        if (bus == true)
        {
            bus = false;
            pH = pH - busValue;
            busSticker.SetActive(false);
        }
    }
    /// <summary>
    /// Second group: choosing wind removes solar or fact if either is active.
    /// </summary>
    public void windAdd()
    {
        if (wind == false)
        {
            pH = pH + windValue;
            wind = true;
            windSticker.SetActive(true);
        }
        if (solar == true)
        {
            solar = false;
            pH = pH - solarValue;
            solarSticker.SetActive(false);
        }
        if (fact == true)
        {
            fact = false;
            pH = pH - factValue;
            factSticker.SetActive(false);
        }
    }
    public void solarAdd()
    {
        if (solar == false)
        {
            pH = pH + solarValue;
            solar = true;
            solarSticker.SetActive(true);
        }
        if (wind == true)
        {
            wind = false;
            pH = pH - windValue;
            windSticker.SetActive(false);
        }
        if (fact == true)
        {
            fact = false;
            pH = pH - factValue;
            factSticker.SetActive(false);
        }
    }
    public void factAdd()
    {
        if (fact == false)
        {
            pH = pH + factValue;
            fact = true;
            factSticker.SetActive(true);
        }
        if (wind == true)
        {
            wind = false;
            pH = pH - windValue;
            windSticker.SetActive(false);
        }
        if (solar == true)
        {
            solar = false;
            pH = pH - solarValue;
            solarSticker.SetActive(false);
        }
    }
    /// <summary>
    /// Third group has four members: choosing vege removes whichever of dairy, wood or build is
    /// active.
    /// </summary>
    public void vegeAdd()
    {
        if (vege == false)
        {
            pH = pH + vegeValue;
            vege = true;
            vegeSticker.SetActive(true);
        }
        if (dairy == true)
        {
            dairy = false;
            pH = pH - dairyValue;
            dairySticker.SetActive(false);
        }
        if (wood == true)
        {
            wood = false;
            pH = pH - woodValue;
            woodSticker.SetActive(false);
        }
        if (build == true)
        {
            build = false;
            pH = pH - buildValue;
            buildSticker.SetActive(false);
        }
    }
    public void dairyAdd()
    {
        if (dairy == false)
        {
            pH = pH + dairyValue;
            dairy = true;
            dairySticker.SetActive(true);
        }
        if (vege == true)
        {
            vege = false;
            pH = pH - vegeValue;
            vegeSticker.SetActive(false);
        }
        if (wood == true)
        {
            wood = false;
            pH = pH - woodValue;
            woodSticker.SetActive(false);
        }
        if (build == true)
        {
            build = false;
            pH = pH - buildValue;
            buildSticker.SetActive(false);
        }
    }
    public void woodAdd()
    {
        if (wood == false)
        {
            pH = pH + woodValue;
            wood = true;
            woodSticker.SetActive(true);
        }
        if (dairy == true)
        {
            dairy = false;
            pH = pH - dairyValue;
            dairySticker.SetActive(false);
        }
        if (vege == true)
        {
            vege = false;
            pH = pH - vegeValue;
            vegeSticker.SetActive(false);
        }
        if (build == true)
        {
            build = false;
            pH = pH - buildValue;
            buildSticker.SetActive(false);
        }
    }
    public void buildAdd()
    {
        if (build == false)
        {
            pH = pH + buildValue;
            build = true;
            buildSticker.SetActive(true);
        }
        if (dairy == true)
        {
            dairy = false;
            pH = pH - dairyValue;
            dairySticker.SetActive(false);
        }
        if (wood == true)
        {
            wood = false;
            pH = pH - woodValue;
            woodSticker.SetActive(false);
        }
        if (vege == true)
        {
            vege = false;
            pH = pH - vegeValue;
            vegeSticker.SetActive(false);
        }
    }
    /// <summary>
    /// Shows the popup only once; later calls do nothing until Update clears highPopped.
    /// </summary>
    public void HighPollution()
    {
        if (highPopped == false)
        {
            highPolPop.SetActive(true);
            highPopped = true;
        }

    }
    /// <summary>
    /// Shows the popup only once; later calls do nothing until Update clears lowPopped.
    /// </summary>
    public void LowPollution()
    {
        if (lowPopped == false)
        {
            lowPolPop.SetActive(true);
            lowPopped = true;
        }
    }
    /// <summary>
    /// Subtracts the value of every active choice, so with unchanged values pH returns to its
    /// starting value. Example: start 5, then car, wind and dairy gives 8, and reset returns it to
    /// 5. Backgrounds update on the next frame; popups and their flags are not touched here.
    /// </summary>
    public void ResetOAcid()
    {
        if (build == true)
        {
            build = false;
            pH = pH - buildValue;
            buildSticker.SetActive(false);
        }
        if (dairy == true)
        {
            dairy = false;
            pH = pH - dairyValue;
            dairySticker.SetActive(false);
        }
        if (wood == true)
        {
            wood = false;
            pH = pH - woodValue;
            woodSticker.SetActive(false);
        }
        if (vege == true)
        {
            vege = false;
            pH = pH - vegeValue;
            vegeSticker.SetActive(false);
        }
        if (fact == true)
        {
            fact = false;
            pH = pH - factValue;
            factSticker.SetActive(false);
        }
        if (wind == true)
        {
            wind = false;
            pH = pH - windValue;
            windSticker.SetActive(false);
        }
        if (solar == true)
        {
            solar = false;
            pH = pH - solarValue;
            solarSticker.SetActive(false);
        }
        if (car == true)
        {
            car = false;
            pH = pH - carValue;
            carSticker.SetActive(false);
        }
        if (bike == true)
        {
            bike = false;
            pH = pH - bikeValue;
            bikeSticker.SetActive(false);
        }
        if (bus == true)
        {
            bus = false;
            pH = pH - busValue;
            busSticker.SetActive(false);
        }
    }
}
