using System.Linq;
using UnityEngine;

/// <summary>
/// Shows one fisher model per unit of fWeb.fish, filling models in name order.
/// </summary>
public class FisherController : MonoBehaviour
{
    // Script reference for referencing foodweb
    public FoodWebMasterScriptSecondEdition fWeb;

    // an array for fisher
    public GameObject[] fisherArray;

    // Start is called before the first frame update
    void Start()
    {
        // search for all fisher
        fisherArray = GameObject.FindGameObjectsWithTag("Fisher");

        // order the fisher by name
        fisherArray = (from fisher in fisherArray orderby fisher.name select fisher).ToArray();

        // sets all the fisher to a scale of 0
        foreach (GameObject fisher in fisherArray)
        {
            fisher.transform.localScale = Vector3.zero;
        }

    }

    // Update is called once per frame
    void Update()
    {
        // scales each fisher according to the fisher population
        for(int i = 0; i< fisherArray.Length; i++)
        {
            // Model i gets scale fish - i, limited to 0..1. For example, fish 1.5 gives model 0 at
            // full size and model 1 at 0.5.
            if(fWeb.fish -i > 0)
            {
                fisherArray[i].transform.localScale = new Vector3(fWeb.fish - i, fWeb.fish - i, fWeb.fish - i);

            }

            if (fisherArray[i].transform.localScale.x > 1)
            {
                fisherArray[i].transform.localScale = Vector3.one;

            }

            if (fWeb.fish - i <= 0)
            {
                fisherArray[i].transform.localScale = Vector3.zero;

            }
        }
    }
}
