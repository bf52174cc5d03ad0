/*
 * Sets the MeshRenderer's sorting order to the base sortingOrder plus an offset, so a base of 10
 * and an index of 3 give 13.
 */
using UnityEngine;

public class MeshRendererUtils : MonoBehaviour
{
    private MeshRenderer meshRenderer;
    public int sortingOrder = 0;

    public void SetSortingOrder(int index)
    {
        if (meshRenderer == null)
            meshRenderer = transform.GetComponent<MeshRenderer>();

        meshRenderer.sortingOrder = sortingOrder + index;
    }
}
