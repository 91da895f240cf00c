/*
 * Sizes kina objects by the fWeb.kina amount. Start gathers every object tagged "Kina", orders
 * them by name and scales them to zero. Each frame, object i then gets a uniform scale of
 * fWeb.kina − i, limited to between 0 and 1.
 */
using System.Linq;
using UnityEngine;

public class KinaController : MonoBehaviour
{
    public FoodWebMasterScriptSecondEdition fWeb;
    public GameObject[] kinaArray;
    // Start is called before the first frame update
    void Start()
    {
        kinaArray = GameObject.FindGameObjectsWithTag("Kina").OrderBy(kina => kina.name).ToArray();

        foreach (GameObject kina in kinaArray)
        {
            kina.transform.localScale = Vector3.zero;
        }
    }

    // Update is called once per frame
    void Update()
    {
        for (int i = 0; i < kinaArray.Length; i++)
        {
            if (fWeb.kina - i > 0.0f)
            {
                // Example: kina = 1.3 gives object 0 a scale of 1 after clamping, object 1 a scale
                // of 0.3, and all later objects zero.
                kinaArray[i].transform.localScale = new Vector3(fWeb.kina - i, fWeb.kina - i, fWeb.kina - i);
            }

            if (kinaArray[i].transform.localScale.x > 1.0f)
            {
                kinaArray[i].transform.localScale = Vector3.one;
            }
            if (fWeb.kina - i <= 0)
            {
                kinaArray[i].transform.localScale = Vector3.zero;
            }
        }
    }
}
