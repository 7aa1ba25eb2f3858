/*
 * Keeps a list of decal sprites, indexes them by name, and links each sprite's lightweight
 * transform into a parent tree whose top is this object's own Transform. Awake sets that root and
 * resolves parents before each sprite's Awake runs. Start caches the main camera and an optional
 * mirror flip, which Update applies to the root decal transform every frame; child sprites inherit
 * that rotation through their parent chain. Sprite enabling is put off by one frame through a
 * coroutine, and the list and dictionary are kept in step by AddSprite and RemoveSprite.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[AddComponentMenu("GS Fast Decals/Fast Decal Canvas")]
[ExecuteInEditMode]
public class BGCUFastDecalCanvas : MonoBehaviour
{
    Transform _transform;
    public Transform mTransform
    {
        get {
            return _transform;
        }
    }
    Transform _cameraMain;
    public BGCUFastDecalTransform fdTransform;
    public Vector3 scale = new Vector3(0.5f, 0.5f, 0.5f);
    Quaternion mirrorRotation = Quaternion.identity;
    public List<BGCUFastDecalSprite> sprites;
    public Dictionary<string, BGCUFastDecalSprite> spritesDict = new Dictionary<string, BGCUFastDecalSprite>();


    void Awake()
    {
        _transform = transform;
        // The root decal transform takes its world position and rotation from this Transform, so
        // this must be set before any sprite reads a position.
        fdTransform.rootTransform = _transform;
        InitFDTransform();

        for (int i = 0; i < sprites.Count; i++)
        {
            sprites[i].Awake();
        }
    }

    void Start()
    {
        _cameraMain = Camera.main.transform;

        if (MirrorCamera.isMirror())
        {
            // With mirroring, a 180° yaw follows the camera rotation; a camera yawed 30° gives a
            // local yaw of 210°.
            mirrorRotation = Quaternion.Euler(0, 180f, 0);
        }

        for (int i = 0; i < sprites.Count; i++)
        {
            sprites[i].Start();
        }
    }

    void OnEnable()
    {
        // The wait in CheckDirty means that if the object is disabled again within this frame, the
        // sprites are never enabled.
        StartCoroutine(CheckDirty());
    }

    void OnDisable()
    {
        for (int i = 0; i < sprites.Count; i++)
        {
            sprites[i].OnDisable();
        }
    }

    IEnumerator CheckDirty()
    {
        yield return null;

        if (gameObject.activeInHierarchy && isActiveAndEnabled)
        {
            for (int i = 0; i < sprites.Count; i++)
            {
                sprites[i].OnEnable();
            }
        }
    }

    void Update()
    {
        // The root's world rotation becomes this Transform's rotation times this value, and every
        // sprite's rotation is built on top of it.
        fdTransform.localRotation = _cameraMain.rotation * mirrorRotation;
    }

    /// <summary>
    /// The first pass registers every named sprite, so the second pass can find a parent that
    /// appears later in the list; with duplicate names the last one wins, and unnamed sprites never
    /// enter the dictionary.
    /// </summary>
    void InitFDTransform()
    {
        for (int i = 0; i < sprites.Count; i++)
        {
            if (!string.IsNullOrEmpty(sprites[i].name))
            {
                spritesDict[sprites[i].name] = sprites[i];
            }
        }
        for (int i = 0; i < sprites.Count; i++)
        {
            if (!string.IsNullOrEmpty(sprites[i].fdTransform.parentName))
            {
                if (GetSpriteByName(sprites[i].fdTransform.parentName) != null)
                {
                    sprites[i].fdTransform.parent = GetSpriteByName(sprites[i].fdTransform.parentName).fdTransform;
                }
                else
                {
                    // An unknown parent name falls back to the canvas root but keeps its name.
                    sprites[i].fdTransform.parent = fdTransform;
                }
            }
            else
            {
                // "-" marks a sprite that is attached directly to the canvas root.
                sprites[i].fdTransform.parentName = "-";
                sprites[i].fdTransform.parent = fdTransform;
            }

            sprites[i].fdTransform.name = sprites[i].name;
        }
    }

    public BGCUFastDecalSprite GetSpriteByName(string name)
    {
        BGCUFastDecalSprite sprite = null;
        // A name that is not found returns null.
        spritesDict.TryGetValue(name, out sprite);

        return sprite;
    }

    /// <summary>
    /// The name is the key, so a second sprite with the same name is ignored. The parent is not
    /// resolved here, and the sprite is enabled at once rather than a frame later.
    /// </summary>
    public void AddSprite(BGCUFastDecalSprite sprite)
    {
        if (!spritesDict.ContainsKey(sprite.name))
        {
            sprites.Add(sprite);
            spritesDict.Add(sprite.name, sprite);
            sprite.OnEnable();
        }
    }

    public void RemoveSprite(string name)
    {
        if (spritesDict.ContainsKey(name))
        {
            spritesDict[name].OnDestroy();
            sprites.Remove(spritesDict[name]);
            spritesDict.Remove(name);
        }
    }

    /// <summary>
    /// The lookup goes by name, so the instance removed is whichever one is registered under that
    /// name.
    /// </summary>
    public void RemoveSprite(BGCUFastDecalSprite sprite)
    {
        if (spritesDict.ContainsKey(sprite.name))
        {
            spritesDict[sprite.name].OnDestroy();
            sprites.Remove(spritesDict[sprite.name]);
            spritesDict.Remove(sprite.name);
        }
    }

    void OnDestroy()
    {
        for (int i = 0; i < sprites.Count; i++)
        {
            sprites[i].OnDestroy();
        }
    }
}
