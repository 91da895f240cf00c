/*
 * Reads QR codes from the device camera with ZXing about once a second and offers to open the
 * decoded text as a link. Start opens a WebCamTexture requested at screen size and schedules
 * ReadQR. On a successful read, ReadQR builds a background, a question text, and yes and no
 * buttons under parentalCanvas. It does this only while popped is empty. Update refreshes popped
 * each frame with every object tagged "Popup". The yes button opens the saved text, and the no
 * button destroys those tagged objects.
 */
using UnityEngine;
using ZXing;
using UnityEngine.UI;

public class QR : MonoBehaviour
{
    public Text textPrefab;
    public Button yesPrefab;
    public Button noPrefab;
    public Image bgPrefab;
    public Canvas parentalCanvas;
    public GameObject[] popped;
    /// <summary>
    /// Holds the text of the last decode that built popup UI; GoToLink opens it.
    /// </summary>
    string saved;
    private WebCamTexture camTexture;
    // Start is called before the first frame update
    void Start()
    {
        camTexture = new WebCamTexture();
        camTexture.requestedHeight = Screen.height;
        camTexture.requestedWidth = Screen.width;
        camTexture.Play();

        // Starts immediately, then repeats every second on the main thread.
        InvokeRepeating("ReadQR", 0, 1f);
    }
    private void ReadQR()
    {
        try
        {
            IBarcodeReader barcodeReader = new BarcodeReader();
            // Decode returns null when nothing readable is in the current frame. The size passed
            // is the texture's actual size, which can differ from the size requested in Start.
            var result = barcodeReader.Decode(camTexture.GetPixels32(), camTexture.width, camTexture.height);
            if (result != null && popped.Length == 0)
            {
                Image bgObject = Instantiate(bgPrefab, transform.position, transform.rotation);
                bgObject.transform.SetParent(parentalCanvas.transform, false);
                Text textObject = Instantiate(textPrefab, transform.position, transform.rotation);
                textObject.transform.SetParent(parentalCanvas.transform, false);
                // The yes and no buttons are hooked to GoToLink and KillPrefab here, one listener
                // each.
                textObject.text = "Go to" + result.Text + "?";
                Button buttonObject = Instantiate(yesPrefab, transform.position, transform.rotation);
                buttonObject.transform.SetParent(parentalCanvas.transform, false);
                Button yesButton = buttonObject.GetComponent<Button>();
                yesButton.onClick.AddListener(GoToLink);
                Button buttonObject2 = Instantiate(noPrefab, transform.position, transform.rotation);
                buttonObject2.transform.SetParent(parentalCanvas.transform, false);
                Button noButton = buttonObject2.GetComponent<Button>();
                noButton.onClick.AddListener(KillPrefab);
                saved = result.Text;
            }
            
        }
        catch (System.Exception ex)
        {
            // Any failure in decoding or building the UI is only logged, and the next scheduled
            // call tries again.
            Debug.LogWarning(ex.Message);
        }
    }
    private void Update()
    {
        popped = GameObject.FindGameObjectsWithTag("Popup");
    }
    public void GoToLink()
    {
        Application.OpenURL(saved);
    }
    public void KillPrefab()
    {
        // Destroys everything tagged "Popup" as of the last Update, not only objects built by this
        // class.
        for (int i = 0; i < popped.Length; i++)
        {
            Destroy(popped[i]);
        }
    }
}
