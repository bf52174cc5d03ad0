/*
 * Relays the EventSystem's drag begin, per-frame drag and drag end on this object to onDragBegin,
 * onDrag and onDragEnd, passing the GameObject and the event data, and skips any delegate that is
 * null. Get returns the trigger already attached or adds one, so every caller shares the same
 * delegate fields and assigning one with = replaces the earlier handler.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class DragUpItemEventTrigger : MonoBehaviour, IEndDragHandler, IBeginDragHandler, IDragHandler
{
    public delegate void ClickUpDelegate(GameObject go, PointerEventData eventData);
    public ClickUpDelegate onDragEnd;
    public ClickUpDelegate onDragBegin;
    public ClickUpDelegate onDrag;
    public static DragUpItemEventTrigger Get(GameObject go)
    {
        DragUpItemEventTrigger component = go.GetComponent<DragUpItemEventTrigger>();
        if (component == null)
            component = go.AddComponent<DragUpItemEventTrigger>();
        return component;
    }
    public void OnEndDrag(PointerEventData eventData)
    {
        if (onDragEnd != null)
        {
            onDragEnd(this.gameObject, eventData);
        }
    }
    /// <summary>
    /// Begin, drag and end of a drag reach this class through the interfaces it declares.
    /// </summary>
    public void OnBeginDrag(PointerEventData eventData)
    {
        if (onDragBegin != null)
        {
            onDragBegin(this.gameObject, eventData);
        }
    }

    /// <summary>
    /// Implementing IDragHandler is what makes the EventSystem choose this object as the drag
    /// target, so begin and end drag reach it as well.
    /// </summary>
    public void OnDrag(PointerEventData eventData)
    {
        if (onDrag != null)
        {
            onDrag(this.gameObject, eventData);
        }
    }
}
