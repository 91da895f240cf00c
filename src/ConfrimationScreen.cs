using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows the scenes for whichever marker was confirmed and hides the rest. Confirmer objects are
/// what is shown while no marker is chosen.
/// </summary>
public class ConfrimationScreen : MonoBehaviour
{
    //Marker Tracking
    public bool LobMarkerLocked;
    public bool OacidMarkerLocked;
    public bool FwebMarkerLocked;
    public bool PfishMarkerLocked;

    //List of all marker scenes that need to be adjusted based on markers to be linked to the AR confirmation screen
    public GameObject Lob1Scene;
    public GameObject Lob2Scene;
    public GameObject Lob3Scene;
    public GameObject Lob4Scene;
    public GameObject LobUIScene;
    public GameObject PfishPScene;
    public GameObject PfishTScene;
    public GameObject PfishWScene;
    public GameObject PfishYScene;
    public GameObject PfishMScene;
    public GameObject PfishSScene;
    public GameObject PfishIScene;
    public GameObject PfishUIScene;
    public GameObject FwebScenes;
    public GameObject OacidScenes;

    //Markers the player needs to set to confirm
    public GameObject Lob1Confirmer;
    public GameObject Lob2Confirmer;
    public GameObject Lob3Confirmer;
    public GameObject Lob4Confirmer;
    public GameObject PfishPConfirmer;
    public GameObject PfishTConfirmer;
    public GameObject PfishWConfirmer;
    public GameObject PfishYConfirmer;
    public GameObject PfishMConfirmer;
    public GameObject PfishSConfirmer;
    public GameObject PfishIConfirmer;
    public GameObject FwebConfirmer;
    public GameObject OacidConfirmer;

    //Starting bool
    public bool startedUp;

    //Timer to allow positioning of launcher object and animation to play
    private float timer;
    /// <summary>
    /// Delay in seconds before Update starts rewriting scene and confirmer states.
    /// </summary>
    public float maxtime = 0.2f;

    // Start is called before the first frame update
    void Start()
    {
        startedUp = false; //Start bool default to false
    }

