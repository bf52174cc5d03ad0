/*
 * Forwards pointer clicks on this object to onClick together with its GameObject. Get reuses an
 * attached trigger or adds one, so assigning onClick through it replaces the earlier handler.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ScrollViewItemEventTrigger : MonoBehaviour, IPointerClickHandler
{
    public delegate void ClickDelegate(GameObject go);
    public ClickDelegate onClick;

    public static ScrollViewItemEventTrigger Get(GameObject go)
    {
        ScrollViewItemEventTrigger component = go.GetComponent<ScrollViewItemEventTrigger>();
        if (component == null)
            component = go.AddComponent<ScrollViewItemEventTrigger>();
        return component;
    }
    public void OnPointerClick(PointerEventData eventData)
    {
        if (onClick != null) onClick(this.gameObject);
    }

}
