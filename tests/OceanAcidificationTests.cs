/*
 * Checks the ocean acidification game: each choice moves pH, only one option per group stays
 * chosen, and pH picks the background stage, the animator value and the pollution popups. The
 * constructor starts every test at pH 5 with one frame run, and xUnit builds a new instance for
 * each test. Sticker and stage objects are compared through Active.
 */
using Xunit;

public class OceanAcidificationTests : SceneTest
{
    private readonly OceanAcidificationController game;

    public OceanAcidificationTests()
    {
        game = scene.Get<OceanAcidificationController>();
        game.pH = 5;
        Wait();
    }

    [Fact]
    public void ChoicesMovePhAndPhPicksTheStage()
    {
        // Car raises pH from 5 to 6; bike then replaces car and pH stays 6.
        game.carAdd();
        Assert.Equal(6, game.pH);
        game.bikeAdd();
        Assert.Equal(6, game.pH);
        Assert.Equal(new[] { "OceanAcidificationController.bikeSticker" }, Active(game.carSticker, game.bikeSticker));
        Wait();
        Assert.Equal(new[] { "OceanAcidificationController.BGStage2" }, Active(game.BGStage1, game.BGStage2, game.BGStage3, game.BGStage4));
        // After a frame the animator's PH float follows pH.
        Assert.Equal(6, game.anim.GetFloat("PH"));

        game.factAdd();
        game.carAdd();
        game.buildAdd();
        Wait();
        // Factory, car and building bring pH to 8, which gives stage 3 and the high pollution
        // popup.
        Assert.Equal(8, game.pH);
        Assert.Equal(new[] { "OceanAcidificationController.BGStage3" }, Active(game.BGStage1, game.BGStage2, game.BGStage3, game.BGStage4));
        Assert.True(game.highPolPop.activeSelf);

        // Reset returns pH to 5 and clears every sticker.
        game.ResetOAcid();
        Assert.Equal(5, game.pH);
        Assert.Empty(Active(game.carSticker, game.busSticker, game.bikeSticker, game.windSticker, game.solarSticker,
            game.factSticker, game.vegeSticker, game.dairySticker, game.woodSticker, game.buildSticker));
    }

    [Fact]
    public void ChoosingAnOptionDropsOnlyTheOthersOfItsGroup()
    {
        game.carAdd();
        game.windAdd();
        game.vegeAdd();
        game.busAdd();
        // Bus drops car, while wind and vege in other groups stay chosen.
        Assert.Equal(new[] { game.bus, game.car, game.wind, game.vege }, new[] { true, false, true, true });
        game.solarAdd();
        Assert.Equal(new[] { game.solar, game.wind, game.bus, game.vege }, new[] { true, false, true, true });
        game.dairyAdd();
        game.woodAdd();
        // Wood drops both dairy and vege, so these three share a group.
        Assert.Equal(new[] { game.wood, game.dairy, game.vege, game.bus, game.solar }, new[] { true, false, false, true, true });

        // Choosing what is already chosen adds nothing.
        game.woodAdd();
        Assert.Equal(8, game.pH);
    }

    [Fact]
    public void PollutionPopupsOpenOnceUntilReArmed()
    {
        game.factAdd();
        game.carAdd();
        game.dairyAdd();
        Wait();
        Assert.True(game.highPolPop.activeSelf);

        // Once closed, the popup stays closed even though pollution is still high.
        game.highPolPop.SetActive(false);
        Wait();
        Assert.False(game.highPolPop.activeSelf);

        // Dropping car and factory re-arms it.
        game.bikeAdd();
        game.solarAdd();
        Wait();
        game.carAdd();
        game.factAdd();
        Wait();
        // Car and factory chosen again open the popup a second time.
        Assert.True(game.highPolPop.activeSelf);

        game.woodAdd();
        game.bikeAdd();
        game.windAdd();
        Wait();
        // Wood, bike and wind bring the low pollution popup.
        Assert.True(game.lowPolPop.activeSelf);
    }
}