    // Update is called once per frame
    void Update()
    {
        //Basic timer functions
        if (timer > maxtime)
        {
            timer = maxtime;
        }

        // This check runs before the increment below, so startedUp turns true one frame after the
        // timer reaches maxtime. Nothing in this class sets it back to false after Start.
        if (timer == maxtime)
        {
            startedUp = true;
        }

        if (timer < 0)
        {
            timer = 0;
        }

        if (timer < maxtime) //while timer is less than maxtime increment it by the Time.deltaTime
        {

            timer += Time.deltaTime;

        }

        // After startup, every frame rewrites these objects from the flags, so any state set on
        // them elsewhere is overwritten.
        if (startedUp == true) //After timer has finished
        {

            //For each object in the scene for linking AR confirmation information there are three possibilites. Each if statement describes one of them

            //Object set for LOB
            if (LobMarkerLocked) //If Marker from LobMarker set active set Lob scenes active and User UI active
            {
                Lob1Scene.SetActive(true);
                Lob2Scene.SetActive(true);
                Lob3Scene.SetActive(true);
                Lob4Scene.SetActive(true);
                LobUIScene.SetActive(true);

                //Set Confirmers inactive
                Lob1Confirmer.SetActive(false);
                Lob2Confirmer.SetActive(false);
                Lob3Confirmer.SetActive(false);
                Lob4Confirmer.SetActive(false);
            }

            if (!LobMarkerLocked && !FwebMarkerLocked && !OacidMarkerLocked && !PfishMarkerLocked) //If no markers are set, set lob scenes inactive
            {
                Lob1Scene.SetActive(false);
                Lob2Scene.SetActive(false);
                Lob3Scene.SetActive(false);
                Lob4Scene.SetActive(false);
                LobUIScene.SetActive(false);

                //Set Confrimers confirmers to active
                Lob1Confirmer.SetActive(true);
                Lob2Confirmer.SetActive(true);
                Lob3Confirmer.SetActive(true);
                Lob4Confirmer.SetActive(true);
            }

            // && binds tighter than ||, so this reads as (!Lob && Fweb) || (!Lob && Oacid) || (!Lob && Pfish).
            if (!LobMarkerLocked && FwebMarkerLocked || (!LobMarkerLocked && OacidMarkerLocked) || (!LobMarkerLocked && PfishMarkerLocked)) // If lob is not set but Foodweb, Oacid or Pfish is set then disable lob scenes and confirmers
            {
                Lob1Scene.SetActive(false);
                Lob2Scene.SetActive(false);
                Lob3Scene.SetActive(false);
                Lob4Scene.SetActive(false);
                LobUIScene.SetActive(false);

                //Set Confirmers inactive
                Lob1Confirmer.SetActive(false);
                Lob2Confirmer.SetActive(false);
                Lob3Confirmer.SetActive(false);
                Lob4Confirmer.SetActive(false);
            }

            //Object set for Oacid
            if (OacidMarkerLocked) //Oacid Marker is active set Scenes true and confirmers false
            {
                OacidScenes.SetActive(true);
                OacidConfirmer.SetActive(false);


            }

            if (!OacidMarkerLocked && !FwebMarkerLocked && !LobMarkerLocked && !PfishMarkerLocked) //Oacid and FWEB marker not set, turn off Oacid scenes and activate confirmer
            {
                OacidScenes.SetActive(false);
                OacidConfirmer.SetActive(true);


            }

            // When another marker is locked, the Oacid confirmer is hidden as well as its scenes.
            if (!OacidMarkerLocked && (FwebMarkerLocked || LobMarkerLocked || PfishMarkerLocked)) // Oacid not set but another marker is, disable all scenes and confirmer
            {
                OacidScenes.SetActive(false);
                OacidConfirmer.SetActive(false);


            }

            //Object set for FWEB
            if (FwebMarkerLocked) // FWEB marker is set, enable fweb scenes and disable confirmer
            {
                FwebScenes.SetActive(true);
                FwebConfirmer.SetActive(false);

            }

            if (!FwebMarkerLocked && !OacidMarkerLocked && !LobMarkerLocked && !PfishMarkerLocked) // no marker is set make fweb confirmer active and make sure fweb scenes are off
            {
                FwebScenes.SetActive(false);
                FwebConfirmer.SetActive(true);

            }

            // When another marker is locked, the Fweb confirmer is hidden as well as its scenes.
            if (!FwebMarkerLocked && (OacidMarkerLocked || LobMarkerLocked || PfishMarkerLocked)) // if another marker is set, disable fweb scenes and confirmer

            {
                FwebScenes.SetActive(false);
                FwebConfirmer.SetActive(false);
            }

            //Object set for Pfish
            if (PfishMarkerLocked) // Pfish marker set, make all scenes active, Uscene active Confirmers disabled
            {
                PfishPScene.SetActive(true);
                PfishTScene.SetActive(true);
                PfishWScene.SetActive(true);
                PfishYScene.SetActive(true);
                PfishMScene.SetActive(true);
                PfishSScene.SetActive(true);
                PfishIScene.SetActive(true);
                PfishUIScene.SetActive(true);

                PfishPConfirmer.SetActive(false);
                PfishTConfirmer.SetActive(false);
                PfishWConfirmer.SetActive(false);
                PfishYConfirmer.SetActive(false);
                PfishMConfirmer.SetActive(false);
                PfishSConfirmer.SetActive(false);
                PfishIConfirmer.SetActive(false);

            }

            if (!PfishMarkerLocked && !FwebMarkerLocked && !OacidMarkerLocked && !LobMarkerLocked) // no markers locked, Pfish scenes disabled and confirmers set active
            {
                PfishPScene.SetActive(false);
                PfishTScene.SetActive(false);
                PfishWScene.SetActive(false);
                PfishYScene.SetActive(false);
                PfishMScene.SetActive(false);
                PfishSScene.SetActive(false);
                PfishIScene.SetActive(false);
                PfishUIScene.SetActive(false);
                PfishPConfirmer.SetActive(true);
                PfishTConfirmer.SetActive(true);
                PfishWConfirmer.SetActive(true);
                PfishYConfirmer.SetActive(true);
                PfishMConfirmer.SetActive(true);
                PfishSConfirmer.SetActive(true);
                PfishIConfirmer.SetActive(true);
            }

            // Same precedence as the Lob case: (!Pfish && Fweb) || (!Pfish && Oacid) || (!Pfish && Lob).
            if (!PfishMarkerLocked && FwebMarkerLocked || (!PfishMarkerLocked && OacidMarkerLocked) || (!PfishMarkerLocked && LobMarkerLocked)) // other markers locked but fish is not, make sure markers and fish are disabled
            {
                PfishPScene.SetActive(false);
                PfishTScene.SetActive(false);
                PfishWScene.SetActive(false);
                PfishYScene.SetActive(false);
                PfishMScene.SetActive(false);
                PfishSScene.SetActive(false);
                PfishIScene.SetActive(false);
                PfishUIScene.SetActive(false);
                PfishPConfirmer.SetActive(false);
                PfishTConfirmer.SetActive(false);
                PfishWConfirmer.SetActive(false);
                PfishYConfirmer.SetActive(false);
                PfishMConfirmer.SetActive(false);
                PfishSConfirmer.SetActive(false);
                PfishIConfirmer.SetActive(false);
            }

        }
    }

    //Marker Setting 
    public void LobConfirmation() //if Lob marker is set other markers are false (False values will trigger actions in update function allow for interchange etc)
    {
        // Each confirmation leaves exactly one flag true. Back clears all four, which brings every
        // confirmer back on the next frame.
        LobMarkerLocked = true;
        OacidMarkerLocked = false;
        FwebMarkerLocked = false;
        PfishMarkerLocked = false;
    }

    public void OacidConfirmation() // if Oacid marker is set then other bools are false
    {
        LobMarkerLocked = false;
        OacidMarkerLocked = true;
        FwebMarkerLocked = false;
        PfishMarkerLocked = false;
    }

    public void FwebConfirmation() // if Fweb marker is set then other bools are false
    {
        LobMarkerLocked = false;
        OacidMarkerLocked = false;
        FwebMarkerLocked = true;
        PfishMarkerLocked = false;
    }

    public void PfishConfirmation() // if pfish marker is set then other bools are false
    {
        LobMarkerLocked = false;
        OacidMarkerLocked = false;
        FwebMarkerLocked = false;
        PfishMarkerLocked = true;
    }

    public void Back() // back function that sets all bools to false when back button is pressed
    {
        LobMarkerLocked = false;
        OacidMarkerLocked = false;
        FwebMarkerLocked = false;
        PfishMarkerLocked = false;
    }

}
