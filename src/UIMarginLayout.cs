/*
 * Stacks active children that carry a UIMarginTransform along one axis from the top or left edge.
 * Each child keeps its own size and is spaced by its margins. This runs once at Start, so call
 * SetChildrenAlongAxis again after children or margins change.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIMarginLayout : GSEMonoBehaviour {

    [SerializeField]
    public bool isVertical = false;

    void Start()
    {
        SetChildrenAlongAxis();
    }

    public void SetChildrenAlongAxis()
    {
        float rowWidth = 0f;
        float colHeight = 0f;

        Vector2 myRectSize = (transform as RectTransform).sizeDelta;

        for (int i = 0; i < transform.childCount; i++)
        {
            RectTransform child = transform.GetChild(i) as RectTransform;
            if (child == null || !LuaUtil.UnityObjectIsValid(child) || !child.gameObject.activeInHierarchy)
            {
                // Skipped children, including those without a margin component, take up no space
                // in the stack.
                continue;
            }

            UIMarginTransform margin = child.GetComponent<UIMarginTransform>();
            if (margin == null || !LuaUtil.UnityObjectIsValid(margin))
            {
                continue;
            }

            RectOffset offset = margin.margin;
            Vector2 childRectSize = child.sizeDelta;

            // Vertical example: two children of height 20 and 30, each with top and bottom margins
            // of 5. The first sits 5 from the top and the cursor moves to 30; the second sits at
            // 35 and the cursor moves to 70. The cross-axis inset is just the child's left margin.
            if (isVertical)
            {
                colHeight += offset.top;
                float colHeight_i = colHeight + childRectSize.y + offset.bottom;
                child.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Top, colHeight, childRectSize.y);
                child.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Left, offset.left, childRectSize.x);
                colHeight = colHeight_i;
            }
            else
            {
                rowWidth += offset.left;
                float rowWidth_i = rowWidth + childRectSize.x + offset.right;
                child.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Left, rowWidth, childRectSize.x);

                child.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Top, offset.top, childRectSize.y);
                rowWidth = rowWidth_i;
            }
        }

        //如果有内容超出了父容器rect...也没办法了....
    }
}
