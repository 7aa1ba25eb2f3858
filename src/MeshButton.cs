/*
 * Raycast filter that lets the Image be hit only where the screen point falls inside a MeshMask
 * polygon. Both the point and the mask vertices are mapped into this object's local space and
 * tested with ImageUtil.Contains.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[AddComponentMenu("UI/Custom/Mesh Button")]
[RequireComponent(typeof(Image))]
public class MeshButton : UIBehaviour, ICanvasRaycastFilter
{
    public MeshMask mask;
    private Image _image;

    public Image image
    {
        get
        {
            // Fetched once and cached; RequireComponent keeps an Image on this object.
            if (_image == null)
            {
                _image = GetComponent<Image>();
            }
            return _image;
        }
    }

    public virtual bool IsRaycastLocationValid(Vector2 screenPoint, Camera eventCamera)
    {
        Sprite sprite = image.overrideSprite;
        // With no sprite shown, every point on the rect counts as a hit.
        if (sprite == null)
        {
            return true;
        }
        bool overSelf = true;
        // Without a mask or its vertices, the whole rect stays clickable.
        if (mask != null && mask.vertices != null)
        {
            Vector2 position;
            RectTransformUtility.ScreenPointToLocalPointInRectangle(image.rectTransform, screenPoint, eventCamera, out position);
            List<Vector2> vertices = mask.vertices.Select((x) => {
                var pos = transform.InverseTransformPoint(mask.transform.TransformPoint(x));
                return new Vector2(pos.x, pos.y);
            }).ToList();
            overSelf = ImageUtil.Contains(position, vertices);
        }
        return overSelf;
    }

}
