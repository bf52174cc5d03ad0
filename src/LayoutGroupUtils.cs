/*
 * Applies a fixed setup to a HorizontalLayoutGroup. Children are centered and forced to expand on
 * both axes. The caller chooses the left and right padding and whether children control their
 * width and height, which is off by default.
 */
using UnityEngine;
using UnityEngine.UI;

public class LayoutGroupUtils : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    public static void SetHorizontalLayoutGroup(HorizontalLayoutGroup horizontalLayoutGroup, int left, int right,
        bool childControlWidth = false,
        bool childControlHeight = false)
    {
        // Top and bottom padding keep their current values.
        horizontalLayoutGroup.padding.left = left;
        horizontalLayoutGroup.padding.right = right;
        horizontalLayoutGroup.childAlignment = TextAnchor.MiddleCenter;
        horizontalLayoutGroup.childControlWidth = childControlWidth;
        horizontalLayoutGroup.childControlHeight = childControlHeight;
        horizontalLayoutGroup.childForceExpandWidth = true;
        horizontalLayoutGroup.childForceExpandHeight = true;
    }
}
