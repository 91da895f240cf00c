/*
 * Checks the AR scripts by putting markers in the states the camera would give them. It does this
 * by switching the Canvas, Renderer or active flag on the objects that Scene.Build made for
 * GameObject fields. After a wait it checks ghosts, animator parameters, audio and global shader
 * values. The stub's audio only holds a playing flag, so the end of a clip is acted out by calling
 * Stop.
 */
using UnityEngine;
using Xunit;

public class ArSceneTests : SceneTest
{
    [Fact]
    public void GhostOfTheRenderedKeyIsTheActiveOne()
    {
        GhostController ghosts = scene.Get<GhostController>();
        // Key objects start with both Canvas and Renderer disabled, so enabling only the Renderer
        // is what a tracked key 2 looks like here.
        ghosts.Key2.GetComponent<Renderer>().enabled = true;
        Wait();
        // The expected names follow Scene.Build's naming of each object as script and field.
        Assert.Equal(new[] { "GhostController.Ghost2" }, Active(ghosts.Ghost1, ghosts.Ghost2, ghosts.Ghost3, ghosts.Ghost4));

        // With no key rendered, the last ghost stays.
        ghosts.Key2.GetComponent<Renderer>().enabled = false;
        Wait();
        Assert.Equal(new[] { "GhostController.Ghost2" }, Active(ghosts.Ghost1, ghosts.Ghost2, ghosts.Ghost3, ghosts.Ghost4));
    }

    [Fact]
    public void LobsterAnimatesWhileItsKeyRenders()
    {
        LobsterActivation lobster = scene.Get<LobsterActivation>();
        lobster.TheKey.GetComponent<Renderer>().enabled = true;
        Wait();
        // AnimNo is read as an integer, though the stub Animator keeps every parameter as a float.
        Assert.Equal(1, lobster.anim.GetInteger("AnimNo"));

        lobster.TheKey.GetComponent<Renderer>().enabled = false;
        Wait();
        Assert.Equal(0, lobster.anim.GetInteger("AnimNo"));
    }

    [Fact]
    public void LobsterNarrationPlaysWhileGhostAndCanvasShow()
    {
        LobsterVO narration = scene.Get<LobsterVO>();
        narration.canvasKey1.GetComponent<Canvas>().enabled = true;
        Wait();
        Assert.True(narration.LobAudio1.isPlaying);
        // Only the clip for the shown canvas plays.
        Assert.False(narration.LobAudio2.isPlaying);

        narration.canvasKey1.GetComponent<Canvas>().enabled = false;
        Wait();
        Assert.False(narration.LobAudio1.isPlaying);

        narration.canvasKey1.GetComponent<Canvas>().enabled = true;
        Wait();
        Assert.True(narration.LobAudio1.isPlaying);
        // Hiding the ghost stops the clip while the canvas still shows, so both must show for
        // narration.
        narration.GhostKey1.SetActive(false);
        Wait();
        Assert.False(narration.LobAudio1.isPlaying);

        // Two lobsters shown at once: each clip plays once, and does not start again when it ends.
        narration.GhostKey1.SetActive(true);
        narration.canvasKey2.GetComponent<Canvas>().enabled = true;
        Wait();
        Assert.True(narration.LobAudio1.isPlaying && narration.LobAudio2.isPlaying);
        // Stopping the clip plays the part of it ending; the check after the next wait shows the
        // script does not start it again.
        narration.LobAudio1.Stop();
        Wait();
        Assert.False(narration.LobAudio1.isPlaying);
    }

    [Fact]
    public void PlasticFishNarrationPlaysWhileKeyAndSceneShow()
    {
        PlasticVocal narration = scene.Get<PlasticVocal>();
        narration.Key1.GetComponent<Canvas>().enabled = true;
        Wait();
        Assert.True(narration.audio1.isPlaying);

        // Hiding the scene stops narration even though key 1 is still tracked.
        narration.Scene1.SetActive(false);
        Wait();
        Assert.False(narration.audio1.isPlaying);

        // Two scenes shown at once: each clip plays once, and does not start again when it ends.
        narration.Scene1.SetActive(true);
        narration.Key2.GetComponent<Canvas>().enabled = true;
        Wait();
        Assert.True(narration.audio1.isPlaying && narration.audio2.isPlaying);
        narration.audio1.Stop();
        Wait();
        Assert.False(narration.audio1.isPlaying);
    }

    [Fact]
    public void GhostWallGlobalsAreSetInStartAndFollowWhileModifyInGame()
    {
        GhostPossitioner wall = scene.Get<GhostPossitioner>();
        wall.radius = 2;
        wall.softness = 0.5f;
        // The position is set before the first wait, so Start sees it.
        wall.ghostPositioner.transform.position = new Vector3(1, 2, 3);
        Wait();
        Assert.Equal(new[] { 0.5f, 0.5f, 2f, 2f }, new[] { Shader.GetGlobalFloat("_SMSoftness"), Shader.GetGlobalFloat("_Ghost_Softness"),
            Shader.GetGlobalFloat("_SMRadius"), Shader.GetGlobalFloat("_Ghost_Radius") });
        // The position goes out as a Vector4 whose w is 0, through the Vector3 conversion.
        Assert.Equal(new Vector4(1, 2, 3, 0), Shader.GetGlobalVector("_Ghost_Position"));

        wall.ghostPositioner.transform.position = new Vector3(4, 5, 6);
        Wait();
        // With modifyInGame false, the position set in Start is kept.
        Assert.Equal(new Vector4(1, 2, 3, 0), Shader.GetGlobalVector("_Ghost_Position"));

        wall.modifyInGame = true;
        Wait();
        // Once modifyInGame is on, the next wait copies the current position.
        Assert.Equal(new Vector4(4, 5, 6, 0), Shader.GetGlobalVector("_Ghost_Position"));
    }
}
