/*
 * An Image that draws no geometry but still takes raycasts; when Mobile is false, it moves raycast
 * targeting to the parent's Image and destroys its own object.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// UI透明射线
/// </summary>
public class UITouchRect : Image {
    public bool showRect;

    /// <summary>
    /// PC模式
    /// </summary>
    public bool PC;

    /// <summary>
    /// Mobile模式
    /// </summary>
    public bool Mobile = true;

    protected override void Awake() {
        base.Awake();
        if (!Mobile) {
            //PC模式
            //---获取父组件上的组件
            var comp = this.transform.parent.GetComponent<Image>();
            if (comp != null) {
                comp.raycastTarget = true;
            }

            //----删除节点
            Destroy(this.gameObject);
        }
    }

    protected override void OnPopulateMesh(VertexHelper toFill) {
        // Clearing the mesh leaves nothing drawn while the graphic stays hit-testable.
        toFill.Clear();
    }
}
