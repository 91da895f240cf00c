/*
 * Publishes the position of ghostPositioner and the radius, opacity and softness fields as global
 * shader values, which any shader reading those names can use. Start sends them once. Update
 * resends them each frame only while modifyInGame is true, and ExecuteInEditMode makes both also
 * run in the editor.
 */
using UnityEngine;

[ExecuteInEditMode]

public class GhostPossitioner : MonoBehaviour
{
    private Vector4 wPosition;
    public GameObject ghostPositioner;

    private Material masterMaterial;

    // Wall reveal parameters
    public float radius;
    public float opacity;
    public float softness;  
    public bool modifyInGame;

    private float worldX, worldY, worldZ;
    Vector4 wpos;

    private void Start()
    {
        masterMaterial = GetComponent<Renderer>().sharedMaterial;
        // The implicit Vector3-to-Vector4 conversion leaves w at 0.
        wPosition = ghostPositioner.transform.position;

        // Position, radius and softness are each written under two names, so shaders using either
        // name see the same values.
        Shader.SetGlobalVector("_worldPosObj", wPosition);
        Shader.SetGlobalVector("_Ghost_Position", wPosition);
        Shader.SetGlobalFloat("_Ghost_Radius", radius);
        Shader.SetGlobalFloat("_SMRadius", radius);
        Shader.SetGlobalFloat("_Ghost_Opacity", opacity);
        Shader.SetGlobalFloat("_Ghost_Softness", softness);
        Shader.SetGlobalFloat("_SMSoftness", softness);

       wpos =  Shader.GetGlobalVector("_worldPosObj");

    }

    private void Update()
    {
        if (modifyInGame)
        {
            wPosition = ghostPositioner.transform.position;

            Shader.SetGlobalVector("_worldPosObj", wPosition);
            Shader.SetGlobalVector("_Ghost_Position", wPosition);
            Shader.SetGlobalFloat("_Ghost_Radius", radius);
            Shader.SetGlobalFloat("_SMRadius", radius);
            Shader.SetGlobalFloat("_Ghost_Opacity", opacity);
            Shader.SetGlobalFloat("_Ghost_Softness", softness);
            Shader.SetGlobalFloat("_SMSoftness", softness);

            Shader.GetGlobalVector("_worldPosObj");

            wpos = Shader.GetGlobalVector("_worldPosObj");

        }
    }


}
