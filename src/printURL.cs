/*
 * Logs a fixed message, then opens the given string with Application.OpenURL.
 */
using UnityEngine;

public class printURL : MonoBehaviour
{
    public void LoadURL(string URL)
    {
        Debug.Log(" Button ");
        Application.OpenURL(URL);
    }
}
