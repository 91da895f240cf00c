using UnityEngine;

public class GoToURL : MonoBehaviour
{
    /// <summary>
    /// Button handlers. Each takes the link as its argument.
    /// </summary>
    public void LoadURLReef(string URL)
    {
    }

    public void LoadURLAppLab(string URL)
    {
    }

    public void LoadURLConical(string URL)
    {
    }
    public void LoadURLDorritix(string URL)
    {
    }
}
