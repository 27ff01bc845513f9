/*
 * Hover highlight: entering swaps the mesh to objMaterials[1] and leaving restores
 * objMaterials[0], so the array needs two entries.
 */
using UnityEngine;

public class MouseChangeMaterial : MonoBehaviour
{
    public Material[] objMaterials;
    MeshRenderer meshRenderer;
    private void Awake()
    {
        meshRenderer = GetComponent<MeshRenderer>();
    }
    void OnMouseEnter()
    {
        meshRenderer.material = objMaterials[1];
    }

    void OnMouseExit()
    {
        meshRenderer.material = objMaterials[0];
    }
}
