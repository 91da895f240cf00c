using System.Linq;
using UnityEngine;

/// <summary>
/// Shows one crayfish model per unit of fWeb.cray, filling models in name order.
/// </summary>
public class CrayfishController : MonoBehaviour
{
    // Script reference for referencing foodweb
    public FoodWebMasterScriptSecondEdition fWeb;

    // an array for crayfish
    public GameObject[] crayfishArray;

    // Start is called before the first frame update
    void Start()
    {
        // search for all crayfish
        crayfishArray = GameObject.FindGameObjectsWithTag("Crayfish");

        // order the crayfish by name
        crayfishArray = (from crayfish in crayfishArray orderby crayfish.name select crayfish).ToArray();

        // sets all the crayfish to a scale of 0
        foreach (GameObject crayfish in crayfishArray)
        {
            crayfish.transform.localScale = Vector3.zero;
        }

    }

    // Update is called once per frame
    void Update()
    {
        // scales each crayfish according to the crayfish population
        for (int i = 0; i < crayfishArray.Length; i++)
        {
            // Model i gets scale cray - i, limited to 0..1. For example, cray 2.4 gives models 0
            // and 1 at full size, model 2 at 0.4 and model 3 at 0.
            if (fWeb.cray - i > 0)
            {
                crayfishArray[i].transform.localScale = new Vector3(fWeb.cray - i, fWeb.cray - i, fWeb.cray - i);

            }

            if (crayfishArray[i].transform.localScale.x > 1)
            {
                crayfishArray[i].transform.localScale = Vector3.one;

            }

            if (fWeb.cray - i <= 0)
            {
                crayfishArray[i].transform.localScale = Vector3.zero;

            }
        }
    }
}
