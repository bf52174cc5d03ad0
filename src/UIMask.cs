using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Inherits RectMask2D clipping of child UI to this rectangle; the empty Start adds nothing.
/// </summary>
public class UIMask : RectMask2D
{
    // Use this for initialization
    void Start()
    {

    }
}
