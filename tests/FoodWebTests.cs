/*
 * Drives the food web scripts by setting slider values directly, then checks after a wait the
 * sliders the scripts move, the alerts they show and the scales of the tagged models. The
 * constructor runs before each test: it gives the sliders the ranges the rules assume and hides
 * both alerts. Scene.Build leaves GameObject fields active, so an active alert can only mean a
 * script turned it on. Most tests use the second edition; the last one checks Foodweb, the first
 * edition, which has sliders of its own.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FoodWebTests : SceneTest
{
    private readonly FoodWebMasterScriptSecondEdition web;

    public FoodWebTests()
    {
        web = scene.Get<FoodWebMasterScriptSecondEdition>();
        // Only maxValue changes, and minValue stays 0.
        SetRanges(web.kelpSlider, web.kinaSlider, web.snapSlider, web.craySlider, web.fishSlider);
        web.KelpS.SetActive(false);
        web.MarineR.SetActive(false);
    }

    [Fact]
    public void PrimeKelpDrivesKinaTowardItsTarget()
    {
        // Reset comes first so kina starts from the value Reset gives, 24.99999, as the end of
        // this test confirms.
        web.Reset();
        web.SetKelpPrime();
        web.kelpSlider.value = 80;

        Wait();
        // Precision 3 compares after rounding to three decimals; one wait moves kina down by the
        // amount shown.
        Assert.Equal(24.99999f - 0.41666666f, web.kinaSlider.value, 3);
        Wait(2);
        // After the longer wait, kina has settled near 10.
        Assert.InRange(web.kinaSlider.value, 9.5f, 10.5f);
        Assert.False(web.KelpS.activeSelf);

        // Kelp dragged down lets kina rise past 28: kelp shortage.
        web.kelpSlider.value = 30;
        Wait(2);
        Assert.True(web.KelpS.activeSelf);

        web.Reset();
        Assert.Equal(new[] { 50f, 24.99999f, 3.833332f, 3.833332f, 2.083333f },
            new[] { web.kelpSlider, web.kinaSlider, web.snapSlider, web.craySlider, web.fishSlider }.Select(s => s.value));
    }

    [Fact]
    public void AlertsTakeTurns()
    {
        web.kelpSlider.value = 30;
        web.kinaSlider.value = 30;
        Wait();
        Assert.True(web.KelpS.activeSelf);

        // Dismissed, the kelp alert stays quiet until the marine reserve alert has fired.
        web.KelpS.SetActive(false);
        web.kelpSlider.value = 50;
        Wait();
        // Kelp goes up and back down across separate waits, so the shortage condition is met anew,
        // yet the alert must stay hidden.
        web.kelpSlider.value = 30;
        Wait();
        Assert.False(web.KelpS.activeSelf);

        web.kelpSlider.value = 80;
        web.kinaSlider.value = 10;
        web.snapSlider.value = 7.5f;
        web.craySlider.value = 7.5f;
        web.fishSlider.value = 0;
        Wait();
        Assert.True(web.MarineR.activeSelf);

        // This extra wait comes after the reserve alert, before the shortage condition is set up
        // again.
        Wait();
        web.kelpSlider.value = 30;
        web.kinaSlider.value = 30;
        Wait();
        Assert.True(web.KelpS.activeSelf);
    }

    [Fact]
    public void ModelsGrowOnePerUnitInNameOrder()
    {
        // Each model takes one unit in name order. For example, kelp 3.5 fills Kelp1 to Kelp3 to
        // scale 1 and Kelp4 to 0.5, and kina 1.25 gives 1, 0.25, 0, 0. The snapper slider has no
        // models.
        web.kelpSlider.value = 3.5f;
        web.kinaSlider.value = 1.25f;
        web.craySlider.value = 2.4f;
        web.fishSlider.value = 0.5f;
        Wait(2 * Frame);

        // Scales rounds to three decimals, so float noise such as 0.4000001 from 2.4 still
        // matches.
        Assert.Equal(new[] { 1, 1, 1, 0.5 }, Scales("Kelp"));
        Assert.Equal(new[] { 1, 0.25, 0, 0 }, Scales("Kina"));
        Assert.Equal(new[] { 1, 1, 0.4, 0 }, Scales("Crayfish"));
        Assert.Equal(new[] { 0.5, 0, 0, 0 }, Scales("Fisher"));
    }

    [Fact]
    public void FirstEditionStepsTowardWhatPredatorsLeave()
    {
        Foodweb first = scene.Get<Foodweb>();
        SetRanges(first.kelpSlider, first.kinaSlider, first.snapperSlider, first.crayfishSlider, first.fisherSlider);
        first.KelpS.SetActive(false);
        first.MarineR.SetActive(false);

        // Fisher at its cap takes 4.5 snapper: snapper steps down from 5.
        first.fisherSlider.value = 2;
        first.snapperSlider.value = 5;
        first.kelpSlider.value = 80;
        Wait();
        // Precision 4 compares after rounding to four decimals.
        Assert.Equal(5 - 0.020833334f, first.snapperSlider.value, 4);
        // The first edition puts kelp back to 50 within the same wait.
        Assert.Equal(50, first.kelpSlider.value);

        first.kelpSlider.value = 5;
        first.kinaSlider.value = 18;
        Wait();
        Assert.True(first.KelpS.activeSelf);
        // Low kelp and kina 18 raise only the shortage alert.
        Assert.False(first.MarineR.activeSelf);

        first.kelpSlider.value = 30;
        first.kinaSlider.value = 9;
        first.snapperSlider.value = 4.5f;
        first.crayfishSlider.value = 3.5f;
        Wait();
        Assert.True(first.MarineR.activeSelf);
    }

    // The ranges the rules are written for: kelp, kina, snapper, crayfish, fisher.
    private static void SetRanges(params Slider[] sliders)
    {
        // Values pair with sliders by position, so callers pass the sliders in this order; more
        // than five sliders would run past the array.
        float[] ranges = { 100, 40, 8, 8, 4 };
        for (int i = 0; i < sliders.Length; i++)
        {
            // The stub's maxValue setter re-clamps the current value, which does nothing to
            // sliders still at 0.
            sliders[i].maxValue = ranges[i];
        }
    }

    // The models' scales, from the first by name (Kelp1) to the last.
    private static double[] Scales(string tag)
    {
        // Only active tagged objects are found, and sorting by name gives Kelp1 to Kelp4 in order.
        return GameObject.FindGameObjectsWithTag(tag).OrderBy(m => m.name).Select(m => Math.Round(m.transform.localScale.x, 3)).ToArray();
    }
}
