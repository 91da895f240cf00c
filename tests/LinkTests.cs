/*
 * Checks that a QR code seen by the camera brings up a yes/no prompt for its link, that a blank
 * picture brings none, and that the link buttons print the pages they open. WithPicture writes a
 * binary PPM picture, passes its path in the WEBCAM_IMAGE environment variable and removes both
 * when the steps end. Prompts and Click find the prompt texts and buttons by the names their
 * prefab clones get. Output captures the console, where each opened link shows as an "OpenURL"
 * line.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using ZXing;

public class LinkTests : SceneTest
{
    private const string Link = "https://example.org/reef";

    [Fact]
    public void QrCodeBringsAPromptThatOpensOrDropsTheLink()
    {
        // The writer gives four bytes per pixel, so the grey function takes the first byte of each
        // pixel; a QR code is black and white, so one channel is enough.
        var code = new BarcodeWriterPixelData { Format = BarcodeFormat.QR_CODE, Options = { Width = 240, Height = 240 } }.Write(Link);
        WithPicture(code.Width, code.Height, i => code.Pixels[i * 4], () =>
        {
            // One second is 30 frames of 1/30 s, which gives the scanner time to read the code.
            Wait(1);
            Assert.Equal(new[] { "Go to" + Link + "?" }, Prompts());

            // No second prompt while one is on screen.
            Wait(1);
            // The code is still in view, yet after another second there must be exactly one
            // prompt.
            Assert.Single(Prompts());

            // Trim drops the newline that ends the printed line.
            Assert.Equal("OpenURL " + Link, Output(() => Click("QR.yesPrefab(Clone)")).Trim());
            Click("QR.noPrefab(Clone)");
            Assert.Empty(Prompts());
            // After the no button, no object tagged Popup is left either.
            Assert.Empty(GameObject.FindGameObjectsWithTag("Popup"));
        });
    }

    [Fact]
    public void PictureWithNoCodeBringsNoPrompt()
    {
        // Every pixel is 255, so the picture is plain white with nothing to decode.
        WithPicture(64, 64, i => 255, () =>
        {
            Wait(1.5f);
            Assert.Empty(Prompts());
        });
    }

    [Fact]
    public void LinkButtonsOpenTheirPages()
    {
        GoToURL links = scene.Get<GoToURL>();
        string output = Output(() =>
        {
            links.LoadURLReef("https://example.org/1");
            links.LoadURLAppLab("https://example.org/2");
            links.LoadURLConical("https://example.org/3");
            links.LoadURLDorritix("https://example.org/4");
        });
        // RemoveEmptyEntries drops the empty piece after the final newline, leaving one line per
        // call in call order.
        Assert.Equal(Enumerable.Range(1, 4).Select(i => "OpenURL https://example.org/" + i), output.Split('\n', StringSplitOptions.RemoveEmptyEntries));

        output = Output(() => scene.Get<printURL>().LoadURL("https://example.org/5"));
        // printURL prints a " Button " line before opening its page.
        Assert.Equal(new[] { " Button ", "OpenURL https://example.org/5" }, output.Split('\n', StringSplitOptions.RemoveEmptyEntries));
    }

    private static string[] Prompts()
    {
        return UnityEngine.Object.FindObjectsOfType<Text>().Where(t => t.name == "QR.textPrefab(Clone)").Select(t => t.text).ToArray();
    }

    private static void Click(string name)
    {
        // Single throws if no button has this name, or if more than one does.
        UnityEngine.Object.FindObjectsOfType<Button>().Single(b => b.name == name).onClick.Invoke();
    }

    // Runs the steps with the camera seeing a grey picture, given pixel by pixel, top row first.
    private static void WithPicture(int width, int height, Func<int, byte> grey, Action steps)
    {
        string path = Path.GetTempFileName();
        // A P6 header gives the width, the height and 255 as the largest channel value.
        byte[] header = System.Text.Encoding.ASCII.GetBytes("P6\n" + width + " " + height + "\n255\n");
        // Each grey byte is repeated for red, green and blue, so a 64 by 64 picture has 12288
        // pixel bytes.
        byte[] pixels = Enumerable.Range(0, width * height).SelectMany(i => Enumerable.Repeat(grey(i), 3)).ToArray();
        File.WriteAllBytes(path, header.Concat(pixels).ToArray());
        Environment.SetEnvironmentVariable("WEBCAM_IMAGE", path);
        try
        {
            steps();
        }
        finally
        {
            // This runs even when an assertion throws, so the next test never sees a stale
            // picture.
            Environment.SetEnvironmentVariable("WEBCAM_IMAGE", null);
            File.Delete(path);
        }
    }
}
