/*
 * Turns pointer down, up and click on this object into parameterless Action callbacks and drops
 * the PointerEventData. Get reuses an attached trigger or adds one, so all callers share one set
 * of fields. Because this object handles pointer down, it takes the press and then receives the
 * matching up and click.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System;

public class PointItemEventTrigger : MonoBehaviour, IPointerUpHandler, IPointerDownHandler, IPointerClickHandler
{
    public Action onUp;
    public Action onDown;
    public Action onClick;

    public static PointItemEventTrigger Get(GameObject go)
    {
        PointItemEventTrigger component = go.GetComponent<PointItemEventTrigger>();
        if (component == null)
            component = go.AddComponent<PointItemEventTrigger>();
        return component;
    }
    public void OnPointerUp(PointerEventData eventData)
    {
        if (onUp != null)
            onUp();
    }
    public void OnPointerDown(PointerEventData eventData)
    {
        if (onDown != null)
            onDown();
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (onClick != null)
            onClick();
    }
}
