/*
 * Each time it is enabled, gives every Renderer on this object and its active children the
 * sortingOrder held in orderInLayer. Later changes to the field take effect on the next enable or
 * through InitOrderInLayer.
 */
using UnityEngine;

public class UIDepth : MonoBehaviour
{
    public int orderInLayer = 0;
    //每次启用的时候调用
    void OnEnable()
    {
        InitOrderInLayer(orderInLayer);
    }

    public void InitOrderInLayer(int order)
    {
        GetAllChildRenderer(transform, order);
    }
    //获取所有子对象中的Render
    public void GetAllChildRenderer(Transform parent, int orderInLayer)
    {
        foreach (Renderer renderer in parent.GetComponentsInChildren<Renderer>())
        {
            renderer.sortingOrder = orderInLayer;
        }
    }

}
