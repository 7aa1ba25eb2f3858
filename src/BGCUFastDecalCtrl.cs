/*
 * Keeps one scene-wide lookup from each atlas enum value to a FastDecalsAtlasRenderer, and drives
 * every registered BGCUFastDecalSprite once per frame. Init fills the lookup by matching tagged
 * GameObjects by name. Sprites fetch their renderer through GetRenderer, and join or leave the
 * draw list through RegistSprite and UnRegistSprite. Update walks that list and calls each
 * sprite's OnUpdate, which issues its draw. OnGameRestart empties the lookup, so the next
 * GetRenderer call rebuilds it.
 */
using pmjo.FastDecals;
using System.Collections.Generic;
using UnityEngine;

[ExecuteInEditMode]
public class BGCUFastDecalCtrl : U1MonoSingleton<BGCUFastDecalCtrl>
{
    /// <summary>
    /// Ordered list of live sprites; InsertData places each one by its layoutIndex, and Update
    /// calls them in list order, so list position decides which sprite is drawn first.
    /// </summary>
    SortLayoutList<BGCUFastDecalSprite> spriteList = new SortLayoutList<BGCUFastDecalSprite>();
    
    GameObject[] arr;
    Dictionary<FastDecalsAtlasRendererList, FastDecalsAtlasRenderer> rendererDict = new Dictionary<FastDecalsAtlasRendererList, FastDecalsAtlasRenderer>();
    /// <summary>
    /// Static switch shared by all instances: while true, Update returns before touching any
    /// sprite, so nothing registered here is drawn.
    /// </summary>
    public static bool stopRendering = false;

    private class SpriteLayoutPair
    {
        public BGCUFastDecalSprite sprite;
        public int layoutIndex;

        public SpriteLayoutPair parent;
        public SpriteLayoutPair child;

        public SpriteLayoutPair(BGCUFastDecalSprite sprite, int layoutIndex)
        {
            this.sprite = sprite;
            this.layoutIndex = layoutIndex;
        }
    }

    public enum FastDecalsAtlasRendererList
    {
        mortal_normal_01,
        mortal_additive_01,
        deva_normal_01,
        deva_additive_01,
        beast_additive_01,
        beast_normal_01,
        beast_additive_02,
        beast_normal_02,
        common_additive_01,
        common_normal_01,
        new_health_bar,
        flyfont_normal_01,
    }

    private void Awake()
    {
        Init();
    }

    private void Init()
    {
        // Only GameObjects that carry this tag and are active at this moment are found; every name
        // lookup below searches this array.
        arr = GameObject.FindGameObjectsWithTag("FastDecalsAtlasRenderer");
        rendererDict[FastDecalsAtlasRendererList.mortal_normal_01] = GetRendererByName("mortal_normal_01");
        rendererDict[FastDecalsAtlasRendererList.mortal_additive_01] = GetRendererByName("mortal_additive_01");
        rendererDict[FastDecalsAtlasRendererList.deva_normal_01] = GetRendererByName("deva_normal_01");
        rendererDict[FastDecalsAtlasRendererList.deva_additive_01] = GetRendererByName("deva_additive_01");
        rendererDict[FastDecalsAtlasRendererList.beast_normal_01] = GetRendererByName("beast_normal_01");
        rendererDict[FastDecalsAtlasRendererList.beast_additive_01] = GetRendererByName("beast_additive_01");
        rendererDict[FastDecalsAtlasRendererList.beast_normal_02] = GetRendererByName("beast_normal_02");
        rendererDict[FastDecalsAtlasRendererList.beast_additive_02] = GetRendererByName("beast_additive_02");
        rendererDict[FastDecalsAtlasRendererList.common_additive_01] = GetRendererByName("common_additive_01");
        rendererDict[FastDecalsAtlasRendererList.common_normal_01] = GetRendererByName("common_normal_01");
        rendererDict[FastDecalsAtlasRendererList.new_health_bar] = GetRendererByName("new_health_bar");
        rendererDict[FastDecalsAtlasRendererList.flyfont_normal_01] = GetRendererByName("flyfont_normal_01");
        // Clearing here means a lazy re-init from GetRenderer, for example after OnGameRestart,
        // also drops every registered sprite until each one registers again.
        spriteList.Clear();
    }

    public FastDecalsAtlasRenderer GetRenderer(FastDecalsAtlasRendererList type)
    {
        // Integers cast to the enum outside its declared range get null instead of a dictionary
        // lookup.
        if (type < FastDecalsAtlasRendererList.mortal_normal_01 || type > FastDecalsAtlasRendererList.flyfont_normal_01)
        {
            return null;
        }
        // An empty dictionary means Awake has not run yet or OnGameRestart cleared it; rebuild
        // before indexing.
        if (rendererDict.Count == 0)
        {
            Init();
        }
        return rendererDict[type];
    }

    FastDecalsAtlasRenderer GetRendererByName(string name)
    {
        for (int i = 0; i < arr.Length; i++)
        {
            if (arr[i].name == name)
            {
                return arr[i].GetComponent<FastDecalsAtlasRenderer>();
            }
        }
        // When no object has that name, fall back to this controller's own renderer component,
        // which is null if it has none.
        return GetComponent<FastDecalsAtlasRenderer>();
    }

    public void RegistSprite(BGCUFastDecalSprite sprite)
    {
        int layoutIndex = sprite.layoutIndex;
        spriteList.InsertData(sprite, layoutIndex);
    }

    public void UnRegistSprite(BGCUFastDecalSprite sprite)
    {
        spriteList.RemoveData(sprite);
    }

    private void Update()
    {
        if (BGCUFastDecalCtrl.stopRendering)
        {
            return;
        }

        // Visits sprites from head through the child links in list order; each OnUpdate skips
        // itself when inactive or without a renderer.
        for (SortLayoutData<BGCUFastDecalSprite> item = this.spriteList.head; item != null; item = item.child)
        {
            item.data.OnUpdate();
        }
    }

    private void OnDestroy()
    {
        spriteList.Clear();
    }

    /// <summary>
    /// 重新开始游戏
    /// </summary>
    public void OnGameRestart()
    {
        rendererDict.Clear();
    }
}
