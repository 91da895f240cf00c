/*
 * Sizes kelp objects by the fWeb.kelp amount. Start collects every object tagged "Kelp", sorts
 * them by name and shrinks them to zero. Update then scales object i uniformly to fWeb.kelp − i,
 * clamped to the range 0 to 1.
 */
using System.Linq;
using UnityEngine;

public class KelpController : MonoBehaviour
{
    public FoodWebMasterScriptSecondEdition fWeb;
    public GameObject[] kelpArray;
    // Start is called before the first frame update
    void Start()
    {

        // Sorting by name fixes which object fills first, because an object's index sets the
        // amount at which it appears.
        kelpArray = GameObject.FindGameObjectsWithTag("Kelp").OrderBy(kelp => kelp.name).ToArray();

        foreach (GameObject kelp in kelpArray)
        {
            kelp.transform.localScale = Vector3.zero;
        }
    }

    // Update is called once per frame
    void Update()
    {
        for (int i = 0; i < kelpArray.Length; i++)
        {
            if (fWeb.kelp - i > 0.0f)
            {
                // Example: kelp = 2.4 gives objects 0 and 1 a scale of 1 after the clamp, object 2
                // a scale of 0.4, and every later object zero.
                kelpArray[i].transform.localScale = new Vector3(fWeb.kelp - i, fWeb.kelp - i, fWeb.kelp - i);
            }
            if (kelpArray[i].transform.localScale.x > 1.0f)
            {
                kelpArray[i].transform.localScale = Vector3.one;
            }
            if (fWeb.kelp - i <= 0)
            {
                kelpArray[i].transform.localScale = Vector3.zero;
            }
        }
    }
}
