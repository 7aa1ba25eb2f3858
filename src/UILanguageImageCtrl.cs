/*
 * On enable, replaces this Image's sprite with the imageList entry named after the original sprite
 * plus an underscore and the current language value, then resizes the image to fit it. If there is
 * no match and the language is neither Japanese nor Traditional, it tries the Traditional suffix
 * instead. If neither is found, the sprite is left unchanged.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class UILanguageImageCtrl : GSEMonoBehaviour
{
    public List<Sprite> imageList;
    Image img;
    string baseSpriteName;

    private void OnEnable()
    {
        img = this.transform.GetComponent<Image>();
        if (img != null)
        {
            // The original name is recorded once, so later enables still build names from it and
            // not from an already swapped sprite.
            if (baseSpriteName == null)
            {
                baseSpriteName = img.sprite.name;
            }
            // For example, base name "title" and language value 2 give "title_2".
            string fileName = baseSpriteName + "_" + StringMapUtil.CurLanguageType.ToString();
            foreach (Sprite sp in imageList)
            {
                if (sp.name == fileName)
                {
                    img.sprite = sp;
                    img.SetNativeSize();
                    return;
                }
            }

            //没有的话，默认取繁体图片
            switch (StringMapUtil.CurLanguageType)
            {
                case (int)LanguageType.Japanese:
                case (int)LanguageType.Traditional:
                    {
                        break;
                    }
                default:
                    {
                        string fallbackFileName = baseSpriteName + "_" + (int)LanguageType.Traditional;
                        foreach (Sprite sp in imageList)
                        {
                            if (sp.name == fallbackFileName)
                            {
                                img.sprite = sp;
                                img.SetNativeSize();
                                return;
                            }
                        }

                        break;
                    }
            }
        }
    }

    //按语言加载
    public void SetImageList(string[] pathList)
    {
        //避免多次调用引起的重复添加导致图片设置错误
        if (imageList.Count > 0)
        {
            return;
        }

        foreach (string path in pathList)
        {
            Sprite sp = LuaUtil.LoadSprite(path);
            if (sp != null)
            {
                imageList.Add(sp);
            }
        }

        // Reapplies at once so sprites loaded after the object was enabled take effect.
        OnEnable();
    }
}
