using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each frame, nudges every slider one step toward a target set by its predators' sliders, then
/// raises the two alerts.
/// </summary>
public class Foodweb : MonoBehaviour
{
    // slider values
    public float kelp;
    public float kina;
    public float snapper;
    public float crayfish;
    public float fisher;

    // slider objects
    public Slider kelpSlider;
    public Slider kinaSlider;
    public Slider snapperSlider;
    public Slider crayfishSlider;
    public Slider fisherSlider;

    // intakes per sec
    public float fishSnapIntake;
    public float fishCrayIntake;
    public float crayKinaIntake;
    public float snapKinaIntake;
    public float snapKelpIntake;
    public float kinaKelpIntake;

    //Event booleans
    bool kelpShortageToggle;
    bool marineReserveToggle;

    //Event Objects
    public GameObject KelpS;
    public GameObject MarineR;

    // Start is called before the first frame update
    void Start()
    {
        // Toggle booleans on to alert player
        kelpShortageToggle = true;
        marineReserveToggle = true;

    }

    // Update is called once per frame
    void Update()
    {
        // calculating intakes per second and modify 
        fishSnapIntake = fisherSlider.value * 2.25f;
        fishCrayIntake = fisherSlider.value * 1.75f;
        // 13 / 9f is float division (about 1.444). Written as 13 / 9, it would be integer 1.
        crayKinaIntake = crayfishSlider.value * (13 / 9f);
        snapKinaIntake = snapperSlider.value * (13 / 9f);
        snapKelpIntake = snapperSlider.value * 0.1f;
        kinaKelpIntake = kinaSlider.value * 2.69f;

        // update slider values
        kelp = kelpSlider.value;
        kina = kinaSlider.value;
        snapper = snapperSlider.value;
        crayfish = crayfishSlider.value;
        fisher = fisherSlider.value;

        // events
        if (kelp < 8 && kina > 17)
        {
            // Kelp shortage event
            if (kelpShortageToggle)
            {
                KelpS.SetActive(true);
                kelpShortageToggle = false;
            }
            
        }

        else
        {
            kelpShortageToggle = true;
        }

        // All four conditions must hold at once. Fisher plays no part in this alert.
        if (kelp > 29 && kina < 10 && snapper > 4 && crayfish > 3)
        {
            //Marine Reserves
            if (marineReserveToggle)
            {
                MarineR.SetActive(true);
                marineReserveToggle = false;
            }

        }

        else
        {
            marineReserveToggle = true;
        }


        // equilibrium system
        // checks if sources are greater than sinks and requires correction
        if (kelpSlider.maxValue - (kinaKelpIntake + snapKelpIntake) < kelpSlider.value)
        {
            // minus
            kelpSlider.value -= 0.083333336f;

            
        }

        // checks if sources are greater than sinks and requires correction
        else if (kelpSlider.maxValue - (kinaKelpIntake + snapKelpIntake) > kelpSlider.value)
        {
            // add
            kelpSlider.value += 0.083333336f;


        }

        // checks if sources are greater than sinks and requires correction
        if (kinaSlider.maxValue - (crayKinaIntake + snapKinaIntake) < kinaSlider.value)
        {
            //minus
            kinaSlider.value -= 0.020833334f;

            
        }

        // checks if sinks are greater than sources and requires correction
        else if (kinaSlider.maxValue - (crayKinaIntake + snapKinaIntake) > kinaSlider.value)
        {
            // add
            kinaSlider.value += 0.020833334f;


        }

        // checks if sources are greater than sinks and requires correction
        if (snapperSlider.maxValue - fishSnapIntake < snapperSlider.value)
        {
            // minus
            snapperSlider.value -= 0.020833334f;


        }

        // checks if sources are greater than sinks and requires correction
        else if (snapperSlider.maxValue - fishSnapIntake > snapperSlider.value)
        {
            // add
            snapperSlider.value += 0.020833334f;


        }

        // checks if sources are greater than sinks and requires correction
        if (crayfishSlider.maxValue - fishCrayIntake < crayfishSlider.value || crayfishSlider.value * 1 > kinaSlider.value)
        {
            // minus
            crayfishSlider.value -= 0.020833334f;


        }

        // checks if sinks are greater than sources and requires correction
        else if (crayfishSlider.maxValue - fishCrayIntake > crayfishSlider.value || crayfishSlider.value * 1 < kinaSlider.value)
        {
            // add
            crayfishSlider.value += 0.020833334f;


        }

        // caps kina from scaling negative values
        if (kinaSlider.value > 20)
        {
            // The Slider already clamps value to its own min and max, so these caps only take
            // effect where a slider's maxValue is above them.
            kinaSlider.value = 20;
        }

        // caps kelp from scaling negative values
        if (kelpSlider.value > 50)
        {
            kelpSlider.value = 50;
        }

        // caps snapper from scaling negative values
        if (snapperSlider.value > 5)
        {
            snapperSlider.value = 5;
        }

        // caps crayfish from scaling negative values
        if (crayfishSlider.value > 4)
        {
            crayfishSlider.value = 4;
        }

        // caps fisher from scaling negative values
        if (fisherSlider.value > 2)
        {
            fisherSlider.value = 2;
        }

        // makes sure slider does not go into negative val (sinks)
        if (kinaSlider.value < 0)
        {
            kinaSlider.value = 0;
        }

        // makes sure slider does not go into negative val (sinks)
        if (kelpSlider.value < 0)
        {
            kelpSlider.value = 0;
        }

        // makes sure slider does not go into negative val (sinks)
        if (snapperSlider.value < 0)
        {
            snapperSlider.value = 0;
        }

        // makes sure slider does not go into negative val (sinks)
        if (crayfishSlider.value < 0)
        {
            crayfishSlider.value = 0;
        }

        // makes sure slider does not go into negative val (sinks)
        if (fisherSlider.value < 0)
        {
            fisherSlider.value = 0;
        }



    }

}
