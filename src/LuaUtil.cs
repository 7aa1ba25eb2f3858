/*
 * Static helpers that give script code, mostly Lua judging by the LuaTable parameter and the
 * CallLuaModuleFunction calls, flat entry points into Unity transforms, animation, rendering
 * switches, scene loading, audio, platform queries and the object pools. They usually take
 * primitive arguments and return null, zero or false when a lookup fails. Object creation and
 * release go through BGObjectPoolManager or BGResCacheManager, and most effect calls go through
 * GetEffectController, which adds a BaseEffectController when the object lacks one. A few static
 * fields carry state between calls: the guide recorder expects StartRecordGuide, then AddGuide
 * once per step, then EndRecordGuide to write the collected rows to a CSV file; the touch-axis
 * fields feed GetAxis; and the restart flag is set by LanguageRestart or ApplicationRestart and
 * read by IsGameRestart.
 */
using WELLANO;
using System;
using System.IO;
using System.Text;
using System.Collections;
using System.Diagnostics;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Rendering;
using U1;
using static U1G;
using PriroTia;

using DG.Tweening;
using UnityEngine.SceneManagement;



public class LuaUtil
{
    /// <summary>
    /// Turned on by StartRecordGuide and off by EndRecordGuide. AddGuide does not check it, so
    /// callers decide from this flag whether a click should be recorded.
    /// </summary>
    public static bool s_isRecordingGuide = false;
    /// <summary>
    /// Guide steps in click order. StartRecordGuide clears it; EndRecordGuide writes it out without
    /// clearing it, so ending twice writes the same rows again.
    /// </summary>
    public static List<GuideInfoOne> s_guideList = new List<GuideInfoOne>();

    /// <summary>
    /// One recorded guide step. It is a struct, so each AddGuide call stores an independent copy in
    /// s_guideList.
    /// </summary>
    public struct GuideInfoOne
    {
        /// <summary>
        /// Hierarchy path under the UI root. For objects inside a LoopScrollRect it becomes the
        /// remainder below the list item, such as "/btn".
        /// </summary>
        public string ObjName;
        /// <summary>
        /// Name of the sprite on the clicked object's own Image, or an empty string when it has
        /// none.
        /// </summary>
        public string spriteName;
        public Vector3 position;
        /// <summary>
        /// Path of the enclosing LoopScrollRect, or an empty string otherwise. EndRecordGuide reads
        /// its Length, so AddGuide never leaves it null.
        /// </summary>
        public string loop_scroll_path;
    }
    //获得坐标
    public static Vector3 GObjGetPosition(GameObject go)
    {
        // Returns the local position, relative to the parent; it equals the world position only
        // for objects without a parent.
        return go.transform.localPosition;
    }

    public static WELLANO.GameInitConfig.GseConf GetGseConf()
    {
        return GSEG.GameInitConfig.gseConf;
    }

    // 记录引导
    public static void StartRecordGuide()
    {
        GSELogBase.LogErr("开始录制引导");
        s_isRecordingGuide = true;
        // Drops steps left from an earlier session, so the next EndRecordGuide writes only the new
        // ones.
        s_guideList.Clear();
    }

    //將ScrollRect下的所有Transform設置sortingLayerName & sortingOrder
    public static void SetOrderForMeshUIEffect(Transform root, string sortingLayerName, int sortingOrder)
    {
        SortingGroup[] arraySortGroup;
        // The default GetComponentsInChildren overload includes root itself but skips inactive
        // objects. Groups under disabled children keep their old layer and order until this is
        // called again after they are enabled.
        arraySortGroup = root.GetComponentsInChildren<SortingGroup>();

        for (int nIndex = 0; nIndex < arraySortGroup.Length; ++nIndex)
        {
            // Every SortingGroup found receives the same layer and order, so their order relative
            // to each other is lost; only their placement against other renderers changes.
            arraySortGroup[nIndex].sortingLayerName = sortingLayerName;
            arraySortGroup[nIndex].sortingOrder = sortingOrder;
        }
    }

    public static string GetGameChannel()
    {
        return U1G.GSEGameInit.GetGameChannel();
    }

    public static bool NeedUseCSharpUpgradeLogic()
    {
        // True on handheld mobile players and on tvOS; desktop and editor platforms return false.
        return Application.isMobilePlatform || Application.platform == RuntimePlatform.tvOS;
    }

    /// <summary>
    /// Closes the recording session and writes one CSV row per recorded step. It returns false only
    /// when creating or writing the file throws. Afterwards it tries to open the file in an
    /// external program, and a failure there is only logged, so the result is still true.
    /// </summary>
    public static bool EndRecordGuide()
    {
        GSELogBase.LogErr("引导录制结束");
        s_isRecordingGuide = false;

        // The file sits in the parent folder of Application.dataPath, which in the editor is the
        // project folder beside Assets. It is overwritten on each call.
        string filePath = Application.dataPath + "/../" + "GuideDesc.csv";

        // The argument true makes the writer put a UTF-8 byte-order mark at the start of the file.
        UTF8Encoding utf8WithoutBom= new UTF8Encoding(encoderShouldEmitUTF8Identifier: true);
        //创建默认编码：gb2312(GBK)
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        // On runtimes that ship without legacy code pages, GetEncoding for GB2312 throws unless
        // CodePagesEncodingProvider has been registered first, which the line above does.
        Encoding gb2312 = Encoding.GetEncoding("GB2312");

        try
        {
            using (StreamWriter writer = new StreamWriter(filePath, false, utf8WithoutBom))
            {
                foreach (var guideInfo in s_guideList)
                {
                    // The fixed tail is encoded as GB2312, converted to UTF-8 bytes, and decoded
                    // back as UTF-8 in the WriteLine below. The written text therefore matches the
                    // literal for every character GB2312 can represent. The tail is rebuilt for
                    // each row although it never changes.
                    byte[] tmpBytes = gb2312.GetBytes(",20,20,这里填提示,0");
                    tmpBytes = Encoding.Convert(gb2312,utf8WithoutBom, tmpBytes);

                    // Worked row: ObjName "/btn", spriteName "icon" and loop_scroll_path "ui/list"
                    // give ",/btn,icon,20,20,...,0,,ui/list". That is an empty first column, the
                    // path, the sprite, the fixed tail columns, an empty column and the scroll
                    // path. A step outside a scroll list ends with an empty last column.
                    if (guideInfo.loop_scroll_path.Length > 0)
                        writer.WriteLine("," + guideInfo.ObjName + "," + guideInfo.spriteName + Encoding.UTF8.GetString(tmpBytes) + ",," + guideInfo.loop_scroll_path);
                    else
                        writer.WriteLine("," + guideInfo.ObjName + "," + guideInfo.spriteName + Encoding.UTF8.GetString(tmpBytes)+ ",," + guideInfo.loop_scroll_path);
                }
            }
        }
        catch (System.Exception )
        {
            // A file error ends the method here, before the open attempt. s_isRecordingGuide is
            // already false and s_guideList keeps its rows, so calling again retries the write.
            return false;
        }

        //打开文件
        try
        {
            // Forward slashes from Application.dataPath become backslashes, so the argument is a
            // Windows-style path for the launched program.
            string openFilePath = filePath.Replace("/", "\\");
            // Starts the external program named in the first argument with the file as its
            // argument. If that program cannot be found or started, the exception is caught below
            // and only logged.
            System.Diagnostics.Process.Start("Code", openFilePath);

        }
        catch (System.Exception err)
        {
            GSELogBase.LogErr(err.ToString());
        }


        return true;
    }


