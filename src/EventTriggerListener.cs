/*
 * Forwards Unity EventSystem pointer, selection and drag callbacks to public delegate fields. Each
 * delegate receives the component's GameObject, and the pointer and drag ones also receive the
 * PointerEventData. Get returns the listener already on a GameObject or adds one. Each handler
 * checks isEnabled first and then calls its delegate only if one is assigned.
 */
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Listing these interfaces again, although EventTrigger already implements them, makes the
/// EventSystem call the public methods declared here through each interface.
/// </summary>
public class EventTriggerListener : EventTrigger
    , IPointerDownHandler
    , IPointerClickHandler
    , IPointerUpHandler
    , IPointerEnterHandler
    , IPointerExitHandler
    , IBeginDragHandler
    , IEndDragHandler
    , IDragHandler
    , ISelectHandler
    , IUpdateSelectedHandler
{
    public VoidDelegate onDown;
    public VoidDelegate onEnter;
    public VoidDelegate onExit;

    public VoidDelegate onUp;
    public ClickDelegate onClick;
    public SelectDelegate onSelect;
    public SelectDelegate onUpdateSelect;

    public DragDelegate onBeginDrag;
    public DragDelegate onDrag;
    public DragDelegate onDragEnd;
    /// <summary>
    /// When false, every handler returns before calling its delegate, although the events still
    /// arrive.
    /// </summary>
    public bool isEnabled = true;

    public static EventTriggerListener Get(GameObject go)
    {
        // Reusing the existing component means repeated calls share one listener. Assigning a
        // delegate with = replaces an earlier caller's handler, while += combines them.
        EventTriggerListener listener = go.GetComponent<EventTriggerListener>();
        if (listener == null)
            listener = go.AddComponent<EventTriggerListener>();
        return listener;
    }

    /// <summary>
    /// ClickDelegate
    /// </summary>
    public void OnPointerClick(PointerEventData eventData)
    {
        if (isEnabled == false) return;

        // Click handlers get only the GameObject, so the button and position of the click are not
        // passed on.
        if (onClick != null) onClick(gameObject);
    }

    /// <summary>
    /// VoidDelegate
    /// </summary>
    public void OnPointerDown(PointerEventData eventData)
    {
        if (isEnabled == false) return;

        if (onDown != null) onDown(gameObject, eventData);
    }

    /// <summary>
    /// VoidDelegate
    /// </summary>
    public void OnPointerEnter(PointerEventData eventData)
    {
        if (isEnabled == false) return;


        if (onEnter != null) onEnter(gameObject, eventData);
    }

    /// <summary>
    /// VoidDelegate
    /// </summary>
    public void OnPointerExit(PointerEventData eventData)
    {
        if (isEnabled == false) return;


        if (onExit != null) onExit(gameObject, eventData);
    }

    /// <summary>
    /// VoidDelegate
    /// </summary>
    public void OnPointerUp(PointerEventData eventData)
    {
        if (isEnabled == false) return;

        if (onUp != null) onUp(gameObject, eventData);
    }

    /// <summary>
    /// Select
    /// </summary>
    public void OnSelect(BaseEventData eventData)
    {
        if (isEnabled == false) return;

        if (onSelect != null) onSelect(gameObject);
    }

    /// <summary>
    /// SelectDelegate
    /// </summary>
    public void OnUpdateSelected(BaseEventData eventData)
    {
        if (isEnabled == false) return;

        // The EventSystem sends update-selected to the selected object each frame, so this can
        // fire every frame while the object stays selected.
        if (onUpdateSelect != null) onUpdateSelect(gameObject);
    }

    /// <summary>
    /// DragDelegate
    /// </summary>
    public void OnBeginDrag(PointerEventData eventData)
    {
        if (isEnabled == false) return;

        if (onBeginDrag != null) onBeginDrag(gameObject, eventData);
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (isEnabled == false) return;

        if (onDrag != null)
        {
            onDrag(gameObject, eventData);
        }
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        if (isEnabled == false) return;

        if (onDragEnd != null)
        {
            onDragEnd(gameObject, eventData);
        }
    }

    /// <summary>
    /// VoidDelegate and DragDelegate share a signature, as do ClickDelegate and SelectDelegate, but
    /// they are distinct types and are not interchangeable without a conversion.
    /// </summary>
    public delegate void VoidDelegate(GameObject go, PointerEventData eventData);

    public delegate void ClickDelegate(GameObject go);

    public delegate void SelectDelegate(GameObject go);

    public delegate void DragDelegate(GameObject go, PointerEventData eventData);
}
