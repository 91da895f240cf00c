/*
 * Four handlers that each pass their string argument unchanged to Application.OpenURL; they differ
 * only in name.
 */
using UnityEngine;

public class GoToURL : MonoBehaviour
{
    public void LoadURLReef(string URL)
    {
        Application.OpenURL(URL);
    }

    public void LoadURLAppLab(string URL)
    {
        Application.OpenURL(URL);
    }

    public void LoadURLConical(string URL)
    {
        Application.OpenURL(URL);
    }
    public void LoadURLDorritix(string URL)
    {
        Application.OpenURL(URL);
    }
}