    /// <summary>
    /// Reads android.os.Build.VERSION.SDK_INT through JNI when GetPlatform reports Android, and
    /// returns 0 on every other platform. The using block releases the Java class reference.
    /// </summary>
    public static int GetAndroidSDKVersion()
    {
        if (GetPlatform() == "android")
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("android.os.Build$VERSION"))
            {
                return jc.GetStatic<int>("SDK_INT");
            }
        }
        return 0;
    }

    private static List<Transform> s_tmpBoneList = new List<Transform>();

    /// <summary>
    /// Finds the first active item under a LoopScrollRect's content whose Image at spriteSubPath
    /// shows a sprite named spriteName. It then returns either that item or its descendant at
    /// interaterableObjPath. Returns null when the transform has no LoopScrollRect, the content is
    /// null or nothing matches.
    /// </summary>
    public static Transform GetActiveObjInLoopScrollRectBySpriteName(Transform loopScroollRect, string spriteName, string spriteSubPath, string interaterableObjPath)
    {
        LoopScrollRect loopScrollRect = loopScroollRect.GetComponent<LoopScrollRect>();
        if(loopScrollRect == null)
        {
            return null;
        }

        if (loopScrollRect.content != null)
        {
            // Items are checked in sibling order, so with two matching items the one earlier in
            // the hierarchy wins.
            for (int index = 0; index < loopScrollRect.content.childCount; ++index)
            {
                Transform child = loopScrollRect.content.GetChild(index);
                // Inactive children are skipped, so cells the scroll rect has hidden are never
                // returned.
                if (child.gameObject.activeSelf)
                {
                    Transform tmpObj = child.Find(spriteSubPath);
                    if (tmpObj != null)
                    {
                        Image img = tmpObj.GetComponent<Image>();
                        if (img != null && img.sprite != null && img.sprite.name == spriteName)
                        {
                            // With a non-empty sub-path the search stops at the first sprite match
                            // even if Find returns null for that path; later items are not tried.
                            if(interaterableObjPath.Length > 0)
                            {
                                return child.Find(interaterableObjPath);
                            }
                            else
                            {
                                return child;
                            }
                        }
                    }
                }
            }
        }

        return null;
    }
    

    /// <summary>
    /// Appends one step for a clicked object: its path under the UI root and the sprite on its own
    /// Image. When the object lies inside a LoopScrollRect, it also stores the list's path plus the
    /// part of the object's path below the list item, which leaves out the item's own name.
    /// </summary>
    public static void AddGuide(GameObject obj, Vector3 position)
    {
        string objPath = GetGameObjectPathInUIRoot(obj);
        GSELogBase.LogErr("添加引导 " + objPath + "  " + position);

        // Clicks on the recorder's own stop button are ignored, so stopping a recording does not
        // add a final step.
        if (objPath == "ui_guide_recorder(Clone)/btn_stop")
            return;

        GuideInfoOne guide_info = new GuideInfoOne();
        // Same value as objPath; it is the starting point that the scroll-list branch trims.
        guide_info.ObjName = GetGameObjectPathInUIRoot(obj);
        guide_info.position = position;
        // GetComponentInParent also checks obj itself, so an object that carries the
        // LoopScrollRect counts as inside a list.
        LoopScrollRect loop_scroll_rect = obj.GetComponentInParent<LoopScrollRect>();
        if (loop_scroll_rect != null)
        {
            guide_info.loop_scroll_path = GetGameObjectPathInUIRoot(loop_scroll_rect.gameObject);
            // Worked example: obj path "ui/list/Viewport/Content/item3/btn" with content path
            // "ui/list/Viewport/Content" leaves "item3/btn". The split below yields "item3", and
            // removing it leaves "/btn".
            guide_info.ObjName = guide_info.ObjName.Replace(GetGameObjectPathInUIRoot(loop_scroll_rect.content.gameObject) + "/", string.Empty);
            string[] strArray = guide_info.ObjName.Split('/');
            if (strArray.Length > 0)
            {
                // Replace removes every occurrence of the first segment's text, not only the
                // leading one, so a deeper node whose name contains that text is trimmed too.
                guide_info.ObjName = guide_info.ObjName.Replace(strArray[0], string.Empty);
            }
            else
            {
                guide_info.ObjName = string.Empty;
            }
        }
        else
        {
            // Empty rather than null because EndRecordGuide reads loop_scroll_path.Length.
            guide_info.loop_scroll_path = string.Empty;
        }

        // Only the clicked object's own Image is read, not images on its children.
        Image img = obj.GetComponent<Image>();
        if (img != null && img.sprite != null)
        {
            guide_info.spriteName = img.sprite.name;
        }
        else
        {
            guide_info.spriteName = string.Empty;
        }
        s_guideList.Add(guide_info);
    }

    // 获取物体在UIRoot下的路径
    public static string GetGameObjectPathInUIRoot(GameObject obj)
    {
        // Worked example: for u1_uiroot/panel/btn, where u1_uiroot has no parent, the loop builds
        // "/btn", then "/panel/btn", then reaches u1_uiroot, strips the leading slash and returns
        // "panel/btn". Under any other top-level object the slash stays and the top name is
        // included, as in "/top/panel/btn".
        string path = "/" + obj.name;
        while (obj.transform.parent != null)
        {
            obj = obj.transform.parent.gameObject;
            // Both conditions are needed, so a nested object named u1_uiroot is treated as an
            // ordinary path segment.
            if (obj.name == "u1_uiroot" && obj.transform.parent == null)
            {
                path = path.Remove(0, 1);
                break;
            }

            path = "/" + obj.name + path;
        }

        return path;
    }

    public static string GetBehaviacExportFilePathInClient()
    {
        string behaviacExportedPath = @"/BehaviacWorkspace/exported";
        // The editor reads the exported trees from the project's Assets folder; other platforms
        // ask GSEFileSystem for an absolute folder.
        if (Application.platform == RuntimePlatform.WindowsEditor)
        {
            return Application.dataPath + behaviacExportedPath;
        }
        else
        {
            return GSEG.GSEFileSystem.GetAbsPathFolder("/BehaviacExported");
        }
    }

    public static void SetBehaviacIdMask(int idMask)
    {
        // The int is reinterpreted as uint, so -1 becomes 0xFFFFFFFF with every bit set, and other
        // negative masks keep their bit pattern.
        behaviac.Agent.SetIdMask((uint)idMask);
    }

    /// <summary>
    /// GM指令specialistviewdistance
    /// </summary>
    public static void GMSetCameraConfig(float fieldOfView, float offsetX, float offsetY, float offsetZ, float rotateX)
    {
        // Field of view is applied to the main camera even when the hero's component cache below
        // is missing.
        Camera.main.fieldOfView = fieldOfView;

        // Looks up the hero of team index 1 through BattleLogicUtil and applies the offset and
        // pitch to its component cache.
        int heroNetID = BattleLogicUtil.GetHeroNetID(1);

        BGCUCompCache comCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheByNetID(heroNetID);
        if (comCache != null)
        {
            comCache.CameraOffSet = new Vector3(offsetX, offsetY, offsetZ);
            // Only the pitch is configurable; yaw and roll are forced to zero.
            comCache.CameraRotation = new Vector3(rotateX, 0, 0);
        }
    }

    public static float GObjGetX(GameObject go)
    {
        return go.transform.localPosition.x;
    }

    public static int GetNetWorkReachAbility()
    {
        // Unity's NetworkReachability as int: 0 not reachable, 1 carrier data network, 2 local
        // area network.
        return (int)Application.internetReachability;
    }
    public static void GSMarkLayoutForRebuild(RectTransform tr)
    {
        // Only marks the layout dirty. Sizes are recalculated in the next layout pass, so reading
        // RectTransform sizes right after this call still gives the old values.
        LayoutRebuilder.MarkLayoutForRebuild(tr);
    }

    /// <summary>
    /// Builds a slash path from the nearest ancestor named "root" down to bone; for example, hand
    /// under arm under root gives "root/arm/hand". bone must have a parent, since bone.parent is
    /// read without a check.
    /// </summary>
    public static string GetBonePath(Transform bone)
    {
        Transform par = bone.parent;
        string ret = bone.name;

        // Stops at the first ancestor named "root" or at the top-level object; in the second case
        // the top object's name is not added.
        while (par.parent != null && par.name != "root")
        {
            ret = string.Format("{0}/{1}", par.name, ret);
            par = par.parent;
        }

        // The format string uses only argument 1, so the result always begins with the literal
        // "root/", whatever par is named.
        return string.Format("root/{1}", par.name, ret);
    }

    /// <summary>
    /// Removes any weapon models on the two prop bones. Then it either restores the weapon-type 1
    /// animator (weaponID 0) or spawns the equipment's prefab on Prop2 and an optional second
    /// prefab on Prop1, and switches the Animator to that weapon type's controller. Any lookup
    /// failure after the old weapons are recycled returns early, leaving the unit with no weapon
    /// model and its previous controller.
    /// </summary>
    public static void SwitchShowModelWeapon(GameObject unitObj, int weaponID)
    {
        if (unitObj == null)
        {
            GSELogBase.LogErr("SwitchGameObjectWeapon unitObj = null");
            return;
        }

        // Old weapons are found by the fixed child name "model_weapon", which is why newly spawned
        // weapons are renamed to it below.
        Transform tf = unitObj.transform.Find("root/Bip01/Bip01 Prop2/model_weapon");
        if (tf != null)
        {
            RecycleRes(tf.gameObject);
        }

        tf = unitObj.transform.Find("root/Bip01/Bip01 Prop1/model_weapon");
        if (tf != null)
        {
            RecycleRes(tf.gameObject);
        }

        var animController = unitObj.GetComponent<Animator>();
        CSCWeaponTypeDesc weaponTypeDesc = CSCGameDB.GetInstance().GetWeaponTypeDesc(1);
        // Zero means no weapon: only the animator controller of weapon type 1 is loaded, and no
        // model is spawned.
        if (weaponID == 0)
        {
            animController.runtimeAnimatorController = CreateResource(weaponTypeDesc.animator) as RuntimeAnimatorController;
        }
        else
        {
            CSCEquipDesc desc = CSCGameDB.GetInstance().GetEquipDesc(weaponID);
            if (desc == null)
            {
                GSELogBase.LogErr("SwitchShowObjWeapon weaponID = " + weaponID + " equipDesc == null ");
                return;
            }

            int instanceId;
            // A lifetime of -1 skips the pool's timed Destroy, so the weapon lives until it is
            // recycled by the next switch.
            GameObject weapon = CreateObject(desc.prefab_path, -1, out instanceId);
            if (weapon == null)
            {
                GSELogBase.LogErr("SwitchShowObjWeapon weaponID = " + weaponID + "prefab_path = " + desc.prefab_path + " weapon == null ");
                return;
            }

            weapon.name = "model_weapon";
            // Setting Transform.parent keeps the world pose, so scale, position and rotation are
            // reset afterwards to snap the weapon onto the bone.
            weapon.transform.parent = unitObj.transform.Find("root/Bip01/Bip01 Prop2");
            weapon.transform.localScale = Vector3.one;
            weapon.transform.localPosition = Vector3.zero;
            weapon.transform.localRotation = Quaternion.identity;
            // Copies the unit's layer to the whole weapon hierarchy, so cameras that cull by layer
            // treat the weapon like the unit.
            SetGameObjectLayer(weapon, unitObj.layer);

            SkinnedMeshRenderer render = weapon.GetComponentInChildren<SkinnedMeshRenderer>();

            // The second prefab is optional; if it fails to spawn it is skipped silently and the
            // main weapon stays.
            if(desc.prefab2_path != null && desc.prefab2_path.Length > 0)
            { 
                int instanceId2;
                GameObject weapon2 = CreateObject(desc.prefab2_path, -1, out instanceId2);
                if (weapon2 != null)
                {
                    weapon2.name = "model_weapon";
                    weapon2.transform.parent = unitObj.transform.Find("root/Bip01/Bip01 Prop1");
                    weapon2.transform.localScale = Vector3.one;
                    weapon2.transform.localPosition = Vector3.zero;
                    weapon2.transform.localRotation = Quaternion.identity;
                    SetGameObjectLayer(weapon2, unitObj.layer);
                }
            }

            // The controller follows the equipment's weapon_type and replaces the type-1 default
            // fetched at the top.
            weaponTypeDesc = CSCGameDB.GetInstance().GetWeaponTypeDesc(desc.weapon_type);
            animController.runtimeAnimatorController = CreateResource(weaponTypeDesc.animator) as RuntimeAnimatorController;

            // Fires the Stand01 trigger on the newly assigned controller; the weaponID 0 branch
            // does not fire it.
            animController.SetTrigger("Stand01");
        }
    }

    public static void GObjSetAnchoredPosition(RectTransform go, float x, float y)
    {
        go.anchoredPosition = new Vector2(x, y);
    }

    public static void GObjSetPosition(GameObject go, float x, float y, float z)
    {
        // Top-level objects are placed in world space and parented ones in local space, so the
        // same numbers mean different things depending on the hierarchy.
        if (go.transform.parent == null)
        {
            go.transform.position = new Vector3(x, y, z);
        }
        else
        {
            go.transform.localPosition = new Vector3(x, y, z);
        }
    }

    public static void GObjOffsetGlobalPosition(GameObject go, float x, float y, float z)
    {
        // Offsets in world space, independent of the parent's rotation and scale.
        go.transform.position += new Vector3(x, y, z);
    }

    public static Quaternion GObjGetRotation(GameObject go)
    {
        return go.transform.localRotation;
    }

    public static Vector3 GObjGetEulerAngles(GameObject go)
    {
        return go.transform.localEulerAngles;
    }

    public static Vector3 GObjGetEulerWorldAngles(GameObject go)
    {
        // World rotation as Euler angles, unlike GObjGetEulerAngles, which returns the local ones.
        return go.transform.rotation.eulerAngles;
    }

    public static Vector3 GObjGetRotationControllerSpeed(GameObject go)
    {
        // Without an ObjectRotationController, the getter returns zero speed and the setter below
        // does nothing.
        ObjectRotationController rotationController = go.GetComponent<ObjectRotationController>();
        if (rotationController != null)
        {
            return rotationController.rotationSpeed;
        }
        else
        {
            return new Vector3(0, 0, 0);
        }
    }

    public static void GObjSetRotationControllerSpeed(GameObject go, float x, float y, float z)
    {
        ObjectRotationController rotationController = go.GetComponent<ObjectRotationController>();
        if (rotationController != null)
        {
            rotationController.rotationSpeed = new Vector3(x, y, z);
        }
    }

    public static void GObjSmokePlumeSetEmit(GameObject go, bool isEmit)
    {
        PigeonCoopToolkit.Effects.Trails.SmokePlume smokePlume = go.GetComponent<PigeonCoopToolkit.Effects.Trails.SmokePlume>();
        // Unity's implicit bool check is false for both a missing and a destroyed component, so
        // objects without a plume are ignored by these three helpers.
        if (smokePlume)
        {
            smokePlume.Emit = isEmit;
        }
    }

    public static void GObjSmokePlumeSetLifeTime(GameObject go, float lifeTime)
    {
        PigeonCoopToolkit.Effects.Trails.SmokePlume smokePlume = go.GetComponent<PigeonCoopToolkit.Effects.Trails.SmokePlume>();
        if (smokePlume)
        {
            smokePlume.TrailData.Lifetime = lifeTime;
        }
    }

    public static float GObjSmokePlumeGetLifeTime(GameObject go)
    {
        PigeonCoopToolkit.Effects.Trails.SmokePlume smokePlume = go.GetComponent<PigeonCoopToolkit.Effects.Trails.SmokePlume>();
        if (smokePlume)
        {
            return smokePlume.TrailData.Lifetime;
        }

        // Zero is returned when the object has no plume, which callers cannot tell apart from a
        // real zero lifetime.
        return 0.0f;
    }

    public static void GObjSetRotation(GameObject go, Quaternion rot)
    {
        go.transform.localRotation = rot;
    }

    public static void GObjSetEulerAngles(GameObject go, float x, float y, float z)
    {
        go.transform.localEulerAngles = new Vector3(x, y, z);
    }

    public static GameObject GObjGetParent(GameObject go)
    {
        // Requires a parent: for a top-level object transform.parent is null, and reading
        // gameObject from it throws.
        return go.transform.parent.gameObject;
    }

    public static void GObjSetParent(GameObject go, GameObject parentObj)
    {
        if (go == null)
            return;

        if (parentObj == null)
        {
            // SetParent keeps the world pose by default, so detaching or reparenting does not move
            // the object on screen; its local values change instead.
            go.transform.SetParent(null);
        }
        else
        {
            go.transform.SetParent(parentObj.transform);
        }
    }

    public static void GObjSetScale(GameObject go, float x, float y, float z)
    {
        if (go == null)
            return;

        go.transform.localScale = new Vector3(x, y, z);
    }

    public static void GObjGetScale(GameObject go, out float x, out float y, out float z)
    {
        x = go.transform.localScale.x;
        y = go.transform.localScale.y;
        z = go.transform.localScale.z;
    }

    public static GameObject GObjGetSubObjByName(GameObject go, string name)
    {
        // Delegates to the recursive search in GetSubGameObject, which also accepts paths with
        // slashes.
        return GetSubGameObject(go, name);
    }

    public static void GObjSendMessage(GameObject go, string msg)
    {
        // DontRequireReceiver means no error is logged when no component has a method named msg.
        // The call runs synchronously on every component of go.
        go.SendMessage(msg, SendMessageOptions.DontRequireReceiver);
    }

    public static void GObjBoardcastMessage(GameObject go, string msg)
    {
        // Same as GObjSendMessage, but it also reaches the children of go.
        go.BroadcastMessage(msg, SendMessageOptions.DontRequireReceiver);
    }

    public static void GObjClearEfx(GameObject go)
    {
    }

    public static void GObjSetEmission(GameObject go, Color color)
    {
        if (go == null)
            return;

        Renderer[] renders = go.GetComponentsInChildren<Renderer>();
        for (int i = 0; i < renders.Length; i++)
        {
            // Renderer.material creates a per-renderer material instance on first access, which
            // ends material sharing for these renderers. The color goes to the _EmissionColor
            // property.
            renders[i].material.SetColor("_EmissionColor", color);
        }
    }

    public static void PrefabReset(GameObject go)
    {
        if (go == null)
            return;
        
        // Called for its side effect: GetEffectController adds a BaseEffectController when go has
        // none, and the returned reference is discarded.
        GetEffectController(go);
    }

    public static void ScaleParticleByParent(GameObject go)
    {
        // The scaling itself is done by BaseEffectController.ApplyEffectScaleHierarchy, on a
        // controller that GetEffectController adds if needed.
        ApplyEffectScaleHierarchy(go.transform);
    }

    public static void ParticleSetSimulationSpeed(ParticleSystem ps, float s)
    {
        // Multiplies the particle simulation rate: 1 is normal speed and 0 freezes it.
        ps.playbackSpeed = s;
    }

    public static void ParticleScale(GameObject go, float s)
    {
    }

    public static Component[] GetComponentsInChildren()
    {
        return null;
    }

    public static void ChangeGObjMeshColor(GameObject gObj, Color color)
    {
        Renderer[] renderArray = gObj.GetComponentsInChildren<Renderer>();
        for (int i = 0; i < renderArray.Length; i++)
        {
            // Writes material.color on instanced copies. Shared materials on other objects are
            // unaffected, while every renderer below gObj gets its own instance.
            renderArray[i].material.color = color;
        }
    }

    public static Vector3 GetRectLeftBottom(RectTransform rect)
    {
        // GetWorldCorners fills the array clockwise from bottom-left: 0 bottom-left, 1 top-left, 2
        // top-right, 3 bottom-right. The four helpers here each pick one index.
        Vector3[] v = new Vector3[4];
        rect.GetWorldCorners(v);
        return v[0];
    }

    public static Vector3 GetRectLeftTop(RectTransform rect)
    {
        Vector3[] v = new Vector3[4];
        rect.GetWorldCorners(v);
        return v[1];
    }

    public static Vector3 GetRectRightTop(RectTransform rect)
    {
        Vector3[] v = new Vector3[4];
        rect.GetWorldCorners(v);
        return v[2];
    }

    public static Vector3 GetRectRightBottom(RectTransform rect)
    {
        Vector3[] v = new Vector3[4];
        rect.GetWorldCorners(v);
        return v[3];
    }
    
    public static Vector3 GetRectTransformWorldCenter(RectTransform target)
    {
        var corners = new Vector3[4];
        target.GetWorldCorners(corners);
        // The midpoint of the bottom-left and top-right corners is the world center even when the
        // rect is rotated.
        return (corners[0] + corners[2]) / 2;
    }

    /// <summary>
    /// scenePos is a screen position in pixels; it is projected through the main camera.
    /// </summary>
    public static Vector3 GetScenePointRaycastPointInTerrian(Vector2 scenePos)
    {
        Ray ray = Camera.main.ScreenPointToRay(scenePos);
        RaycastHit hit;
        // The ray is limited to 1000 units and to the Terrain layer. A miss returns Vector3.zero,
        // which callers cannot tell apart from a real hit at the origin.
        if (Physics.Raycast(ray, out hit, 1000, 1 << LayerMask.NameToLayer("Terrain")))
        {
            return hit.point;
        }
        return Vector3.zero;
    }

    public static Vector3 GetMousePointRaycastPointInTerrian()
    {
        Vector3 mousePos = Input.mousePosition;
        // Same terrain cast as GetScenePointRaycastPointInTerrian, fed with the current mouse
        // position.
        Ray ray = Camera.main.ScreenPointToRay(mousePos);
        RaycastHit hit;
        if (Physics.Raycast(ray, out hit, 1000, 1 << LayerMask.NameToLayer("Terrain")))
        {
            return hit.point;
        }
        return Vector3.zero;
    }

    public static Vector3 GetCameraPointRaycastPointInTerrian()
    {
        RaycastHit hit;
        Transform transform = Camera.main.transform;
        Ray ray = new Ray();
        ray.origin = transform.position;
        // Casts along the camera's forward axis, so the result is the terrain point at the center
        // of the view, not under the pointer.
        ray.direction = transform.forward;
        if (Physics.Raycast(ray, out hit, 1000, 1 << LayerMask.NameToLayer("Terrain")))
        {
            return hit.point;
        }
        return Vector3.zero;
    }

    public static bool IsMouseClickAtColliderObj(Collider coll, float maxDistance)
    {
        if (coll == null)
            return false;

        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hitInfo;
        // Tests only this collider, so other colliders in front of it do not block the result;
        // maxDistance is measured from the camera.
        if (coll.Raycast(ray, out hitInfo, maxDistance))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Samples terrain height at the x and z of point by casting straight down onto the Terrain
    /// layer and lifting the hit by 0.1 units. A miss returns a fixed fallback height instead of
    /// zero.
    /// </summary>
    public static float TerrainSampleHeight(Vector3 point)
    {
        int layerMask = 1 << LayerMask.NameToLayer("Terrain");
        RaycastHit hit;
        // Worked example: point y = 10 starts the ray at y = 90, and with length 500 it reaches
        // down to y = -410. Terrain more than 80 units above point is missed.
        if (Physics.Raycast(point + 80 * Vector3.up, Vector3.down, out hit, 500, layerMask))
        {
            return hit.point.y + 0.1f;
        }
        else
        {
            return 53.7f;
        }
    }

    /// <summary>
    /// Reads a whole file relative to the data folder and returns it as text decoded with
    /// Encoding.Default; a missing file throws from the FileStream constructor.
    /// </summary>
    public static string ResLoadBinary(string path)
    {
        string newPath = string.Empty;
        if (IsUnityEditor())
        {
            newPath = Application.dataPath + "/" + path;
        }
        else
        {
            newPath = SimpleFramework.Util.DataPath + "/" + path;
        }

        Byte[] bytes = null;
        using (FileStream fs = new FileStream(newPath, FileMode.Open, FileAccess.Read))
        {
            bytes = new byte[fs.Length];
            // The buffer is sized from the file length and filled by a single Read. The using
            // block closes the stream before the bytes are decoded.
            fs.Read(bytes, 0, (int)fs.Length);
        }

        return Encoding.Default.GetString(bytes);
    }

    public static string CombinePath(string path, string file)
    {
        return GSEFileUtil.CombinePath(path, file);
    }

    /// <summary>
    /// Loads the scene through U1SceneManager, records the quality level, then builds scene info.
    /// LoadSceneInfo looks the scene up by name, so path must also be a name that
    /// SceneManager.GetSceneByName resolves, or the info step does nothing.
    /// </summary>
    public static void SceneLoadAddictive(string path, int quality)
    {
        GSELogBase.LogErr("-----------------------------------------------------------");
        U1SceneManager.SceneLoadAddictive(path);

        PerformanceCtrl.sceneLoadQuality = quality;
        LoadSceneInfo(path);
    }

    public static void AddGSECameraDetector2MainCamera()
    {
        if (Camera.main != null)
        {
            // Adds a new detector on every call, so calling twice leaves two detectors on the main
            // camera.
            PriroTiaCameraDetector gseEnvCamera = Camera.main.gameObject.AddComponent<PriroTiaCameraDetector>();
            GameObject toolObject_GSSBIR = GameObject.Find("ToolObject_GSSBIR");
            if (toolObject_GSSBIR == null)
            {
                GSELog.LogInfo("The gameobject ToolObject_GSSBIR is null");
            }
            else
            {
                // The detector gets the instancing renderer from the ToolObject_GSSBIR object.
                // Without that object the detector is still added but not refreshed.
                gseEnvCamera.RefreshSceneInstancdRenderer(toolObject_GSSBIR.GetComponent<GSSceneObjectInstancingRenderer>());
            }
        }
    }

    public static void EnableHDR(bool enable)
    {
        // The shader keyword below is set globally even when there is no main camera to change.
        if (Camera.main != null)
        {
            Camera.main.allowHDR = enable;
        }

        if (enable)
        {
            // Global keyword: every shader with a GSE_HDR_ON variant switches together.
            Shader.EnableKeyword("GSE_HDR_ON");
        }
        else
        {
            Shader.DisableKeyword("GSE_HDR_ON");
        }
    }

    public static void EnableWaterSurface(bool enable)
    {
        // GameObject.Find looks only at active objects across all loaded scenes; a missing object
        // or renderer makes the call a no-op.
        GameObject obj = GameObject.Find("WaterSurface");
        if (obj == null)
        {
            return;
        }

        MeshRenderer meshRenderer = obj.GetComponent<MeshRenderer>();
        if (meshRenderer == null)
        {
            return;
        }
        meshRenderer.enabled = enable;
    }

    public static void EnableEnvFog(bool enable, int level)
    {
        GameObject obj = GameObject.Find("TopDownLevel");
        if (obj == null)
        {
            return;
        }

        UnityEngine.Rendering.PostProcessing.PostProcessVolume volume = obj.GetComponent<UnityEngine.Rendering.PostProcessing.PostProcessVolume>();
        if (volume == null)
        {
            return;
        }

        UnityEngine.Rendering.PostProcessing.PriroTiaFog fogSetting;
        // Reading volume.profile gives this volume its own profile instance, so the shared profile
        // asset is not edited. TryGetSettings leaves fogSetting null when the profile has no fog
        // effect, which ends the call.
        volume.profile.TryGetSettings<UnityEngine.Rendering.PostProcessing.PriroTiaFog>(out fogSetting);
        if (fogSetting == null)
        {
            return;
        }
        fogSetting.enabled.value = enable;
        // The level flags are static on PriroTiaFog, so they affect every fog volume. Level 1
        // selects low-cost fog, 2 selects static fog, and any other value clears both.
        if (level == 1)
        {
            UnityEngine.Rendering.PostProcessing.PriroTiaFog.isLowCost = true;
            UnityEngine.Rendering.PostProcessing.PriroTiaFog.isStaticFog = false;
        }
        else if (level == 2)
        {
            UnityEngine.Rendering.PostProcessing.PriroTiaFog.isLowCost = false;
            UnityEngine.Rendering.PostProcessing.PriroTiaFog.isStaticFog = true;
        }
        else
        {
            UnityEngine.Rendering.PostProcessing.PriroTiaFog.isLowCost = false;
            UnityEngine.Rendering.PostProcessing.PriroTiaFog.isStaticFog = false;
        }
    }

    public static void EnableBloom(bool enable)
    {
        GameObject obj = GameObject.Find("TopDownLevel");
        if (obj == null)
        {
            return;
        }

        UnityEngine.Rendering.PostProcessing.PostProcessVolume volume = obj.GetComponent<UnityEngine.Rendering.PostProcessing.PostProcessVolume>();
        if (volume == null)
        {
            return;
        }

        UnityEngine.Rendering.PostProcessing.Bloom bloomSetting;
        volume.profile.TryGetSettings<UnityEngine.Rendering.PostProcessing.Bloom>(out bloomSetting);
        if (bloomSetting == null)
        {
            return;
        }
        bloomSetting.enabled.value = enable;
    }

    public static void EnableAntiAliaing(bool enable)
    {
        // Camera.main must exist here; unlike EnablePostProcessLayer, there is no check.
        UnityEngine.Rendering.PostProcessing.PostProcessLayer layer = Camera.main.GetComponent<UnityEngine.Rendering.PostProcessing.PostProcessLayer>();
        if (layer != null)
        {
            if (enable)
            {
                // Enabling selects FXAA in its fast mode. Disabling sets no anti-aliasing rather
                // than restoring a previous mode.
                layer.antialiasingMode = UnityEngine.Rendering.PostProcessing.PostProcessLayer.Antialiasing.FastApproximateAntialiasing;
                layer.fastApproximateAntialiasing.fastMode = true;
            }
            else
            {
                layer.antialiasingMode = UnityEngine.Rendering.PostProcessing.PostProcessLayer.Antialiasing.None;
            }
        }
    }

    public static void EnablePostProcessLayer(bool enable)
    {
        if (Camera.main == null)
            return;

        UnityEngine.Rendering.PostProcessing.PostProcessLayer layer = Camera.main.GetComponent<UnityEngine.Rendering.PostProcessing.PostProcessLayer>();
        if (layer != null)
        {
            // Disabling the layer turns off all post-processing for the main camera, including the
            // fog and bloom toggled by the methods above.
            layer.enabled = enable;
        }
    }

    /// <summary>
    /// Attaches a SceneInfoLoader to the named scene and calls InitScene on it. Nothing happens
    /// unless the scene is loaded and has root objects.
    /// </summary>
    public static void LoadSceneInfo(string sceneName)
    {
        Scene scene = SceneManager.GetSceneByName(sceneName);
        if (scene.IsValid() && scene.rootCount > 0)
        {
            GSELogBase.LogInfo("LoadSceneInfo", "yellow");
            // GameObject.Find searches every loaded scene, so an existing SceneLoader, even one in
            // another scene, is reused instead of a new one being created.
            GameObject sceneLoader = GameObject.Find("SceneLoader");
            if (sceneLoader == null)
            {
                Scene activeScene = SceneManager.GetActiveScene();
                //SetActiveScene 会修改 cubemap light probes
                if (SceneManager.SetActiveScene(scene))
                {
                    // Making the target scene active first is what places the new SceneLoader
                    // object inside it; the previous active scene is restored right after.
                    sceneLoader = new GameObject("SceneLoader", typeof(SceneInfoLoader));
                    SceneManager.SetActiveScene(activeScene);
                }
            }

            SceneInfoLoader sceneLoaderComponent = sceneLoader.GetComponent<SceneInfoLoader>();
            if (sceneLoaderComponent == null)
            {
                // Covers a SceneLoader object that exists without the component.
                sceneLoaderComponent = sceneLoader.AddComponent<SceneInfoLoader>();
            }
            sceneLoaderComponent.InitScene(sceneName);
        }
    }

    public static void LoadStaticSceneInfo(string sceneName)
    {
        SceneInfoLoader.LoadStaticSceneInfo(sceneName);
    }

    public static AsyncOperation SceneLoadAddictiveAsync(string path, int quality)
    {
        // The quality is recorded before the load starts, so anything reading sceneLoadQuality
        // during the load sees the new value. Unlike SceneLoadAddictive, no scene info is built
        // here.
        PerformanceCtrl.sceneLoadQuality = quality;

        return U1SceneManager.SceneLoadAddictiveAsync(path);
    }

    public static void SceneUnload(string path)
    {
        U1SceneManager.SceneUnload(path);
    }

    public static void SceneSetFakeShadowColor(int r, int g, int b, int a)
    {
        // Each channel is cast to byte, so values should stay in 0–255. Under the default
        // unchecked context, 256 becomes 0 and 300 becomes 44.
        BGCUShadowRenderer.shadowColor = new Color32((byte)r, (byte)g, (byte)b, (byte)a);
    }

    public static void SetCurBattleScene(string sceneName)
    {
        SceneInfoLoader.SetCurrentBattleScene(sceneName);
    }

    public static void SceneLightingmapMode(int mode)
    {
        // Mode 0 and any value above 3 leave the lightmap mode unchanged. Modes 1 and 2 both
        // select CombinedDirectional, and 3 selects NonDirectional.
        if (mode == 0)
        {
        }
        else if (mode == 1)
        {
            LightmapSettings.lightmapsMode = LightmapsMode.CombinedDirectional;
        }
        else if (mode == 2)
        {
            LightmapSettings.lightmapsMode = LightmapsMode.CombinedDirectional;
        }
        else if (mode == 3)
        {
            LightmapSettings.lightmapsMode = LightmapsMode.NonDirectional;
        }
    }

    public static void RemoveSceneNormalMap(string sceneName)
    {
        for (int i = 0; i < UnityEngine.SceneManagement.SceneManager.sceneCount; ++i)
        {
            Scene scene = UnityEngine.SceneManagement.SceneManager.GetSceneAt(i);
            // Matches on either the scene name or its asset path, and every matching loaded scene
            // is processed.
            if (scene.name == sceneName || scene.path == sceneName)
            {
                GameObject[] gameObjArray = scene.GetRootGameObjects();
                foreach (GameObject gameObj in gameObjArray)
                {
                    SceneInfoLoader.RemoveSceneNormalMap(gameObj);
                }
            }
        }
    }

    public static void AnimationPlayQueued(GameObject obj, string anim)
    {
        Animation animation = obj.GetComponent<Animation>();
        // An AnimationState converts to false when the clip name is unknown, so missing clips and
        // missing Animation components both return quietly.
        if (!animation || !animation[anim])
            return;

        animation.PlayQueued(anim);
    }

    public static void AnimationPlay(GameObject obj, string anim, float fadeInTime, float fadeOutTime, float speed)
    {
        if (obj == null)
            return;
        Animation animation = obj.GetComponent<Animation>();
        if (!animation || !animation[anim])
            return;

        // Speed is set before playing, so the first frame already uses it. A fadeInTime of 0 or
        // less plays instantly instead of cross-fading.
        animation[anim].speed = speed;
        if (fadeInTime > 0)
        {
            animation.CrossFade(anim, fadeInTime);
        }
        else
        {
            animation.Play(anim);
        }
    }

    public static void AnimationStop(GameObject obj, string anim)
    {
        Animation animation = obj.GetComponent<Animation>();
        if (animation != null)
        {
            // Animation.Stop without a name stops every state on the component, not only anim.
            animation.Stop();
        }
    }

    public static void AnimationPause(GameObject obj)
    {
        Animation animation = obj.GetComponent<Animation>();
        if (animation != null)
        {
            // Pausing works by disabling the component: states keep their time and continue from
            // it when AnimationResume re-enables it.
            animation.enabled = false;
        }
    }

    public static void AnimationResume(GameObject obj)
    {
        Animation animation = obj.GetComponent<Animation>();
        if (animation != null)
        {
            animation.enabled = true;
        }
    }

    public static float AnimationGetLength(GameObject obj, string anim)
    {
        if (obj == null)
            return 0.0f;

        Animation animation = obj.GetComponent<Animation>();
        if (!animation || !animation[anim])
            return 0.0f;

        return animation[anim].length;
    }

    public static bool AnimationIsLoop(GameObject obj, string anim)
    {
        if (obj == null)
            return false;

        Animation animation = obj.GetComponent<Animation>();
        if (!animation || !animation[anim])
            return false;

        // Only WrapMode.Loop counts; PingPong or ClampForever clips report false.
        return animation[anim].wrapMode == WrapMode.Loop;
    }

    public static void AnimationSetLoop(GameObject obj, string anim, bool isLoop)
    {
        Animation animation = obj.GetComponent<Animation>();
        if (!animation || !animation[anim])
            return;

        if (isLoop)
        {
            animation[anim].wrapMode = WrapMode.Loop;
        }
        else
        {
            // Turning looping off sets WrapMode.Once, not the clip's original wrap mode.
            animation[anim].wrapMode = WrapMode.Once;
        }
    }

    public static bool AnimationHasAnim(GameObject obj, string anim)
    {
        Animation animation = obj.GetComponent<Animation>();
        if (!animation || !animation[anim])
            return false;

        return true;
    }

    public static string[] AnimationGetAllClipNames(GameObject obj)
    {
        Animation animation = obj.GetComponent<Animation>();
        // Returns null, not an empty array, when there is no Animation component.
        if (!animation)
            return null;

        // The first pass only counts states so the array can be sized; the second fills it in the
        // same enumeration order.
        int amount = 0;
        foreach (AnimationState clip in animation)
        {
            amount++;
        }

        int i = 0;
        string[] animNames = new string[amount];
        foreach (AnimationState clip in animation)
        {
            animNames[i++] = clip.name;
        }
        return animNames;
    }

    public static bool SetAnimationSpeed(GameObject obj, string anim, float speed)
    {
        Animation animation = obj.GetComponent<Animation>();
        if (!animation || !animation[anim])
            return false;

        animation[anim].speed = speed;
        return true;
    }

    public static void RandomOffsetPlayAnimation(GameObject obj, string anim)
    {
        Animation animation = obj.GetComponent<Animation>();
        if (animation == null || animation[anim] == null)
            return;

        // Random.Range with floats includes both ends, so the offset lies in [0, length]; a
        // 2-second clip gets any time from 0 to 2.
        float offset = UnityEngine.Random.Range(0, animation[anim].length);
        animation[anim].enabled = true;
        animation[anim].time = offset;
        // Sample applies the pose at that time immediately. Disabling the state afterwards leaves
        // the object posed at a random frame without playing the clip.
        animation.Sample();
        animation[anim].enabled = false;
    }

    public static int DateTimeGetNowHour()
    {
        // Local device time, not UTC.
        return System.DateTime.Now.Hour;
    }

    public static int DateTimeGetNowMinute()
    {
        return System.DateTime.Now.Minute;
    }

    public static void ProfilerBegin(string name)
    {
        U1Profile.BeginSample(name);
    }

    public static void ProfilerEnd()
    {
        U1Profile.EndSample();
    }

    /// <summary>
    /// Creates a one-sided quad from (0,0,0) to (width,height,0) in the new object's local XY
    /// plane. Its pivot is at the bottom-left corner, its normals point along -Z, its UVs span 0–1,
    /// and it gets a random tint.
    /// </summary>
    public static GameObject PlaneCreate(float width, float height)
    {
        GameObject go = new GameObject();
        MeshFilter mf = go.AddComponent<MeshFilter>();
        MeshRenderer mr = go.AddComponent<MeshRenderer>();
        Mesh mesh = new Mesh();
        mf.mesh = mesh;
        Vector3[] Verts = new Vector3[4];
        Verts[0] = new Vector3(0f, 0f, 0f);
        Verts[1] = new Vector3(width, 0f, 0f);
        Verts[2] = new Vector3(0f, height, 0f);
        Verts[3] = new Vector3(width, height, 0f);
        mesh.vertices = Verts;
        // Two triangles, 0-2-1 and 2-3-1, both wound clockwise when seen from -Z. That is the side
        // Unity renders by default, matching the normals.
        int[] Tris = new int[6] { 0, 2, 1, 2, 3, 1 };
        mesh.triangles = Tris;
        Vector3[] Nors = new Vector3[4] { -Vector3.forward, -Vector3.forward, -Vector3.forward, -Vector3.forward };
        mesh.normals = Nors;
        Vector2[] Uvs = new Vector2[4] { new Vector2(0f, 0f), new Vector2(1f, 0f), new Vector2(0f, 1f), new Vector2(1f, 1f) };
        mesh.uv = Uvs;
        mf.mesh = mesh;
        // Integer Random.Range excludes the upper bound, so red and green fall in 0–254, while
        // blue and alpha are fixed at 255.
        mr.material.color = new Color32((byte)UnityEngine.Random.Range(0, 255), (byte)UnityEngine.Random.Range(0, 255), (byte)255, (byte)255);

        return go;
    }

    public static void SwitchSuperTextMeshColor(SuperTextMesh text, int r, int g, int b, int a)
    {
        // Channels are cast to byte, so inputs should be 0–255.
        text.color = new Color32((byte)r, (byte)g, (byte)b, (byte)a);
    }
    public static Matrix4x4 Matrix4x4Mul(Matrix4x4 a, Matrix4x4 b)
    {
        // When the result transforms a point, a * b applies b first and then a.
        return a * b;
    }
    public static GameObject GetSubGameObjectByID(int id, string subObjName)
    {
        // Returns null when the instance ID is not registered with BGObjectInstanceIDManager.
        GameObject go = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(id);
        if (go == null)
        {
            return null;
        }

        return GetSubGameObject(go, subObjName);
    }

    public static GameObject GetSubGameObject(GameObject obj, string subObjName)
    {
        // Transform.Find first tries subObjName as a path relative to obj. Only if that fails are
        // children searched depth-first in sibling order, so the first pre-order match wins, at
        // the cost of one Find per visited node.
        Transform sub = obj.transform.Find(subObjName);
        if (sub == null)
        {
            for (int i = 0; i < obj.transform.childCount; ++i)
            {
                GameObject go = GetSubGameObject(obj.transform.GetChild(i).gameObject, subObjName);
                if (go != null)
                {
                    return go;
                }
            }

            return null;
        }
        else
        {
            return sub.gameObject;
        }
    }

    public static Vector3 GetWorldToCameraPosition(Vector3 worldPoint)
    {
        // Camera space follows Unity's OpenGL convention, so points in front of the camera get a
        // negative z.
        return Camera.main.worldToCameraMatrix.MultiplyPoint3x4(worldPoint);
    }

    public static float ParticleSystemLength(Transform transform)
    {
        var effectController = GetEffectController(transform.gameObject);
        if (effectController != null)
        {
            // The length comes from BaseEffectController, which GetEffectController adds when
            // missing; 0 is returned only if no controller is obtained.
            return effectController.GetParticleSystemLength();
        }

        return 0;
    }
    
    /// <summary>
    /// Returns the object's BaseEffectController and adds one when absent, so every effect helper
    /// that goes through here changes the object on first use.
    /// </summary>
    public static BaseEffectController GetEffectController(GameObject go)
    {
        var comp = go.GetComponent<BaseEffectController>();
        if (comp == null)
        {
            comp = go.gameObject.AddComponent<BaseEffectController>();
        }
        return comp;
    }
    
    public static void ApplyEffectScaleHierarchy(Transform root)
    {
        var effectController = GetEffectController(root.gameObject);
        if (effectController != null)
        {
            effectController.ApplyEffectScaleHierarchy();
        }
    }

    public static void PlayParticleSystem(Transform root)
    {
        var effectController = GetEffectController(root.gameObject);
        if (effectController != null)
        {
            effectController.PlayParticle();
        }
    }

    public static void StopParticleSystem(Transform transform)
    {
        if (transform == null)
            return;

        // Stops the system on this transform, then recurses into every child, including inactive
        // ones. ParticleSystem.Stop also stops child systems by default, so nested systems may
        // receive Stop more than once.
        ParticleSystem ps = transform.GetComponent<ParticleSystem>();
        if (ps != null)
        {
            ps.Stop();
        }

        for (int i = 0; i < transform.childCount; ++i)
        {
            StopParticleSystem(transform.GetChild(i));
        }
    }

    public static void GObjTriggerAnimator(GameObject go, string triggerName)
    {
        Animator animator = go.GetComponent<Animator>();
        if (animator != null)
        {
            // Does nothing when go has no Animator; the trigger stays set until a transition
            // consumes it.
            animator.SetTrigger(triggerName);
        }
    }

    public static Vector3 GetVector3Lerp(Vector3 curPos, Vector3 destPos, float t)
    {
        // Vector3.Lerp clamps t to 0–1, so t = 1.5 returns destPos.
        return Vector3.Lerp(curPos, destPos, t);
    }

    public static Quaternion GetFromToQuaternion(Quaternion a, Quaternion b)
    {
        // Only the forward directions are compared, so any roll difference between a and b is
        // lost. The result rotates a's forward onto b's forward.
        return Quaternion.FromToRotation(a * Vector3.forward, b * Vector3.forward);
    }

    public static Quaternion QuaternionSlerp(Quaternion a, Quaternion b, float t)
    {
        // Interpolates with Quaternion.Lerp, which is linear and then normalized; t is clamped to
        // 0–1.
        return Quaternion.Lerp(a, b, t);
    }

    public static bool IsSprite(UnityEngine.Object obj)
    {
        // The as-cast yields null for any object that is not a Sprite, including a Texture of the
        // same image.
        Sprite spr = obj as Sprite;
        if (spr == null)
        {
            return false;
        }

        return true;
    }

    public static bool IsUnityEditor()
    {
        return false;
    }

    public static bool UnityIsWin32InternalVersion()
    {
        return InitWin32.IsWin32InternalVersion();
    }

    public static string GetPlatform()
    {
        // Maps the runtime platform to a short string. Every platform not listed, including the
        // Windows editor and Linux, reports "win".
        switch (Application.platform)
        {
            case RuntimePlatform.Android:
                return "android";
            case RuntimePlatform.IPhonePlayer:
                return "ios";
            case RuntimePlatform.OSXEditor:
            case RuntimePlatform.OSXPlayer:
                return "mac";
            case RuntimePlatform.tvOS:
                return "tvos";
            default:
                return "win";
        }
    }

    public static void OpenCSLog()
    {
        WELRODEX.CSCLog.s_OpenCSLog = true;
    }

    public static bool PlatformIsLowMemoryDevice()
    {
        // Devices reporting under 1200 MB of system memory count as low-memory.
        if (GSEPlatform.GetSystemMemoryMB() < 1200f)
            return true;

        return false;
    }

    public static bool IsIOSOrTV()
    {
        RuntimePlatform platform = Application.platform;
        return platform == RuntimePlatform.IPhonePlayer || platform == RuntimePlatform.tvOS;
    }

    public static bool IsTVMode()
    {
        RuntimePlatform platform = Application.platform;
        return platform == RuntimePlatform.tvOS;
    }

    public static bool UnityIsDebugBuild()
    {
        return UnityEngine.Debug.isDebugBuild;
    }

    public static int GetMachinePerformanceLevel()
    {
        return (int)GSEPlatform.GetMachinePerformanceLevel();
    }

    public static bool IsMachineSupported()
    {
        return !(GSEPlatform.GetPlatform() == GSEPlatformDef.NotSupport);
    }

    public static string GetGameVersion()
    {
        return U1G.GSEGameInit.GetGameVersion().ToString();
    }

    public static int GetGameVersionForServer()
    {
        return U1G.GSEGameInit.GetGameVersionForServer();
    }

    public static string GetGameVersionString()
    {
        return U1G.GSEGameInit.GetGameVersionString();
    }

    public static string GameConfGetAuthEnv()
    {
        return GSEG.GameInitConfig.AuthEnv;
    }

    public static string GameConfGetAuthTag()
    {
        return GSEG.GameInitConfig.AuthTag;
    }

    public static void SystemSleep(float time)
    {
        // Converts seconds to milliseconds, truncating: 0.25 becomes 250 and 0.0004 becomes 0. It
        // blocks the calling thread, so on the main thread it freezes the frame for that time.
        System.Threading.Thread.Sleep((int)(time * 1000.0f));
    }

    public static void TaskGraphSetEnableThread(bool enable)
    {
        U1G.U1TaskGraphMgr.SetEnableThread(enable);
    }

    //设置要追踪的目标以及锚点 [注意:sceneObjs.m_cpuniverseRoot 此物体在引导中会强行更改父物体]
    public static void SetTargetForBezierController(GameObject trans, Transform targetTransform, Vector3 anchorPosition)
    {
        // Aims an effect at a target, normally through the object's BaseEffectController. The
        // fallback branch gives each BezierController below trans the target and a curve built
        // from anchorPosition relative to the target's position.
        if (trans == null)
            return;

        var effectController = GetEffectController(trans);
        if (effectController != null)
        {
            effectController.SetTargetForBezierController(targetTransform, anchorPosition, trans);
        }
        else
        {
            var controller = trans.GetComponentsInChildren<BezierController>();
            for (int nIdx = 0; nIdx < controller.Length; nIdx++)
            {
                controller[nIdx].SetTargetTrans(targetTransform);
                // The curve offset is the anchor relative to the target's current position; anchor
                // (0,5,0) with the target at (2,0,0) gives (-2,5,0).
                controller[nIdx].CreateBezier(anchorPosition - targetTransform.position);
            }

            //技能飞弹的表现不设置特效旋转
            if (!controller[0].canRota)
            {
                // This reads controller[0], so the fallback branch needs at least one
                // BezierController; when that controller may not rotate, the effect's local
                // rotation is zeroed.
                trans.transform.localEulerAngles = Vector3.zero;
            }
        }
    }

    public static void SetTargetPosForBezierController(GameObject trans, Vector3 targetPos)
    {
        if (trans == null)
            return;
        
        var effectController = GetEffectController(trans);
        if (effectController != null)
        {
            effectController.SetTargetPosForBezierController(targetPos);
        }
        else
        {
            var controller = trans.GetComponentsInChildren<BezierController>();
            for (int nIdx = 0; nIdx < controller.Length; nIdx++)
            {
                controller[nIdx].SetTargetPos(targetPos);
            }
        }
    }

    public static void SetCtrlPointForBezierCtrl(GameObject trans, Vector3 p1, Vector3 p2)
    {
        // Only the first BezierController found, searching from trans itself downward, receives
        // the control points.
        var beController = trans.GetComponentInChildren<BezierController>();
        if (beController != null)
        {
            beController.p1 = p1;
            beController.p2 = p2;
        }
    }

    //设置要追踪的目标以及锚点 ,并定义飞弹飞行时间
    public static void SetTargetForBezierController(GameObject trans, Transform targetTransform, Vector3 anchorPosition, float totalTime)
    {
        // trans must not be null here; unlike the three-argument overload, there is no check
        // before GetEffectController.
        var effectController = GetEffectController(trans);
        if (effectController != null)
        {
            effectController.SetTargetForBezierController(targetTransform, anchorPosition, totalTime);
        }
    }

    public static double GetEfxDisapearDelay(GameObject parent)
    {
        // Returns 0 for a null object; otherwise the delay comes from the object's
        // BaseEffectController.
        if (parent == null)
            return 0;

        var effectController = GetEffectController(parent);
        if (effectController != null)
        {
            return effectController.GetEfxDisapearDelay();
        }
        return 0;
    }

    public static void SetWaveCountDownFxText(GameObject trans, string t)
    {
        if (trans == null)
            return;

        // Updates the first TextMesh found on trans or its children; any other TextMesh keeps its
        // text.
        TextMesh txtArr = trans.GetComponentInChildren<TextMesh>();
        if (txtArr == null)
            return;

        txtArr.text = t;
    }

    public static void StopTrailEffect(GameObject parent)
    {
        if (parent == null)
            return;

        var effectController = GetEffectController(parent);
        if (effectController != null)
        {
            effectController.DisableTrails();
        }
    }
    public static void TrailSetQuality(int quality)
    {
        // Static setting shared by all trails; what each level means is decided inside
        // TrailConfig.
        PigeonCoopToolkit.Effects.Trails.TrailConfig.qualityLevel = quality;
    }

    /// <summary>
    /// Turn on or off the scroll rect's inertia
    /// </summary>
    /// <param name="scrollRectObj"></param>
    /// <param name="isInertia"></param>
    public static void SetScrollRectInertia(UnityEngine.Object scrollRectObj, bool isInertia)
    {
        // The as-cast returns null for objects that are not a ScrollRect, such as its GameObject,
        // so passing the wrong object silently does nothing.
        ScrollRect rect = scrollRectObj as ScrollRect;
        if (rect == null)
        {
            return;
        }

        rect.inertia = isInertia;
    }
    public static void SetColorForParticles(GameObject obj, Color c)
    {
        if (obj == null)
            return;
        
        var effectController = GetEffectController(obj);
        if (effectController != null)
        {
            effectController.SetColorForParticles(c);
        }
    }

    public static void SetCursorVisible(bool bVisible)
    {
        Cursor.visible = bVisible;
    }

    public static void SetQualityLevel(int nLevel)
    {
        PerformanceCtrl.SetQualityLevel(nLevel);
    }

    public static void ScaleResolution(int height)
    {
        // The width is derived for 16:9 from the height, with truncation: 720 gives 1280 and 1000
        // gives 1777.
        PerformanceCtrl.MobileScaleResolution((int)(height / 9f * 16f), height);
    }

    public static void SetShaderLOD(int lod)
    {
        PerformanceCtrl.SetShaderLOD(lod);
    }

    public static void EnableImageBloom(int enable)
    {
        // Nonzero means on; EnableImageAntialiasing below uses the same int-to-bool rule.
        PerformanceCtrl.EnableImageBloom(enable != 0);
    }

    public static void EnableImageAntialiasing(int enable)
    {
        PerformanceCtrl.EnableImageAntialiasing(enable != 0);
    }

    public static int GetQualityPlatform()
    {
        return (int)GSEPlatform.GetPlatform();
    }

    /// <summary>
    /// Readable from anywhere, but written only through SetCurrentRaceID inside this class and its
    /// subclasses.
    /// </summary>
    public static int s_raceID { get; protected set; }

    // 当前种族ID 2苍翼之神；3降魔天女
    public static void SetCurrentRaceID(int raceID)
    {
        s_raceID = raceID;
    }

    //设置粒子需要消失
    public static void EnableMarkedObjects(GameObject go)
    {
        // Reactivates every object in the controller's needToDisApear list, skipping destroyed or
        // empty entries; DisableMarkedObjects below does the inverse.
        PaticleDisapearController pdcontroller = go.GetComponent<PaticleDisapearController>();
        if (pdcontroller != null)
        {
            for (int i = 0; i < pdcontroller.needToDisApear.Count; i++)
            {
                GameObject disapearObj = pdcontroller.needToDisApear[i];
                if (disapearObj != null)
                {
                    disapearObj.SetActive(true);
                }
            }
        }
    }
    public static void DisableMarkedObjects(GameObject go)
    {
        PaticleDisapearController pdcontroller = go.GetComponent<PaticleDisapearController>();
        if (pdcontroller != null)
        {
            for (int i = 0; i < pdcontroller.needToDisApear.Count; i++)
            {
                GameObject disapearObj = pdcontroller.needToDisApear[i];
                if (disapearObj != null)
                {
                    disapearObj.SetActive(false);
                }
            }
        }

        // Besides hiding the marked objects, disabling also turns off trails through the effect
        // controller, adding one if needed. Enabling does not turn trails back on.
        var childCtrl = GetEffectController(go);
        if (childCtrl != null)
        {
            childCtrl.DisableTrails();
        }
    }

    //性能测试函数接口整合
    public static void PerfTest(int perfFunc, int param1, int param2)
    {
        // Only code 1 is handled. It flips the global PlayEfxEvent switch, so calling it twice
        // restores the previous state; other codes do nothing.
        if (perfFunc == 1)
        {
            PlayEfxEvent.GlobalEnable = !PlayEfxEvent.GlobalEnable;
        }
    }

    //检查是否会爆内存了.
    public static bool IsLowMemoryDanger()
    {
        return GSEG.LowMemChecker.IsLowMemoryDanger();
    }
    public static float PerfGetLowMemoryLine()
    {
        return GSEG.LowMemChecker.GetLowMemoryLine();
    }
    public static void ResetLowMemoryLine()
    {
        GSEG.LowMemChecker.ResetLowMemoryLine();
    }
    public static float PerfGetAppUsedMemory()
    {
        return GSEG.LowMemChecker.GetAppUsedMemory();
    }

    public static AsyncPoolCreateObjectRequest AsyncCreateEffectByQuality(int quality, string path, float lifetime)
    {
        // Null or empty paths return null without reaching the cache manager.
        if (string.IsNullOrEmpty(path))
            return null;

        AsyncPoolCreateObjectRequest req = BGResCacheManager.Instance.AsyncCreateEffectByQuality(path, lifetime, quality);
        return req;
    }

    public static GameObject AsyncLoaderCreateEffectByQuality(int quality, string path, float lifetime, out int instanceID)
    {
        // An empty path reports instanceID 0, while CreateEffect and CreateObject report -1 for
        // their failures.
        if (path == null || path.Length == 0)
        {
            instanceID = 0;
            return null;
        }

        GameObject go = BGResCacheManager.Instance.AsyncLoaderCreateEffectByQuality(path, lifetime, quality, out instanceID);
        return go;
    }

    public static void SwitchCameraState(int newState)
    {
        BGCUCameraCtrl.SetCameraState(newState);
    }

    public static GameObject CreateEffectByQuality(int quality, string path, float lifetime, out int instanceID)
    {
        if (path == null || path.Length == 0)
        {
            instanceID = 0;
            return null;
        }

        // Unlike the async variant, this synchronous path also runs PrefabReset, so the effect has
        // a BaseEffectController; PrefabReset ignores a null go.
        GameObject go = BGResCacheManager.Instance.CreateEffect(path, lifetime, quality, out instanceID);
        PrefabReset(go);
        return go;
    }

    public static GameObject CreateEffect(string path, float lifetime, out int instanceID)
    {
        // Instantiates through the object pool; a null result sets instanceID to -1.
        GameObject go = BGObjectPoolManager.Instance.Instantiate(path, BGPoolEntry.ResType.RT_Unknown);
        if (go == null)
        {
            instanceID = -1;
            return null;
        }

        // Any lifetime of zero or more schedules a pooled Destroy after that many seconds. A
        // negative lifetime keeps the object until it is recycled explicitly.
        if (lifetime >= 0)
            BGObjectPoolManager.Instance.Destroy(go, lifetime);

        PrefabReset(go);

        // The returned ID is Unity's instance ID of the spawned root object.
        instanceID = go.GetInstanceID();
        return go;
    }

    public void PreloadUnitPrefab(string path, int count)
    {
    }

    public static GameObject CreateUnit(string path, out int instanceID)
    {
        // BGResCacheManager fills instanceID itself; a null object returns null without any layer
        // change.
        GameObject go = BGResCacheManager.Instance.CreateUnit(path, out instanceID);
        if (go == null)
            return null;

        int layer = LayerMask.NameToLayer("Unit");
        // Only the root's layer is compared. If the root is already on Unit, children on other
        // layers stay as they are; otherwise the whole hierarchy moves to Unit.
        if (go.layer != layer)
            SetGameObjectLayer(go, layer);
        return go;
    }
    public static GameObject CreateUnitWithLevel(string path)
    {
        GameObject go = BGResCacheManager.Instance.CreateUnitWithLevel(path);
        if (go == null)
            return null;

        int layer = LayerMask.NameToLayer("Unit");
        if (go.layer != layer)
            SetGameObjectLayer(go, layer);
        return go;
    }
    public static GameObject CreateUnitByResID(int resID, out int instanceID)
    {
        // A missing unit description sets instanceID to -1. Otherwise its respath goes through the
        // same CreateUnit and layer steps as CreateUnit above.
        var td = CSCGameDB.GetInstance().GetUnitCDesc(resID);
        if (td == null)
        {
            instanceID = -1;
            return null;
        }

        GameObject go = null;
        go = BGResCacheManager.Instance.CreateUnit(td.respath, out instanceID);
        if (go == null)
            return null;

        int layer = LayerMask.NameToLayer("Unit");
        if (go.layer != layer)
            SetGameObjectLayer(go, layer);
        return go;
    }

    public static GameObject CreateUnitBySkinID(int skinID, out int instanceID)
    {
        var td = CSCGameDB.GetInstance().GetUnitSkinCDesc(skinID);
        // Same flow as CreateUnitByResID, but the resource path comes from the skin description
        // table.
        if (td == null)
        {
            instanceID = -1;
            return null;
        }

        GameObject go = null;
        go = BGResCacheManager.Instance.CreateUnit(td.respath, out instanceID);
        if (go == null)
            return null;

        int layer = LayerMask.NameToLayer("Unit");
        if (go.layer != layer)
            SetGameObjectLayer(go, layer);
        return go;
    }

    public static GameObject CreateObject(string path, float lifetime, out int instanceID)
    {
        GameObject go = null;
        // Same pooled creation as CreateEffect minus PrefabReset, so no BaseEffectController is
        // added.
        go = BGObjectPoolManager.Instance.Instantiate(path, BGPoolEntry.ResType.RT_Unknown);
        if (go == null)
        {
            instanceID = -1;
            return null;
        }

        if (lifetime >= 0)
            BGObjectPoolManager.Instance.Destroy(go, lifetime);

        instanceID = go.GetInstanceID();
        return go;
    }

    // 使用bundle中的模型,使用end_game_effect/bunny作为示例
    public static GameObject CreateObjectByBundleRes(UnityEngine.Object prototype)
    {
        GameObject go = UnityEngine.Object.Instantiate(prototype as GameObject) as GameObject;
        return go;
    }

    //使用bundle中的模型,使用end_game_effect/bunny作为示例
    public static GameObject CreateObjectByBundle(string assetName, string bundleName)
    {
        GameObject instance = BGObjectPoolManager.Instance.InstantiateObejctFromBundle(assetName, bundleName, true, BGPoolEntry.ResType.RT_Unknown);

        return instance;
    }

    public static GameObject CreateObjectByBundleWithoutPooled(string assetName, string bundleName)
    {
        return BGObjectPoolManager.Instance.InstantiateObejctFromBundleWithoutPooled(assetName, bundleName);
    }

    // 仅用于UI界面中，如技能图标、小图片，用完之后需要释放
    public static GameObject CreateUIObject(string assetName, bool pooled)
    {
        GameObject go = BGObjectPoolManager.Instance.CreateUIObject(assetName, pooled);
        return go;
    }


    // 不影响其他系统
    // @ params
    // "resPath" - 资源路径
    // "loadBundle" - 是否为Assetbundle内加载
    public static UnityEngine.Object CreateResource(string resPath, bool loadBundle = false)
    {
        // loadBundle defaults to false here but to true in LoadSprite.
        return BGObjectPoolManager.Instance.LoadAsset<UnityEngine.Object>(resPath, loadBundle);
    }
    public static void RecycleRes(UnityEngine.Object res)
    {
        // Both release helpers go through BGObjectPoolManager.Destroy; the delayed form takes its
        // delay in seconds.
        BGObjectPoolManager.Instance.Destroy(res);
    }
    public static void DelayRecycleRes(UnityEngine.Object res, float delay)
    {
        BGObjectPoolManager.Instance.Destroy(res, delay);
    }

    public static void ReleaseRes(string name, bool force = false)
    {
        BGObjectPoolManager.Instance.ReleaseRes(name, force);
    }

    // 释放 在包里的 缓存池 防止约束
    // @ params
    // "bundle" - 包的路径
    public static void RemoveInBundleEntry(string bundle)
    {
        BGObjectPoolManager.Instance.RemoveInBundleEntry(bundle);
    }
    // 预加载游戏物体，输入路径就行了，注意是prefab路径，不是asset，one key call
    public static void PreloadObject(string path)
    {
        BGObjectPoolManager.Instance.PreloadResources(path, BGPoolEntry.KeepType.KT_None, BGPoolEntry.ResType.RT_Unknown);
    }
    public static void PreloadObject(string path, int keepType)
    {
        // keepType and resType arrive as ints and are cast to the pool enums without validation,
        // so values outside the enums pass through unchanged.
        BGObjectPoolManager.Instance.PreloadResources(path, (BGPoolEntry.KeepType)keepType, BGPoolEntry.ResType.RT_Unknown);
    }
    public static void PreloadResources(string path, int keepType, int resType)
    {
        BGObjectPoolManager.Instance.PreloadResources(path, (BGPoolEntry.KeepType)keepType, (BGPoolEntry.ResType)resType);
    }
    // 资源系统内预加载，不影响其他系统
    public static void PreloadEffect(string path)
    {
        BGResCacheManager.Instance.PreloadEffect(path, BGPoolEntry.KeepType.KT_None);
    }

    public static void PreloadEffect(string path, int keepType)
    {
        BGResCacheManager.Instance.PreloadEffect(path, (BGPoolEntry.KeepType)keepType);
    }

    public static void PreloadUnit(string path)
    {
        BGResCacheManager.Instance.PreloadUnit(path, BGPoolEntry.KeepType.KT_None);
    }

    public static void PreloadUnit(string path, int keepType)
    {
        BGResCacheManager.Instance.PreloadUnit(path, (BGPoolEntry.KeepType)keepType);
    }

    public static void AsyncPreload(string path, int keepType, int resType)
    {
        BGResCacheManager.Instance.AsyncPreloadRes(path, (BGPoolEntry.KeepType)keepType, (BGPoolEntry.ResType)resType);
    }


    // 预加载游戏物体，输入路径就行了，注意输入prefab(带prefab2的需要把prefab2附上)路径，不是asset
    public static void PreOrderGameObject(string path, int num)
    {
        BGObjectPoolManager.Instance.PreOrderGameObject(path, num);
    }

    // de_Unit, dr_effect
    public static void AsyncPreOrderGameObject(string path, int num, int resType)
    {
        BGResCacheManager.Instance.AsyncPreOrderObject(path, num, (BGPoolEntry.ResType)resType);
    }

    public static void AsyncPreOrderEffect(string path, int num)
    {
        // Fixes the resource type to RT_Effect, whereas AsyncPreOrderGameObject lets the caller
        // choose it.
        BGResCacheManager.Instance.AsyncPreOrderObject(path, num, BGPoolEntry.ResType.RT_Effect);
    }

    public static void AsyncPreOrderUnit(int resID, string path, int num)
    {
        BGResCacheManager.Instance.AsyncPreOrderUnit(resID, path, num);
    }

    // 游戏单位有 合成 组件，不影响其他模型
    public static void PreOrderUnit(int resID, string path, int num)
    {
        BGResCacheManager.Instance.PreOrderUnit(resID, path, num);
    }

    public static Material LoadMaterial(string path)
    {
        return BGObjectPoolManager.Instance.LoadAsset<Material>(path);
    }

    public static Texture LoadTexture(string path)
    {
        return BGObjectPoolManager.Instance.LoadAsset<Texture>(path);
    }

    public static Shader LoadShader(string shaderName, string path)
    {
        return BGObjectPoolManager.Instance.LoadAsset<Shader>(path);
    }

    public static Sprite LoadSprite(string path, bool loadBundle = true)
    {
        return BGObjectPoolManager.Instance.LoadAsset<Sprite>(path, loadBundle);
    }

    public static void UnloadAsset(string path, bool unloadBundle)
    {
        BGObjectPoolManager.Instance.UnloadAsset(path, unloadBundle);
    }

    public static string GetAssetBundleNameWithSceneName(string assetName)
    {
        return BGObjectPoolManager.Instance.GetAssetBundleNameWithSceneName(assetName);
    }

    public static void SetLowMemoryMode(int lowMemMode)
    {
        BGResCacheManager.Instance.LowMemoryMode(lowMemMode);
    }

    public static void SetUnitResMask(int mask)
    {
        BGResCacheManager.Instance.SetUnitResMask(mask);
    }

    public static void UpdateRecycleSetting(int _releaseThreshold, float _checkInternal, float _wasteSleepTime, bool _autoGC)
    {
        BGObjectPoolManager.Instance.UpdateRecycleSetting(_releaseThreshold, _checkInternal, _wasteSleepTime, _autoGC);
    }

    public static void ShowFOW(bool isShow)
    {
        // Each of the three pieces, namely the FOWSystem, the camera's FOWEffect and the fog
        // quad's renderer, is toggled independently. Any piece that cannot be found is skipped.
        GameObject fowobject = GameObject.Find("FowSystem");
        // The leading slash limits the search to a top-level CamPosCtrl object.
        GameObject camObj = GameObject.Find("/CamPosCtrl/mainCamera");
        GameObject quadObj = GameObject.Find("FowSystem/FowQuad");
        FOWSystem fowsystem = fowobject != null ? fowobject.GetComponent<FOWSystem>() : null;
        FOWEffect fow = camObj != null ? camObj.GetComponent<FOWEffect>() : null;
        MeshRenderer quad = quadObj != null ? quadObj.GetComponent<MeshRenderer>() : null;
        if (fow != null)
        {
            fow.enabled = isShow;
        }
        if (fowsystem != null)
        {
            fowsystem.enabled = isShow;
        }
        if (quad != null)
        {
            quad.enabled = isShow;
        }
    }

    public static void HideFpsLable(bool bHide)
    {
        FPSPrinter.SetCloseFpsLable(bHide);
    }

    /// <summary>
    /// Shows the child named strName and hides or shows every other direct child depending on
    /// bHide; transNode itself is always activated. All children that share the name are shown.
    /// </summary>
    public static void HideOtherUIItem(Transform transNode,string strName,bool bHide)
    {
        if (transNode == null)
            return;

        for (int i = 0; i < transNode.childCount;i++ )
        {
            Transform subNode = transNode.GetChild(i);
            if(subNode.name == strName)
            {
                subNode.gameObject.SetActive(true);
            }
            else if(bHide)
            {
                subNode.gameObject.SetActive(false);
            }
            else
            {
                subNode.gameObject.SetActive(true);
            }
        }
        transNode.gameObject.SetActive(true);
    }


    public static string StringToBase64(string originStr)
    {
        // The bytes come from Encoding.Default, so decoding the Base64 needs the same encoding to
        // get the original text back.
        return System.Convert.ToBase64String(System.Text.Encoding.Default.GetBytes(originStr));
    }

    // true if obj is valid(not nil)
    public static bool UnityObjectIsValid(System.Object obj)
    {
        if (obj == null)
            return false;

        UnityEngine.Object uobj = obj as UnityEngine.Object;
        // Unity's overloaded == makes a destroyed object compare equal to null, so destroyed
        // objects and non-Unity objects both return false.
        if (uobj == null)
            return false;

        return true;
    }

    public static void AddConfig(string name, object config)
    {
        U1G.BGConfigManager.AddConfig(name, config);
    }

    //Lua表转换为C#字典
    public static void AddConfigs(LuaInterface.LuaTable configs)
    {
        U1G.BGConfigManager.AddDoubleConfigByLuaTable(configs);
    }

    public static bool PtInFow(float x, float y, float z)
    {
        FOWSystem fow = FOWSystem.instance;
        if (fow == null)
        {
            return false;
        }
        // Returns true for points the fog system reports as not visible, that is, still hidden.
        // Returns false when there is no fog system at all.
        return !fow.IsVisible(new Vector3(x, y, z));
    }

    public static void SetDrawPolygonParam(GameObject obj, int drawType, float param1, float param2, Color color, Vector3 targetPos)
    {
    }

    public static void AudioSetMusicSceneObj(GameObject musicObj, GameObject sceneObj)
    {
        AudioManager.Instance.SetMusicSceneObj(musicObj, sceneObj);
    }

    // 在指定obj上播放声音
    public static uint PlaySoundEvent(string eventName, GameObject obj)
    {
        return AudioManager.Instance.PlaySoundEvent(eventName, obj);
    }

    public static void PlaySoundEventIfEnd(string eventName, GameObject obj)
    {
        AudioManager.Instance.PlaySoundEventIfEnd(eventName, obj);
    }

    // 停止某个obj上的声音
    public static void StopAudio(GameObject obj)
    {
        if (obj == null)
            return;

        AudioManager.Instance.Stop(obj);
    }

    //// 停止所有的声音
    public static void StopAllAudio()
    {
        AudioManager.Instance.StopAll();
    }

    public static void SetState(string groupName, string stateName, GameObject obj)
    {
        AudioManager.Instance.SetState(groupName, stateName, obj);
    }

    public static void SetSwitch(string switchGroup, string switchState, GameObject obj)
    {
        AudioManager.Instance.SetSwitch(switchGroup, switchState, obj);
    }

    public static uint SetRTPCValue(string rtpcName, float rtpcValue)
    {
        return AudioManager.Instance.SetRTPCValue(rtpcName, rtpcValue);
    }

    public static void GObjInitAsEfx(GameObject obj)
    {
        // Adds U1SceneObj at most once, however often it is called.
        if (obj != null && obj.GetComponent<U1SceneObj>() == null)
        {
            obj.AddComponent<U1SceneObj>();
        }
    }
    // 创建子弹，根据子弹类型生成相应子弹
    public static void CreateBullet(BulletConf conf)
    {
        // A null conf or a missing bullet manager makes the call a no-op. The four bullet creators
        // differ only in the BULLET_TYPE passed.
        if (conf == null)
            return;

        BGBulletObjMgr bulletObjMgr = U1G.s_bulletMgr;
        if (bulletObjMgr != null)
        {
            bulletObjMgr.CreateBullet(BULLET_TYPE.NORM, conf);
        }
    }
    public static void CreateCurveBullet(BulletConf conf)
    {
        if (conf == null)
            return;

        BGBulletObjMgr bulletObjMgr = U1G.s_bulletMgr;
        if (bulletObjMgr != null)
        {
            bulletObjMgr.CreateBullet(BULLET_TYPE.CURVE, conf);
        }
    }
    public static void CreateTrackBullet(BulletConf conf)
    {
        if (conf == null)
            return;

        BGBulletObjMgr bulletObjMgr = U1G.s_bulletMgr;
        if (bulletObjMgr != null)
        {
            bulletObjMgr.CreateBullet(BULLET_TYPE.TRACK, conf);
        }
    }

    public static void CreateTruntBullet(BulletConf conf)
    {
        if (conf == null)
            return;

        BGBulletObjMgr bulletObjMgr = U1G.s_bulletMgr;
        if (bulletObjMgr != null)
        {
            bulletObjMgr.CreateBullet(BULLET_TYPE.TAUNT, conf);
        }
    }

    public static void InstanceBulletObjMgr()
    {
        BGBulletObjMgr bulletObjMgr = U1G.s_bulletMgr;
    }

    public static void UpdateResCacheSetting()
    {
        BGResCacheManager.Instance.UpdateQuality();
    }

    public static void ReleaseResCache()
    {
        BGResCacheManager.Instance.Release();
    }
    public static void SetOutCameraOptimize(bool isOpt)
    {
        U1G.BGConfigManager.isOutCameraOpt = isOpt;
    }

    public static void SetLogicSpeedScale(float scale)
    {
        // Static field on BGCUAnimatorController, so the scale applies to every animator
        // controller at once.
        BGCUAnimatorController.sGlobalGenericSpeed = scale;
    }

    /// <summary>
    /// Component type names that GObjInitAsUnitShow keeps. It is empty, so every matching component
    /// field is cleared.
    /// </summary>
    static string[] unitShowCompWhiteList = { };

    //模型初始化为显示用模型，免去显示模型自己实现share cache通知重置的烦恼
    public static void GObjInitAsUnitShow(GameObject obj)
    {
        if (obj == null)
            return;

        // Works on the object's component cache: it sets up a ragdoll controller with physics off,
        // resets the animator controller, then nulls out the cache's component reference fields.
        var cPart = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(obj);
        if (cPart != null)
        {
            BGCURagdollController crag = cPart.CRagdollCtrl;
            // A cache without a ragdoll controller gets a new one built from the cache. It is
            // configured below but not assigned back to CRagdollCtrl here.
            if (crag == null)
                crag = new BGCURagdollController(cPart);
            crag.autoDiableRagdoll = true;
            crag.enablePhysics = false;
            if (cPart.CAnimatorController != null)
                cPart.CAnimatorController.OnReset();

            // GetFields without flags returns public instance and static fields. A field is
            // cleared when its declared type derives directly from BGCUCompElement, MonoBehaviour
            // or GSEMonoBehaviour; types deeper in the hierarchy are not matched, because only
            // BaseType is compared.
            var fields = cPart.GetType().GetFields();
            for (int i = 0; i < fields.Length; i++)
            {
                Type baseType = fields[i].FieldType.BaseType;
                if (baseType.Equals(typeof(BGCUCompElement)) || baseType.Equals(typeof(UnityEngine.MonoBehaviour)) || baseType.Equals(typeof(GSEMonoBehaviour)))
                {
                    bool whiteListed = false;
                    string compName = fields[i].FieldType.Name;
                    for (int j = 0; j < unitShowCompWhiteList.Length; j++)
                    {
                        if (unitShowCompWhiteList[j] == compName)
                        {
                            whiteListed = true;
                            break;
                        }
                    }
                    if (!whiteListed)
                    {
                        fields[i].SetValue(cPart, null);
                    }
                }
            }
        }
    }

    public static bool HasNamedChild(Transform trans,string childName)
    {
        bool hasTransform = false;
        for( int i=0;i<trans.childCount;++i)
        {
            if( trans.GetChild(i).name == childName)
            {
                hasTransform = true;
                break;
            }
        }
        return hasTransform;
    }

    public static void SetGameObjectLayer(GameObject obj,int layer)
    {
        // Walks the hierarchy with an explicit stack instead of recursion and visits inactive
        // children too, so deep hierarchies cannot overflow the call stack.
        Stack<Transform> transStack = new Stack<Transform>();
        transStack.Push(obj.transform);
        while( transStack.Count > 0 )
        {
            Transform trans = transStack.Pop();
            trans.gameObject.layer = layer;
            
            for( int i=0;i<trans.childCount;++i)
            {
                transStack.Push(trans.GetChild(i));
            }
        }
    }

    public static void ChangeUnitMtrl(GameObject unitObj, string mtrlPath)
    {
        MaterialController comp = unitObj.GetComponent<MaterialController>();
        if (comp == null)
            comp = unitObj.AddComponent<MaterialController>();

        // When the controller does not traverse deeply, its cached materials are dropped and
        // collected again before the swap, so materials added since the last cache are included.
        if(!comp.deepTraversal)
        {
            comp.DestroyCacheMaterials();
            comp.CacheMaterials(true);
        }
        comp.ChangeStandardMaterial(mtrlPath);
    }

    public static void SetParticleSkinnedMeshAttractor(GameObject efx, GameObject target)
    {

    }

    public static void ResetGameObjectMatCtrl(GameObject go)
    {
        MaterialController comp = go.GetComponent<MaterialController>();
        if (comp != null)
        {
            comp.Reset();
        }
    }
    public static void SetGameObjectColorWithMatCtrl(GameObject go, Color color)
    {
        MaterialController comp = go.GetComponent<MaterialController>();
        if (comp != null)
        {
            comp.ChangeColor(color);
        }
    }
    public static void SetGameObjectMainTextureWithMatCtrl(GameObject go, Texture2D tex)
    {
        MaterialController comp = go.GetComponent<MaterialController>();
        if (comp != null)
        {
            comp.ChangeMainTexture(tex);
        }
    }

    //设置Text显示动画时，FindForCharacter多次调用FindforCharacter性能不理想，需要获得Text每个字符的长度信息
    public static float GetTextLength(GameObject go)
    {
        // Sums each character's advance at the Text's font size and style, giving the unwrapped
        // line width. Rich-text tags, line breaks and best-fit sizing are not taken into account,
        // and 0 is returned when there is no Text.
        Text fontText = go.GetComponent<Text>();
        if (fontText != null)
        {
            Font myFont = fontText.font;
            // Glyphs must be in the font texture before GetCharacterInfo can report them, so all
            // characters are requested first.
            myFont.RequestCharactersInTexture(fontText.text, fontText.fontSize, fontText.fontStyle);
            CharacterInfo characterInfo = new CharacterInfo();

            char[] arr = fontText.text.ToCharArray();
            float lengh = 0;
            foreach (char c in arr)
            {
                myFont.GetCharacterInfo(c, out characterInfo, fontText.fontSize);
                lengh += characterInfo.advance;
            }
            return lengh;
        }
        return 0;
    }
    /// <summary>
    /// Depth-first search with a stack; target itself is tested first. Children are pushed in
    /// order, so the last child's subtree is searched before earlier ones, and with duplicate names
    /// a match toward the end of the hierarchy is found first.
    /// </summary>
    public static Transform GetAnchorPoint(Transform target, string anchor)
    {
        Stack<Transform> transStack = new Stack<Transform>();
        transStack.Push(target);
        while (transStack.Count > 0)
        {
            Transform trans = transStack.Pop();
            if (trans.name == anchor)
            {
                return trans;
            }

            for (int i = 0; i < trans.childCount; ++i)
            {
                transStack.Push(trans.GetChild(i));
            }
        }

        return null;
    }
    //设置效果物体到目标位置
    // tartge:特效的附着物体, anchor: 特效的附着点, boolAttr: 各种特效属性的位掩码
    public static void SetEfxToAnchor(GameObject target, GameObject efx, string anchor, int boolAttr)
    {
        // Puts efx on a named anchor under target, or on target itself when anchor is empty or not
        // found. It then applies the bits in boolAttr: ROTATION resets the local rotation, SCALE
        // resets the local scale, and without FOLLOW the effect is detached again.
        Transform anchorTrans = null;
        if (anchor == string.Empty)
        {
            anchorTrans = target.transform;
        }
        else
        {
            anchorTrans = GetAnchorPoint(target.transform, anchor);
            if (anchorTrans == null)
            {
                anchorTrans = target.transform;
            }
        }

        efx.transform.parent = anchorTrans;
        // efx now has a parent, so GObjSetPosition sets its local position and the effect lands
        // exactly on the anchor.
        GObjSetPosition(efx, 0.0f, 0.0f, 0.0f);
        if (ParseBoolAttr(boolAttr, U1AETABoolAttr.ROTATION))
            efx.transform.localRotation = Quaternion.identity;

        // PrefabReset runs between the rotation and scale steps and adds a BaseEffectController if
        // needed.
        PrefabReset(efx);

        if (ParseBoolAttr(boolAttr, U1AETABoolAttr.SCALE))
            efx.transform.localScale = Vector3.one;

        // Setting parent to null keeps the world pose, so a non-following effect stays where the
        // anchor was at this moment but no longer moves with it.
        if (!ParseBoolAttr(boolAttr, U1AETABoolAttr.FOLLOW))
            efx.transform.parent = null;
    }

    public static bool ParseBoolAttr(int boolAttr, U1AETABoolAttr mask)
    {
        // Worked example: boolAttr 5 (bits 1 and 4) with a mask of 4 gives 4 > 0, which is true;
        // with a mask of 2 it gives 0, which is false.
        return (boolAttr & (int)mask) > 0;
    }


    // 投影设置
    //如果使用FakeShadow，关闭已有的投影渲染
    public static void DisableCastShadow(GameObject unit)
    {
        var renderers = unit.GetComponentsInChildren<Renderer>();
        for (int i = 0; i < renderers.Length; ++i)
        {
            // Turns off shadow casting for every renderer below unit, including unit's own; shadow
            // receiving is left unchanged.
            renderers[i].shadowCastingMode = ShadowCastingMode.Off;
        }
    }

    //加载assetbundle开关
    public static bool LoadAssetBundleFromFile()
    {
        return true;
    }
    public static void RemoveChildContainName(GameObject parent, string childName)
    {
        // Counts down, so indices stay valid; Destroy is deferred to the end of the frame anyway.
        // Any child whose name contains childName, case-sensitively, is destroyed.
        for (int i = parent.transform.childCount - 1; i >= 0; i--)
        {
            if (parent.transform.GetChild(i).name.Contains(childName))
            {
                UnityEngine.Object.Destroy(parent.transform.GetChild(i).gameObject);
            }
        }
    }

    public static string[] GetCommandlineArgs()
    {
        return System.Environment.GetCommandLineArgs();
    }

    //获取android 的intent 的字符串数据
    public static string GetIntentExtraString(string key)
    {
        string content = string.Empty;

        // Android only: reads the current activity's launch intent through JNI, and each using
        // block releases its Java reference.
        using (AndroidJavaClass classPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        using (AndroidJavaObject objActivity = classPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
        using (AndroidJavaObject objIntent = objActivity.Call<AndroidJavaObject>("getIntent"))
        {
            bool hasExtra = objIntent.Call<bool>("hasExtra", key);
            if (hasExtra == true)
            {
                using (AndroidJavaObject objBundle = objIntent.Call<AndroidJavaObject>("getExtras"))
                {
                    // content stays empty when the key is absent. getString can still return null
                    // when the extra exists with a non-string value.
                    content = objBundle.Call<string>("getString", key);
                }
            }
        }
        GSELog.LogImpt("GetIntentExtraString " + key + ": " + content);

        return content;
    }

    public static int GetLuaMem()
    {
        // Converts Lua's KB count to whole megabytes with truncation, so 2047 KB gives 1.
        return GSEG.LuaScriptMgr.GetGCTotalMemKB() / 1024 ;
    }

    public static uint GetMonoUsedSize()
    {
        // Bytes to whole megabytes, truncated.
        return UnityEngine.Profiling.Profiler.GetMonoUsedSize() / 1024 / 1024;
    }
    //获取系统使用的语言
    public static int GetSystemLangage()
    {
        // Unity's SystemLanguage enum value as an int.
        return (int)Application.systemLanguage;
    }

    public static int GetLanguageType()
    {
        return StringMapUtil.CurLanguageType;
    }

    public static void SetLanguageType(int type)
    {
        StringMapUtil.CurLanguageType = type;
    }

    public static int GetLanguageTypeByIndex(int index)
    {
        // index must be within VaildLanguageList, or the indexer throws.
        return StringMapUtil.VaildLanguageList[index].code;
    }

    //转换地域代码到语言的index
    public static int GetLanguageIndexByType(int type)
    {
        for(int i=0;i<StringMapUtil.VaildLanguageList.Count;i++)
        {
            if(StringMapUtil.VaildLanguageList[i].code == type)
            {
                return i;
            }
        }
        // Unknown codes map to index 0, the same as the first language in the list.
        return 0;
    }

    public static int GetCachedUnitGOCount()
    {
        return BGResCacheManager.Instance.GetCachedUnitGOCount();
    }

    public static int GetCachedEfxGOInstCount()
    {
        return BGResCacheManager.Instance.GetCachedEfxGOInstCount();
    }
    public static int BGObjectPoolGetCountByType(int restype)
    {
        return BGObjectPoolManager.Instance.GetCountByType(restype);
    }

    public static int BGObjectPoolGetPoolCountByType(int restype)
    {
        return BGObjectPoolManager.Instance.GetPoolCountByType(restype);
    }

    public static BGPoolRecycleInfo BGObjectPoolGetRecycleInfo()
    {
        return BGObjectPoolManager.Instance.GetRecycleInfo();
    }

    public static bool BGObjectPoolCheckRecycleDone()
    {
        return BGObjectPoolManager.Instance.CheckRecycleDone();
    }

    public static void BGObjectPoolResetRecycleInfo()
    {
        BGObjectPoolManager.Instance.ResetRecycleInfo();
    }

    //核武器
    public static void KillAllDoTweenAnimation()
    {
        // Kills every running DOTween tween in the process, including tweens started by unrelated
        // systems.
        DOTween.KillAll();
    }

    //设置Animator的开关
    public static void AnimatorEnable(Animator animator, bool enable)
    {
        if (animator != null)
        {
            animator.enabled = enable;
        }
    }

    public static void LanguageRestart()
    {
        // The restart flag is set before the U1Main lookup, so IsGameRestart reports true even
        // when no restart is triggered.
        isRestart = true;
        GameObject sceneObj = GameObject.Find("/u1main/");
        if (sceneObj == null)
        {
            return;
        }
        U1Main sceneInfo = sceneObj.GetComponent<U1Main>();
        if (sceneInfo == null)
        {
            return;
        }
        sceneInfo.OnGameRestart();
    }

    public static void ApplicationQuit()
    {
        UnityEngine.Application.Quit();

    }
    //启动外部进程
    public static void StartProcess(string fileName, string args)
    {
        // Relative names resolve against the process's current directory. The working directory
        // becomes the executable's folder, and no shell is used, so fileName must be an executable
        // rather than a document.
        string fullPath = Path.GetFullPath(fileName);
        ProcessStartInfo info = new ProcessStartInfo();
        info.FileName = fullPath;
        if (args.Length > 0)
        {
            info.Arguments = args;
        }
        info.UseShellExecute = false;
        info.WorkingDirectory = Path.GetDirectoryName(fullPath);
        Process proc = Process.Start(info);
    }

    public static void Alarm()
    {
        // Android only, through GSEJavaBridge; the named Java class and method must exist in the
        // built app.
        GSEJavaBridge.CallStaticVoidMethod("com.jaltenex.gse.AndroidUtil", "deviceVibrate");
    }

    public static void OpenURL(string url)
    {
        Application.OpenURL(url);
    }

    public static void ApplicationRestart()
    {
        // Sets the same flag as LanguageRestart before asking the Java side to restart the
        // activity.
        isRestart = true;
        GSEJavaBridge.CallStaticVoidMethod("com.jaltenex.gse.AndroidUtil", "restartActivity");
    }

    /// <summary>
    /// Set by LanguageRestart and ApplicationRestart and never cleared in this class; IsGameRestart
    /// reads it.
    /// </summary>
    static bool isRestart = false;
    public static bool IsGameRestart()
    {
        return isRestart;
    }

    public static void SetFixedTimeStep(float step)
    {
        // Sets the physics step in seconds; 0.02 means 50 fixed updates per second.
        Time.fixedDeltaTime = step;
    }

    public static void EnableBehaviour(GameObject node, string compName, bool enable)
    {
        if (node == null)
            return;

        // Looks up the component by type name. A component that is not a Behaviour, such as a
        // Renderer, casts to null and is ignored.
        Behaviour comp = node.GetComponent(compName) as Behaviour;
        if (comp != null)
        {
            comp.enabled = enable;
        }
    }

    public static void SetSceneCubemap(string assetPath)
    {
        Cubemap cubemap = BGObjectPoolManager.Instance.LoadAsset<Cubemap>(assetPath, false);
        //这个函数的功能和开关MobileSkyBox类似 MobileSkyBox控制了setAmbient + cubemap
        RenderSettings.defaultReflectionMode = UnityEngine.Rendering.DefaultReflectionMode.Custom;
        // Custom mode is what makes customReflection take effect. RemoveSceneCubemap clears the
        // cubemap but leaves the mode Custom.
        RenderSettings.customReflection = cubemap;
    }

    public static void RemoveSceneCubemap()
    {
        RenderSettings.customReflection = null;
    }

    public static void AutoSetDisplayQuality()
    {
        try
        {
            // Only the test prefab is spawned here. When spawning returns null or throws, the Lua
            // quality routine is called with a fixed default score instead.
            var DevicePerformTest = BGObjectPoolManager.Instance.Instantiate("Prefab/UIPrefab/UIGraphicTest/DevicePerformTest", BGPoolEntry.ResType.RT_Unknown);
            if (DevicePerformTest == null)
            {
                GSEG.LuaScriptMgr.CallLuaModuleFunction("U1GameInit.AutoSetQuality", new WELLANOPerformTestUtil.DeviceScore(200, 0, WELLANOPerformTestUtil.DeviceScore.PipeType.PT_Unknown, 2000f)); // 200 - treasure map caculate
            }
        }
        catch (Exception e)
        {
            UnityEngine.Debug.LogError(e.ToString());
            GSEG.LuaScriptMgr.CallLuaModuleFunction("U1GameInit.AutoSetQuality", new WELLANOPerformTestUtil.DeviceScore(200, 0, WELLANOPerformTestUtil.DeviceScore.PipeType.PT_Unknown, 2000f)); // 200 - treasure map caculate
        }
    }

    public static float GetBatteryLevel()
    {
        // Returns 0–1, or -1 when the platform cannot report a battery level.
        return SystemInfo.batteryLevel;
    }
    public static int GetBatteryStatus()
    {
        // BatteryStatus as an int: 0 unknown, 1 charging, 2 discharging, 3 not charging, 4 full.
        return (int)SystemInfo.batteryStatus;
    }

    public static void SetUnitResQualityLevel(int level)
    {
        BGResCacheManager.Instance.SetUnitResQualityLevel(level);
    }

    public static void SetEfxResQualityLevel(int level)
    {
        BGResCacheManager.Instance.SetEfxResQualityLevel(level);
    }

    public static void ShowCustomString(string key, string content)
    {
        FPSPrinter.AddCustomString(key, content);
    }

    public static bool IsSupportTextureFormat(int type)
    {
        // The int is cast to TextureFormat without validation.
        return SystemInfo.SupportsTextureFormat((TextureFormat)type);
    }

    public static string EnSpace2NoBreakSpace(string input)
    {
        // Replacing ordinary spaces with U+00A0 stops text layout from breaking lines at them.
        return input.Replace(" ", "\u00A0");
    }

    public static void EnableMultiSameBuff(int enable)
    {
        // Only exactly 1 enables; any other value, including 2, disables.
        BGResCacheManager.Instance.multiSameBuff = enable == 1;
    }

    public static void LimitedBuffSameTime( int limit)
    {
        BGResCacheManager.Instance.limitedBuffSameTime = limit;
    }

    public static void EnableMaxEfxLimit(int limit)
    {
        //如果是-1则无限制
        if (limit < 0)
        {
            // Any negative limit, not only -1, becomes Int32.MaxValue.
            limit = Int32.MaxValue;
        }
        BGResCacheManager.Instance.maxSameEfxLimit = limit;
    }

    public static void StartHuaweiOpSync()
    {
        // Runs only when GetGameChannel matches the fixed channel name, compared without regard to
        // case; the two methods below use the same check.
        if (GetGameChannel().Equals("huawei", StringComparison.OrdinalIgnoreCase))
        {
            HuaweiOptimizer.Instance.StartSync();
        }
    }

    public static void StopHuaweiOpSync()
    {
        if (GetGameChannel().Equals("huawei", StringComparison.OrdinalIgnoreCase))
        {
            HuaweiOptimizer.Instance.StopSync();
        }
    }

    public static void UpdateHuaweiOpInfo(string key, string value)
    {
        if (GetGameChannel().Equals("huawei", StringComparison.OrdinalIgnoreCase))
        {
            // Unknown keys are ignored. Values are parsed with Convert, so text that is not a
            // valid number or boolean throws a FormatException.
            switch (key)
            {
                case "sceneID":
                    HuaweiOptimizer.gameStateInfo.sceneID = Convert.ToInt32(value);
                    break;
                case "level":
                    HuaweiOptimizer.gameStateInfo.level = Convert.ToInt32(value);
                    break;
                case "fps":
                    HuaweiOptimizer.gameStateInfo.fps = Convert.ToDouble(value);
                    break;
                case "objectCount":
                    HuaweiOptimizer.gameStateInfo.objectCount = Convert.ToInt32(value);
                    break;
                case "effect":
                    HuaweiOptimizer.gameStateInfo.effect = Convert.ToInt32(value);
                    break;
                case "safePowerMode":
                    HuaweiOptimizer.gameStateInfo.safePowerMode = Convert.ToBoolean(value);
                    break;
                case "latency":
                    HuaweiOptimizer.gameStateInfo.latency = Convert.ToInt32(value);
                    break;
                case "loading":
                    HuaweiOptimizer.gameStateInfo.loading = Convert.ToBoolean(value);
                    break;
                case "updatebycsharp":
                    HuaweiOptimizer.updateByCSharp = Convert.ToBoolean(value);
                    break;
            }
        }
    }

    public static void SetAmbient(string color)
    {
        SceneInfoLoader.SetAmbientColor(color);
    }

    public static void SceneEffectQuality(int quality)
    {
        SceneInfoLoader.SetSceneEffect(quality);
    }

    public static void SetCrashWord(string s)
    {
        UILuaCrashEditorWnd.Instance().SetCrashMsg(s);
    }

    /// <summary>
    /// Set by StartUseTouchAnxis and cleared by StopUseTouchAnxis; while it is false, GetAxis
    /// returns zero.
    /// </summary>
    public static bool s_bUseTouchAnxis = false;
    /// <summary>
    /// Last axis pushed by touch input. It is kept after StopUseTouchAnxis but not reported.
    /// </summary>
    public static Vector2 s_anxis = Vector2.zero;

    public static void StartUseTouchAnxis(Vector2 anxis)
    {
        s_bUseTouchAnxis = true;
        s_anxis = anxis;
    }

    public static void StopUseTouchAnxis()
    {
        s_bUseTouchAnxis = false;
    }

    public static void UpdateTouchAnxis(Vector2 newAxis)
    {
        // Updates the stored axis even when touch input is not active; a later StartUseTouchAnxis
        // overwrites it anyway.
        s_anxis = newAxis;
        
    }

    public static void GetAxis(out float hor, out float ver)
    {
        if (s_bUseTouchAnxis)
        {
            hor = s_anxis.x;
            ver = s_anxis.y;
        }
        else
        {
            hor = 0;
            ver = 0;
        }
    }

    public static void FlyFontMgrRelease()
    {
        // Releases the fly-font manager on the UI camera; without a UI camera or manager nothing
        // happens.
        GameObject cameraObj = U1SceneObjs.UICamera;
        if (cameraObj != null)
        {
            UIBattleFlyFontMgr_NEW flyFontMgr = cameraObj.transform.GetComponent<UIBattleFlyFontMgr_NEW>();
            if (flyFontMgr != null)
            {
                flyFontMgr.Release();
            }
        }
    }

    public static RaycastHit[] RaycastObjs(Camera camera, Vector2 screenPos, float maxDistance)
    {
        Ray ray = camera.ScreenPointToRay(screenPos);
        // RaycastAll returns an array that is empty when nothing is hit, in no guaranteed order.
        var hits = Physics.RaycastAll(ray, maxDistance);
        if (hits != null)
        {
            return hits;
        }

        return null;
    }

    public static void EnableCamera(string cameraPath, bool enable, string depName)
    {
        if (string.IsNullOrEmpty(cameraPath))
        {
            GSELog.LogImpt("Camera path null! Dep by " + depName);
            return;
        }

        // The path goes to GameObject.Find, so the camera object must be active to be found.
        GameObject cameraObj = GameObject.Find(cameraPath);
        if (cameraObj == null)
        {
            GSELog.LogImpt("Can't find Camera " + cameraPath + " dep by " + depName);
            return;
        }

        AutoManageCamera comp = cameraObj.GetComponent<AutoManageCamera>();
        if (comp == null)
        {
            comp = cameraObj.AddComponent<AutoManageCamera>();
        }

        // AutoManageCamera is added on first use and receives the request together with depName.
        comp.EnableCamera(enable, depName);
    }

    public static void EnableCameraByRef(Camera camera, bool enable, string depName)
    {
        if (camera==null)
        {
            GSELog.LogImpt("Camera path null! Dep by " + depName);
            return;
        }

        AutoManageCamera comp = camera.GetComponent<AutoManageCamera>();
        if (comp == null)
        {
            comp = camera.gameObject.AddComponent<AutoManageCamera>();
        }

        comp.EnableCamera(enable, depName);
    }
    public static void DebugNavigationCrowdPath(bool enable)
    {
        WELRODEX.CSNavigation.drawPath = enable;
    }

    /// <summary>
    /// Rebinds a timeline's tracks by stream name. exchangeCode 1 binds track name to exchangeObj's
    /// CinemachineBrain; code 2 clones the local hero, strips the copy down to its Animator and
    /// binds that copy. Every call that passes the name check sets UICameratransfer.isPlayTimeline
    /// to true.
    /// </summary>
    public static void SetTimelineBinding( GameObject timeline, int exchangeCode, string name, GameObject exchangeObj)
    {
        if (string.IsNullOrEmpty(name))
        {
            GSELog.LogImpt("输入的name不符合");
            return;
        }
        UnityEngine.Playables.PlayableDirector pairingPd = timeline.GetComponent<UnityEngine.Playables.PlayableDirector>();
        Dictionary<string, UnityEngine.Playables.PlayableBinding> playableBindingList = new Dictionary<string, UnityEngine.Playables.PlayableBinding>();
        // Output bindings are indexed by stream name; with duplicate names only the first binding
        // is kept.
        foreach (UnityEngine.Playables.PlayableBinding binding in pairingPd.playableAsset.outputs)
        {
            if (!playableBindingList.ContainsKey(binding.streamName))
            {
                playableBindingList.Add(binding.streamName, binding);
            }
        }
        if (exchangeCode == 1)
        {
            // name must be a track in the timeline here, since the dictionary indexer throws on a
            // missing key.
            pairingPd.SetGenericBinding(playableBindingList[name].sourceObject, exchangeObj.GetComponent<Cinemachine.CinemachineBrain>());
        }
        else if (exchangeCode == 2)
        {
            int heroNetID = BattleLogicUtil.GetHeroNetID(BattleLogicUtil.myTeamIdx);
            int instIdByNetID = BGObjectInstanceIDManager.GetInstance().GetInstIDByNetID(heroNetID);
            GameObject objectByInstanceID = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(instIdByNetID);
            // The clone copies the live hero with all its components. Every component other than
            // the Animator is then destroyed, deferred to the end of the frame.
            GameObject o = GameObject.Instantiate(objectByInstanceID) as GameObject;
            // Moves the copy to layer 0, except for the halo effect nodes.
            FindObjectsSetLayer(o);
            Component[] components = o.GetComponents<Component>();
            for (int i = 0; i < components.Length; i++)
            {
                if (components[i].GetType() != typeof(UnityEngine.Animator))
                {
                    GameObject.Destroy(components[i]);
                }
            }
            // The copy takes exchangeObj's place: same parent, with zero local position and
            // rotation.
            o.transform.SetParent(exchangeObj.transform.parent);
            o.transform.localPosition = Vector3.zero;
            o.transform.localRotation = Quaternion.identity;
            if (playableBindingList.ContainsKey(name))
            {
                pairingPd.SetGenericBinding(playableBindingList[name].sourceObject, o.GetComponent<Animator>());
            }
            if (playableBindingList.ContainsKey("HeroAniTrack"))
            {
                UnityEngine.Timeline.PlayableTrack playableTrack = playableBindingList["HeroAniTrack"].sourceObject as UnityEngine.Timeline.PlayableTrack;
                var gameAnimator = o.GetComponent<Animator>();
                if (gameAnimator != null)
                {
                    var clips = playableTrack.GetClips();
                    foreach (var item in clips)
                    {
                        U2_AnimatorPlayableAsset playableAsset = item.asset as U2_AnimatorPlayableAsset;
                        // Each clip's asset is cast to U2_AnimatorPlayableAsset and pointed at the
                        // copy's Animator through an ExposedReference default value. Every clip on
                        // HeroAniTrack is therefore expected to be of that type.
                        playableAsset._selfAnimator = new UnityEngine.ExposedReference<Animator>() { defaultValue = gameAnimator };
                    }
                }
            }
        }
        UICameratransfer.isPlayTimeline = true;
    }

    /// <summary>
    /// Sets layer 0 on obj and its descendants, skipping any child named ui_fx_halo_player together
    /// with its whole subtree. obj itself keeps its layer if it has that name, but its children are
    /// still processed.
    /// </summary>
    private static void FindObjectsSetLayer(GameObject obj)
    {
        int i = 0;
        if (obj.name != "ui_fx_halo_player")
        {
            obj.gameObject.layer = 0;
        }
        for (; i < obj.transform.childCount; ++i)
        {
            Transform trans = obj.transform.GetChild(i);
            if (trans.name != "ui_fx_halo_player")
            {
                if (trans.childCount > 0)
                {
                    FindObjectsSetLayer(trans.gameObject);
                }
                else
                {
                    trans.gameObject.layer = 0;
                }
            }
        }
    }

    public static bool IsExistTimeline(UnityEngine.Playables.PlayableDirector playableDirector)
    {
        if (playableDirector != null)
        {
            bool isPlayTimeline = true;
            // Sets the shared isPlayTimeline flag to whether a director was passed, and returns
            // that same value.
            UICameratransfer.isPlayTimeline = isPlayTimeline;
            return isPlayTimeline;
        }
        UICameratransfer.isPlayTimeline = false;
        return false;
    }

    public static void OpenOrCloseCullingMask(GameObject cameraObj, bool isOpen)
    {
        Camera camera = cameraObj.GetComponent<Camera>();
        int layer = LayerMask.NameToLayer("Unit");
        if (camera != null)
        {
            if (isOpen)
            {
                // isOpen true removes the Unit layer from the camera's culling mask, hiding units;
                // false adds the layer back.
                camera.cullingMask &= ~(1 << layer);
            }
            else
            {
                camera.cullingMask |= 1 << layer;
            }
        }
    }

    public static void ResetWaypoint(Transform waypoint, Vector3 cameraPosition)
    {
        Cinemachine.CinemachineSmoothPath path = waypoint.GetComponent<Cinemachine.CinemachineSmoothPath>();
        if (path != null)
        {
            // Waypoints are local to the path, so the camera's world position is converted into
            // the waypoint transform's space. The first waypoint is always moved, and the last one
            // is moved too only when there are more than two waypoints.
            path.m_Waypoints[0].position = waypoint.InverseTransformPoint(cameraPosition);
            if (path.m_Waypoints.Length > 2)
            {
                path.m_Waypoints[path.m_Waypoints.Length - 1].position = waypoint.InverseTransformPoint(cameraPosition);
            }
        }
    }

    public static TimeLineMsg GetTimelineMsgInfo()
    {
        return TimelineMsgManager.GetInstance().PopMsg();
    }

    public static void CloseTimelineRewind()
    {
        TimelineMsgManager.GetInstance().SetTimelineTrigger();
    }

    public static void DestroyCloneObj(GameObject obj)
    {
        // DestroyImmediate removes the object at once rather than at the end of the frame, so
        // references to it are invalid right after the call.
        GameObject.DestroyImmediate(obj);
    }

    /// <summary>
    /// Appends a loaded material as an extra slot on the first SkinnedMeshRenderer below tagTran.
    /// Reading .materials returns instanced copies, so the existing slots become per-renderer
    /// instances. Returns the loaded asset, or null when loading fails.
    /// </summary>
    public static Material AddMatToSkinnedMeshRenderer(Transform tagTran, string matPath)
    {
        SkinnedMeshRenderer skm = tagTran.GetComponentInChildren<SkinnedMeshRenderer>();
        if (skm == null)
        {
            return null;
        }

        Material addMat = CreateResource(matPath) as Material;
        if (addMat != null)
        {
            int oldMatLength = skm.materials.Length;
            Material[] newMat = new Material[oldMatLength + 1];
            skm.materials.CopyTo(newMat, 0);
            newMat[oldMatLength] = addMat;
            skm.materials = newMat;
        }

        return addMat;
    }

    public static void DelMatToSkinnedMeshRenderer(Transform tagTran, string matName)
    {
        SkinnedMeshRenderer skm = tagTran.GetComponentInChildren<SkinnedMeshRenderer>();
        if (skm == null)
        {
            return;
        }

        int j = 0;
        // Instanced materials carry the " (Instance)" suffix, so matName is given as the asset
        // name without it.
        matName = matName + " (Instance)";
        int oldMatLength = skm.materials.Length;
        int newMatLength = oldMatLength - 1;
        Material[] newMat = new Material[newMatLength];
        for (int i = 0; i < oldMatLength; i++)
        {
            // The new array has one slot fewer. Materials whose name differs are copied in order
            // until it is full, so materials A, B, C with matName B give A, C.
            if (skm.materials[i].name != matName && j != newMatLength)
            {
                newMat[j++] = skm.materials[i];
            }
        }
        skm.materials = newMat;
    }
}
