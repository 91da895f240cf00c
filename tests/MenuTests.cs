/*
 * Drives the menu canvases, the marker confirmation screen, the frame hider and the bar meter in
 * the built scene, and checks which of their objects are active after each call. Active returns
 * the names of the active objects in the order they were passed, so each expected array also fixes
 * that order. Wait advances whole frames of 1/30 s, so timed changes are checked before and after
 * their delay.
 */
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
    [Fact]
    public void SplashGivesWayToStartMenuAndPlainCameraAfterStartUpTime()
    {
        CanvasController menus = scene.Get<CanvasController>();
        // With one second of start-up, 0.5 s is 15 frames and still shows the splash; the further
        // 0.6 s adds 18 frames, reaching 1.1 s.
        menus.startUpTime = 1;

        Wait(0.5f);
        Assert.Equal(new[] { "CanvasController.splash", "CanvasController.arCam" }, Active(menus.splash, menus.start, menus.arCam, menus.cam));

        Wait(0.6f);
        Assert.Equal(new[] { "CanvasController.start", "CanvasController.cam" }, Active(menus.splash, menus.start, menus.arCam, menus.cam));
    }

    [Fact]
    public void MenuButtonsLeaveOnlyTheirCanvasOn()
    {
        CanvasController menus = scene.Get<CanvasController>();
        // One frame runs first, so the checks start from the state the scene has after its first
        // frame.
        Wait();

        menus.goUG2();
        Wait();
        Assert.Equal(new[] { "CanvasController.uG2" }, Active(menus.start, menus.credits, menus.uG1, menus.uG2, menus.uG3, menus.uG4));

        menus.goCam();
        // No Wait here: goCam switches the canvases and cameras within the call.
        Assert.Equal(new[] { "CanvasController.camUI", "CanvasController.arCam" }, Active(menus.start, menus.uG2, menus.camUI, menus.arCam, menus.cam));

        menus.goStart();
        Assert.Equal(new[] { "CanvasController.start", "CanvasController.cam" }, Active(menus.start, menus.uG2, menus.camUI, menus.arCam, menus.cam));
    }

    [Fact]
    public void ConfirmedMarkerShowsItsScenesAfterMaxtime()
    {
        ConfrimationScreen confirm = scene.Get<ConfrimationScreen>();
        confirm.LobConfirmation();

        // Nothing is rewritten before maxtime.
        Wait();
        Assert.True(confirm.Lob1Confirmer.activeSelf);

        // Together with the earlier frame this is ten frames, a third of a second, by which both
        // lobster scenes and the UI are on and every listed confirmer is off.
        Wait(0.3f);
        Assert.Equal(new[] { "ConfrimationScreen.Lob1Scene", "ConfrimationScreen.Lob4Scene", "ConfrimationScreen.LobUIScene" },
            Active(confirm.Lob1Scene, confirm.Lob4Scene, confirm.LobUIScene, confirm.Lob1Confirmer, confirm.Lob4Confirmer,
                confirm.PfishPConfirmer, confirm.PfishIConfirmer, confirm.OacidConfirmer, confirm.FwebConfirmer));

        // Back hides the lobster scene and UI again and brings back both lobster confirmers.
        confirm.Back();
        Wait();
        Assert.Equal(new[] { "ConfrimationScreen.Lob1Confirmer", "ConfrimationScreen.Lob4Confirmer" },
            Active(confirm.Lob1Scene, confirm.LobUIScene, confirm.Lob1Confirmer, confirm.Lob4Confirmer));

        confirm.FwebConfirmation();
        Wait();
        // Only the food web scenes come on; the other markers' scenes and confirmers stay off.
        Assert.Equal(new[] { "ConfrimationScreen.FwebScenes" },
            Active(confirm.FwebScenes, confirm.FwebConfirmer, confirm.Lob1Scene, confirm.Lob1Confirmer, confirm.PfishPScene,
                confirm.PfishUIScene, confirm.PfishPConfirmer, confirm.OacidConfirmer, confirm.OacidScenes));

        confirm.PfishConfirmation();
        Wait();
        Assert.Equal(new[] { "ConfrimationScreen.PfishPScene", "ConfrimationScreen.PfishUIScene" },
            Active(confirm.PfishPScene, confirm.PfishUIScene, confirm.PfishPConfirmer, confirm.Lob1Scene, confirm.Lob1Confirmer,
                confirm.FwebScenes, confirm.FwebConfirmer, confirm.OacidConfirmer));
    }

    [Fact]
    public void FrameHidesWhileAnyCardShowsItsCanvas()
    {
        FrameHider hider = scene.Get<FrameHider>();
        Wait();
        Assert.True(hider.Frame.activeSelf);

        // Turning on the card's Canvas component, not its object, is what hides the frame on the
        // next frame.
        hider.PWfish12.GetComponent<Canvas>().enabled = true;
        Wait();
        Assert.False(hider.Frame.activeSelf);

        hider.PWfish12.GetComponent<Canvas>().enabled = false;
        Wait();
        Assert.True(hider.Frame.activeSelf);
    }

    [Fact]
    public void BarMeterIsHeldToZeroToTen()
    {
        BarChanger bar = scene.Get<BarChanger>();
        Wait();
        // Seven increases are meant to run past the top of the range.
        for (int i = 0; i < 7; i++)
        {
            bar.IncreaseBar();
        }
        Wait();
        Assert.Equal(10, bar.anim.GetInteger("barStat"));

        // One step down from the ceiling gives 9, which shows the value is not stuck at 10.
        bar.DecreaseBar();
        Wait();
        Assert.Equal(9, bar.anim.GetInteger("barStat"));
    }
}
