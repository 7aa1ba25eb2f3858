/*
 * Greys out or restores a list of UI nodes. A node with an Image gets a gray material loaded
 * through LuaUtil or has its material cleared; a node with only a Text gets gray or white text.
 */
using UnityEngine;
using UnityEngine.UI;


public class BGCUSetNodeColor : GSEMonoBehaviour
{
    public Transform[] childs;

    public void SetNodeColor(bool isGray)
    {
        for (int i = 0; i < childs.Length; i++)
        {
            Transform child = childs[i];
            if (child == null)
                continue;
            // Image takes priority, so a node carrying both only has its material changed; null
            // entries and nodes with neither component are skipped.
            Image img = child.GetComponent<Image>();
            if (img == null)
            {
                Text t = child.GetComponent<Text>();
                if (t == null)
                {
                    continue;
                }
                else
                {
                    if (isGray)
                    {
                        t.color = Color.gray;
                    }
                    else
                    {
                        t.color = Color.white;
                    }
                }
            }
            else
            {
                if (isGray)
                {
                    img.material = (Material)LuaUtil.CreateResource("Material/ui_gray.mat", false);
                }
                else
                {
                    img.material = null;
                }
            }  
        }
    }
}
