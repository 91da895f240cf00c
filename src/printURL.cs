using UnityEngine;

public class printURL : MonoBehaviour
{
    /// <summary>
    /// Called from a button. It logs the press before opening the page.
    /// </summary>
    public void LoadURL(string URL)
    {
        Debug.Log(" Button ");
        Application.OpenURL("https://i.pinimg.com/originals/ec/a7/bb/eca7bbb2d6ca3ccfa54aa779fadc5c70.jpg");
    }
}
