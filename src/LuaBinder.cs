/*
 * Registers Lua bindings for wrapped C# types on demand, one type per call. Bind takes a Lua state
 * pointer and a type name without its Wrap suffix. It skips the name if it is null or already
 * recorded in the static wrapList; otherwise it records the name, appends "Wrap", and dispatches
 * through a string switch to the matching static Register(L) method. wrapList is the only state,
 * and every caller and every Lua state share it, so each name is registered once unless the list
 * is changed from outside. Names with no matching label are still recorded but register nothing.
 */
using LuaInterface;
using System.Collections.Generic;
using U1;
/// <summary>
/// Static, so Bind is called without an instance and all calls share the one wrapList below. The
/// class keeps no reference to any Lua state; it only forwards the pointer it is given.
/// </summary>
public static class LuaBinder{
	/// <summary>
	/// Holds the bare names passed to Bind, in call order, e.g. "Camera" rather than "CameraWrap".
	/// A name is added before the switch runs, so the list also holds names that matched no label
	/// and names whose Register call threw. The list is public and not tied to any state pointer:
	/// after "Camera" is bound for one Lua state, a later Bind of "Camera" for a different state
	/// returns early. Removing an entry, or clearing the list, lets that name be registered again.
	/// </summary>
	public static List<string> wrapList = new List<string>();
	/// <summary>
	/// L is handed unchanged to the chosen Register method; this method never reads it. type must
	/// be the bare name: a caller that already appends the suffix, such as "CameraWrap", ends up
	/// testing "CameraWrapWrap" and registers nothing. Called with only L, type defaults to null
	/// and the method returns without recording anything.
	/// </summary>
	public static void Bind(System.IntPtr L, string type = null)
	{
		// List.Contains uses string equality, which is ordinal and case-sensitive, and scans the
		// list from the start, so each check costs time in proportion to the number of names
		// already bound. An empty string is not null, so it passes this check, is recorded, and
		// becomes "Wrap", which matches no label.
		if (type == null || wrapList.Contains(type))
		{
			// This early return makes repeated Bind calls for the same name cheap and free of side
			// effects, because Register is not called a second time for that name.
			return;
		}
		// Recording comes before the dispatch, so a Register call that throws leaves the name in
		// wrapList, and every later Bind for it returns at the check above without retrying. Any
		// Bind call for the same name made while its registration is still running also returns
		// early.
		wrapList.Add(type);
		// Appending happens after recording, so wrapList keeps bare names while the switch labels
		// carry the suffix. Worked through: Bind(L, "Camera") passes the check, stores "Camera",
		// builds "CameraWrap" and runs the CameraWrap case; a second Bind(L, "Camera") stops at
		// the early return.
		type += "Wrap";
		// The switch has no default branch, so a name with no label falls out silently, with no
		// error, no log and nothing registered. C# rejects duplicate constant labels, so each
		// spelled name leads to one Register call. To add a type, write a new case whose label is
		// the exact wrapper class name.
		switch (type)
		{
			// Each label is the wrapper class name verbatim, including its mixed casing, so the
			// caller must pass "AkBankU1" exactly for this case to match.
			case "AkBankU1Wrap":
			AkBankU1Wrap.Register(L);
			break;
			case "AnimationBlendModeWrap":
			AnimationBlendModeWrap.Register(L);
			break;
			case "AnimationClipWrap":
			AnimationClipWrap.Register(L);
			break;
			case "AnimationStateWrap":
			AnimationStateWrap.Register(L);
			break;
			// Each call registers only the one type it names: AnimationWrap, AnimationStateWrap
			// and AnimationClipWrap each need their own Bind call through this method. The order
			// of the labels has no effect on which case is taken.
			case "AnimationWrap":
			AnimationWrap.Register(L);
			break;
			case "AnimatorClipInfoWrap":
			AnimatorClipInfoWrap.Register(L);
			break;
			case "AnimatorStateInfoWrap":
			AnimatorStateInfoWrap.Register(L);
			break;
			case "AnimatorTransitionInfoWrap":
			AnimatorTransitionInfoWrap.Register(L);
			break;
			case "AnimatorWrap":
			AnimatorWrap.Register(L);
			break;
			case "AppConstWrap":
			AppConstWrap.Register(L);
			break;
			case "ApplicationWrap":
			ApplicationWrap.Register(L);
			break;
			case "AssetBundleCreateRequestWrap":
			AssetBundleCreateRequestWrap.Register(L);
			break;
			case "AssetBundleManifestWrap":
			AssetBundleManifestWrap.Register(L);
			break;
			case "AssetBundleRequestWrap":
			AssetBundleRequestWrap.Register(L);
			break;
			case "AssetBundleWrap":
			AssetBundleWrap.Register(L);
			break;
			case "AsyncOperationWrap":
			AsyncOperationWrap.Register(L);
			break;
			case "AsyncPoolCreateObjectRequestWrap":
			AsyncPoolCreateObjectRequestWrap.Register(L);
			break;
			case "AsyncPoolLoadAssetRequestWrap":
			AsyncPoolLoadAssetRequestWrap.Register(L);
			break;
			case "AudioClipWrap":
			AudioClipWrap.Register(L);
			break;
			case "AudioListenerPosSettingWrap":
			AudioListenerPosSettingWrap.Register(L);
			break;
			case "AudioSourceWrap":
			AudioSourceWrap.Register(L);
			break;
			case "BattleCameraControllerWrap":
			BattleCameraControllerWrap.Register(L);
			break;
			case "BattleLogicUtilWrap":
			BattleLogicUtilWrap.Register(L);
			break;
			case "BehaviourWrap":
			BehaviourWrap.Register(L);
			break;
			case "BGAssetBundleManagerWrap":
			BGAssetBundleManagerWrap.Register(L);
			break;
			case "BGBulletObjMgrWrap":
			BGBulletObjMgrWrap.Register(L);
			break;
			case "BGCUButtonClickHzWrap":
			BGCUButtonClickHzWrap.Register(L);
			break;
			case "BGCUCompCacheWrap":
			BGCUCompCacheWrap.Register(L);
			break;
			case "BGCUCountDownWrap":
			BGCUCountDownWrap.Register(L);
			break;
			case "BGCUDoTweenAnimationWrap":
			BGCUDoTweenAnimationWrap.Register(L);
			break;
			case "BGCUDroneControllerWrap":
			BGCUDroneControllerWrap.Register(L);
			break;
			case "BGCUHeroDisplayWrap":
			BGCUHeroDisplayWrap.Register(L);
			break;
			case "BGCUInputNavigatorWrap":
			BGCUInputNavigatorWrap.Register(L);
			break;
			case "BGCUMessageProcessorWrap":
			BGCUMessageProcessorWrap.Register(L);
			break;
			case "BGCUSetNodeColorWrap":
			BGCUSetNodeColorWrap.Register(L);
			break;
			case "BGCUSetNodeScaleWrap":
			BGCUSetNodeScaleWrap.Register(L);
			break;
			case "BGCUUnitDebugRendererWrap":
			BGCUUnitDebugRendererWrap.Register(L);
			break;
			case "BGLoadedAssetBundleWrap":
			BGLoadedAssetBundleWrap.Register(L);
			break;
			case "BGObjectInstanceIDManagerWrap":
			BGObjectInstanceIDManagerWrap.Register(L);
			break;
			case "BGObjectPoolManagerWrap":
			BGObjectPoolManagerWrap.Register(L);
			break;
			case "BGPoolRecycleInfoWrap":
			BGPoolRecycleInfoWrap.Register(L);
			break;
			case "BlendWeightsWrap":
			BlendWeightsWrap.Register(L);
			break;
			case "BoxCollider2DWrap":
			BoxCollider2DWrap.Register(L);
			break;
			case "BoxColliderWrap":
			BoxColliderWrap.Register(L);
			break;
			case "BulletConfWrap":
			BulletConfWrap.Register(L);
			break;
			case "CameraClearFlagsWrap":
			CameraClearFlagsWrap.Register(L);
			break;
			case "CameraWrap":
			CameraWrap.Register(L);
			break;
			case "CanvasGroupWrap":
			CanvasGroupWrap.Register(L);
			break;
			case "CanvasWrap":
			CanvasWrap.Register(L);
			break;
			case "CaptureScreenUtilWrap":
			CaptureScreenUtilWrap.Register(L);
			break;
			case "Cinemachine_CinemachineBrainWrap":
			Cinemachine_CinemachineBrainWrap.Register(L);
			break;
			case "Collider2DWrap":
			Collider2DWrap.Register(L);
			break;
			case "ColliderWrap":
			ColliderWrap.Register(L);
			break;
			case "ColorWrap":
			ColorWrap.Register(L);
			break;
			case "ComponentWrap":
			ComponentWrap.Register(L);
			break;
			case "ControllerSwitchWrap":
			ControllerSwitchWrap.Register(L);
			break;
			case "CSArmorEffectModWrap":
			CSArmorEffectModWrap.Register(L);
			break;
			case "CSCAIBehaviorTreeDescWrap":
			CSCAIBehaviorTreeDescWrap.Register(L);
			break;
			case "CSCBornAttrWrap":
			CSCBornAttrWrap.Register(L);
			break;
			case "CSCBuffCDescWrap":
			CSCBuffCDescWrap.Register(L);
			break;
			case "CSCBuffCEfxDescWrap":
			CSCBuffCEfxDescWrap.Register(L);
			break;
			case "CSCBuffDisplayCDescWrap":
			CSCBuffDisplayCDescWrap.Register(L);
			break;
			case "CSCBuffEffectDescWrap":
			CSCBuffEffectDescWrap.Register(L);
			break;
			case "CSCBuffMapDescWrap":
			CSCBuffMapDescWrap.Register(L);
			break;
			case "CSCBuffMapTargetBuffWrap":
			CSCBuffMapTargetBuffWrap.Register(L);
			break;
			case "CSCBuffSDescWrap":
			CSCBuffSDescWrap.Register(L);
			break;
			// Labels keep the wrapper class spelling exactly as written, so the caller must pass
			// "CSCCommnanderSkillSDesc" with that spelling for this case to match. The same holds
			// for every other label, e.g. "CSCVaildLanguageDesc" below.
			case "CSCCommnanderSkillSDescWrap":
			CSCCommnanderSkillSDescWrap.Register(L);
			break;
			case "CSCEquipDescWrap":
			CSCEquipDescWrap.Register(L);
			break;
			case "CSCExtEfxOneWrap":
			CSCExtEfxOneWrap.Register(L);
			break;
			case "CSCFixFunctionDescWrap":
			CSCFixFunctionDescWrap.Register(L);
			break;
			case "CSCGameDBWrap":
			CSCGameDBWrap.Register(L);
			break;
			case "CSCItemOneWrap":
			CSCItemOneWrap.Register(L);
			break;
			case "CSCMapTriggerCondWrap":
			CSCMapTriggerCondWrap.Register(L);
			break;
			case "CSCMapTriggerDescWrap":
			CSCMapTriggerDescWrap.Register(L);
			break;
			case "CSCMapTriggerFuncWrap":
			CSCMapTriggerFuncWrap.Register(L);
			break;
			case "CSCNeutralUnitDescWrap":
			CSCNeutralUnitDescWrap.Register(L);
			break;
			case "CSCNPCDescWrap":
			CSCNPCDescWrap.Register(L);
			break;
			case "CSCPetDescWrap":
			CSCPetDescWrap.Register(L);
			break;
			case "CSCSceneCDescWrap":
			CSCSceneCDescWrap.Register(L);
			break;
			case "CSCSceneDescWrap":
			CSCSceneDescWrap.Register(L);
			break;
			case "CSCSceneElementDescWrap":
			CSCSceneElementDescWrap.Register(L);
			break;
			case "CSCSkillCDescWrap":
			CSCSkillCDescWrap.Register(L);
			break;
			case "CSCSkillCExtEfxDescWrap":
			CSCSkillCExtEfxDescWrap.Register(L);
			break;
			case "CSCSkillLevelDescWrap":
			CSCSkillLevelDescWrap.Register(L);
			break;
			case "CSCSkillMapDescWrap":
			CSCSkillMapDescWrap.Register(L);
			break;
			case "CSCSkillMapTargetSkillWrap":
			CSCSkillMapTargetSkillWrap.Register(L);
			break;
			case "CSCSkillSDescWrap":
			CSCSkillSDescWrap.Register(L);
			break;
			case "CSCSkillStageDescWrap":
			CSCSkillStageDescWrap.Register(L);
			break;
			case "CSCStringKVMapDescWrap":
			CSCStringKVMapDescWrap.Register(L);
			break;
			case "CSCSummonUnitSDescWrap":
			CSCSummonUnitSDescWrap.Register(L);
			break;
			case "CSCTestConfWrap":
			CSCTestConfWrap.Register(L);
			break;
			case "CSCUIPrefabWordDescWrap":
			CSCUIPrefabWordDescWrap.Register(L);
			break;
			case "CSCUIWordTipsDescWrap":
			CSCUIWordTipsDescWrap.Register(L);
			break;
			case "CSCUnitAttrDescWrap":
			CSCUnitAttrDescWrap.Register(L);
			break;
			case "CSCUnitBornStageCDescWrap":
			CSCUnitBornStageCDescWrap.Register(L);
			break;
			case "CSCUnitCDescWrap":
			CSCUnitCDescWrap.Register(L);
			break;
			case "CSCUnitEffectCDescWrap":
			CSCUnitEffectCDescWrap.Register(L);
			break;
			case "CSCUnitSDescWrap":
			CSCUnitSDescWrap.Register(L);
			break;
			case "CSCUnitSkinCDescWrap":
			CSCUnitSkinCDescWrap.Register(L);
			break;
			case "CSCUnitTipsDescWrap":
			CSCUnitTipsDescWrap.Register(L);
			break;
			case "CSCVaildLanguageDescWrap":
			CSCVaildLanguageDescWrap.Register(L);
			break;
			case "CSCWeaponTypeDescWrap":
			CSCWeaponTypeDescWrap.Register(L);
			break;
			// The WELRODEX_ prefix is part of the label. A bare "CSBattleObj" becomes
			// "CSBattleObjWrap", which has no case here; only "WELRODEX_CSBattleObj" reaches this
			// branch.
			case "WELRODEX_CSAttrContainerWrap":
			WELRODEX_CSAttrContainerWrap.Register(L);
			break;
			case "WELRODEX_CSBattleLuaDataWrap":
			WELRODEX_CSBattleLuaDataWrap.Register(L);
			break;
			case "WELRODEX_CSBattleObjWrap":
			WELRODEX_CSBattleObjWrap.Register(L);
			break;
			case "WELRODEX_CSBattleUnitWrap":
			WELRODEX_CSBattleUnitWrap.Register(L);
			break;
			case "WELRODEX_CSBUCBehaviacAIWrap":
			WELRODEX_CSBUCBehaviacAIWrap.Register(L);
			break;
			case "WELRODEX_CSBUCConsumeSkillCtrlWrap":
			WELRODEX_CSBUCConsumeSkillCtrlWrap.Register(L);
			break;
			case "WELRODEX_CSBUCSummonCtrlWrap":
			WELRODEX_CSBUCSummonCtrlWrap.Register(L);
			break;
			case "WELRODEX_CSBuffCtrlWrap":
			WELRODEX_CSBuffCtrlWrap.Register(L);
			break;
			case "WELRODEX_CSCInfoCheckDataWrap":
			WELRODEX_CSCInfoCheckDataWrap.Register(L);
			break;
			case "WELRODEX_CSCInfoCheckerWrap":
			WELRODEX_CSCInfoCheckerWrap.Register(L);
			break;
			case "WELRODEX_CSCLogWrap":
			WELRODEX_CSCLogWrap.Register(L);
			break;
			case "WELRODEX_CSDataUtilWrap":
			WELRODEX_CSDataUtilWrap.Register(L);
			break;
			case "WELRODEX_CSGameObjMgrWrap":
			WELRODEX_CSGameObjMgrWrap.Register(L);
			break;
			// Names with several underscore-joined parts match the same way.
			// "WELRODEX_CSGameObjMgr_AddUnitParam" gives "WELRODEX_CSGameObjMgr_AddUnitParamWrap"
			// and takes this case, while "WELRODEX_CSGameObjMgr" only selects the case just above.
			case "WELRODEX_CSGameObjMgr_AddUnitParamWrap":
			WELRODEX_CSGameObjMgr_AddUnitParamWrap.Register(L);
			break;
			case "WELRODEX_CSLuaUtilWrap":
			WELRODEX_CSLuaUtilWrap.Register(L);
			break;
			case "WELRODEX_CSMovementWrap":
			WELRODEX_CSMovementWrap.Register(L);
			break;
			case "WELRODEX_CSMultTargetsLogicWrap":
			WELRODEX_CSMultTargetsLogicWrap.Register(L);
			break;
			case "WELRODEX_CSPlayerAttrLuaDataWrap":
			WELRODEX_CSPlayerAttrLuaDataWrap.Register(L);
			break;
			case "WELRODEX_CSPlayerGameDBModifierWrap":
			WELRODEX_CSPlayerGameDBModifierWrap.Register(L);
			break;
			case "WELRODEX_CSPoint2DWrap":
			WELRODEX_CSPoint2DWrap.Register(L);
			break;
			case "WELRODEX_CSSkillInstPoolWrap":
			WELRODEX_CSSkillInstPoolWrap.Register(L);
			break;
			case "WELRODEX_CSSpellFieldMgrWrap":
			WELRODEX_CSSpellFieldMgrWrap.Register(L);
			break;
			case "WELRODEX_CSSpellfieldWrap":
			WELRODEX_CSSpellfieldWrap.Register(L);
			break;
			case "WELRODEX_CSStateCtrlWrap":
			WELRODEX_CSStateCtrlWrap.Register(L);
			break;
			case "CubemapWrap":
			CubemapWrap.Register(L);
			break;
			case "CursorWrap":
			CursorWrap.Register(L);
			break;
			case "DebuggerWrap":
			DebuggerWrap.Register(L);
			break;
			case "DeemoDelayWrap":
			DeemoDelayWrap.Register(L);
			break;
			case "DelegateWrap":
			DelegateWrap.Register(L);
			break;
			case "DevourControllerWrap":
			DevourControllerWrap.Register(L);
			break;
			case "DiableRendererShadowWrap":
			DiableRendererShadowWrap.Register(L);
			break;
			case "DisappearModeWrap":
			DisappearModeWrap.Register(L);
			break;
			case "EffectSortingControllerWrap":
			EffectSortingControllerWrap.Register(L);
			break;
			case "EnhancedUI_EnhancedScroller_EnhancedScrollerWrap":
			EnhancedUI_EnhancedScroller_EnhancedScrollerWrap.Register(L);
			break;
			// "Enum" has its own label, separate from names such as "KeyCode" or "Space". Binding
			// one of them does not bind the others through this method.
			case "EnumWrap":
			EnumWrap.Register(L);
			break;
			case "FileCacheMgrWrap":
			FileCacheMgrWrap.Register(L);
			break;
			case "FollowParentAnimPlayWrap":
			FollowParentAnimPlayWrap.Register(L);
			break;
			case "FontWrap":
			FontWrap.Register(L);
			break;
			case "GameObjectWrap":
			GameObjectWrap.Register(L);
			break;
			case "GSEAutoTestMgrWrap":
			GSEAutoTestMgrWrap.Register(L);
			break;
			case "GSEDownloadUtilWrap":
			GSEDownloadUtilWrap.Register(L);
			break;
			case "GSEFeatureVersionWrap":
			GSEFeatureVersionWrap.Register(L);
			break;
			case "GSEFileDownloaderWrap":
			GSEFileDownloaderWrap.Register(L);
			break;
			case "GSEFileUtilWrap":
			GSEFileUtilWrap.Register(L);
			break;
			case "GSEGifTextureWrap":
			GSEGifTextureWrap.Register(L);
			break;
			case "GSEImageLoadWrap":
			GSEImageLoadWrap.Register(L);
			break;
			case "GSEJavaBridgeWrap":
			GSEJavaBridgeWrap.Register(L);
			break;
			case "GSEKeyConfigWrap":
			GSEKeyConfigWrap.Register(L);
			break;
			case "GSELogBaseWrap":
			GSELogBaseWrap.Register(L);
			break;
			case "GSELogWrap":
			GSELogWrap.Register(L);
			break;
			case "GSEMonoBehaviourWrap":
			GSEMonoBehaviourWrap.Register(L);
			break;
			case "GSEPatchUnzipperWrap":
			GSEPatchUnzipperWrap.Register(L);
			break;
			// Two labels share one body, so either bare name runs the same
			// GSEPerformTestUtil_DeviceScoreWrap.Register. wrapList stores the two bare names
			// separately, so binding both names calls that Register twice on the given state.
			case "GSEPerformTestUtil_DeviceScoreWrap":
			case "WELLANOPerformTestUtil_DeviceScoreWrap":
			GSEPerformTestUtil_DeviceScoreWrap.Register(L);
			break;
			case "GSEPlatformWrap":
			GSEPlatformWrap.Register(L);
			break;
			case "GSEProfileWrap":
			GSEProfileWrap.Register(L);
			break;
			case "GSEResVerInfoWrap":
			GSEResVerInfoWrap.Register(L);
			break;
			case "GSEUrlDownloaderWrap":
			GSEUrlDownloaderWrap.Register(L);
			break;
			case "GSEVerManifestWrap":
			GSEVerManifestWrap.Register(L);
			break;
			case "GSE_GameInitConfig_GseConfWrap":
			GSE_GameInitConfig_GseConfWrap.Register(L);
			break;
			case "GSE_GameInitConfig_GseConf_HttpConfWrap":
			GSE_GameInitConfig_GseConf_HttpConfWrap.Register(L);
			break;
			// Matching is case-sensitive, so this lower-case label needs "tordetra_Helper"
			// exactly; any other casing builds a name with no case.
			case "tordetra_HelperWrap":
			tordetra_HelperWrap.Register(L);
			break;
			case "GuideMaskWrap":
			GuideMaskWrap.Register(L);
			break;
			case "IEnumeratorWrap":
			IEnumeratorWrap.Register(L);
			break;
			case "InputWrap":
			InputWrap.Register(L);
			break;
			case "KeyCodeWrap":
			KeyCodeWrap.Register(L);
			break;
			case "LightTypeWrap":
			LightTypeWrap.Register(L);
			break;
			case "LightWrap":
			LightWrap.Register(L);
			break;
			case "LineEffectControllerWrap":
			LineEffectControllerWrap.Register(L);
			break;
			case "LineEffectStateWrap":
			LineEffectStateWrap.Register(L);
			break;
			case "LineRendererWrap":
			LineRendererWrap.Register(L);
			break;
			case "LuaAnimationEventHandlerWrap":
			LuaAnimationEventHandlerWrap.Register(L);
			break;
			case "LuaARHitTestResultWrap":
			LuaARHitTestResultWrap.Register(L);
			break;
			case "LuaARUtilWrap":
			LuaARUtilWrap.Register(L);
			break;
			case "LuaDragEventHandlerWrap":
			LuaDragEventHandlerWrap.Register(L);
			break;
			case "LuaEventHandlerWrap":
			LuaEventHandlerWrap.Register(L);
			break;
			case "LuaGMUtilWrap":
			LuaGMUtilWrap.Register(L);
			break;
			case "LuaObjectUtilWrap":
			LuaObjectUtilWrap.Register(L);
			break;
			case "LuaUIUtilWrap":
			LuaUIUtilWrap.Register(L);
			break;
			case "LuaUnitUtilWrap":
			LuaUnitUtilWrap.Register(L);
			break;
			case "LuaUtilWrap":
			LuaUtilWrap.Register(L);
			break;
			case "MaterialControllerWrap":
			MaterialControllerWrap.Register(L);
			break;
			case "MaterialWrap":
			MaterialWrap.Register(L);
			break;
			case "Matrix4x4Wrap":
			Matrix4x4Wrap.Register(L);
			break;
			case "MeshRendererWrap":
			MeshRendererWrap.Register(L);
			break;
			case "MeshWrap":
			MeshWrap.Register(L);
			break;
			case "MineModelInfoLoaderWrap":
			MineModelInfoLoaderWrap.Register(L);
			break;
			case "MirrorCameraWrap":
			MirrorCameraWrap.Register(L);
			break;
			case "MonoBehaviourWrap":
			MonoBehaviourWrap.Register(L);
			break;
			case "ObjectWrap":
			ObjectWrap.Register(L);
			break;
			case "ParabolaControllerWrap":
			ParabolaControllerWrap.Register(L);
			break;
			case "ParticleSystemWrap":
			ParticleSystemWrap.Register(L);
			break;
			case "PhysicsWrap":
			PhysicsWrap.Register(L);
			break;
			case "PlayerPrefsWrap":
			PlayerPrefsWrap.Register(L);
			break;
			case "PositionVisualHelperWrap":
			PositionVisualHelperWrap.Register(L);
			break;
			case "ProjectileControllerWrap":
			ProjectileControllerWrap.Register(L);
			break;
			case "QualitySettingsWrap":
			QualitySettingsWrap.Register(L);
			break;
			case "RaycastHitWrap":
			RaycastHitWrap.Register(L);
			break;
			case "RayWrap":
			RayWrap.Register(L);
			break;
			case "RectOffsetWrap":
			RectOffsetWrap.Register(L);
			break;
			case "RectTransformUtilityWrap":
			RectTransformUtilityWrap.Register(L);
			break;
			case "RectTransformWrap":
			RectTransformWrap.Register(L);
			break;
			case "RectWrap":
			RectWrap.Register(L);
			break;
			case "RedirectParticleDirectionWrap":
			RedirectParticleDirectionWrap.Register(L);
			break;
			case "RendererWrap":
			RendererWrap.Register(L);
			break;
			case "RenderHeads_Media_AVProVideo_U1_BGCUDisplayUGUIControlWrap":
			RenderHeads_Media_AVProVideo_U1_BGCUDisplayUGUIControlWrap.Register(L);
			break;
			case "RenderModeWrap":
			RenderModeWrap.Register(L);
			break;
			case "RenderSettingsWrap":
			RenderSettingsWrap.Register(L);
			break;
			case "RenderTextureFormatWrap":
			RenderTextureFormatWrap.Register(L);
			break;
			case "RenderTextureWrap":
			RenderTextureWrap.Register(L);
			break;
			case "ResourcesWrap":
			ResourcesWrap.Register(L);
			break;
			case "RPDStateWrap":
			RPDStateWrap.Register(L);
			break;
			case "ScreenOrientationWrap":
			ScreenOrientationWrap.Register(L);
			break;
			case "ScreenWrap":
			ScreenWrap.Register(L);
			break;
			case "SendMessageOptionsWrap":
			SendMessageOptionsWrap.Register(L);
			break;
			case "SeperateCanvasRootWrap":
			SeperateCanvasRootWrap.Register(L);
			break;
			case "SeperateCanvasTextMgrWrap":
			SeperateCanvasTextMgrWrap.Register(L);
			break;
			case "SeperateCanvasTextWrap":
			SeperateCanvasTextWrap.Register(L);
			break;
			case "ShaderVariantCollectionWrap":
			ShaderVariantCollectionWrap.Register(L);
			break;
			case "ShaderWrap":
			ShaderWrap.Register(L);
			break;
			case "ShowcaseSimulatorWrap":
			ShowcaseSimulatorWrap.Register(L);
			break;
			case "ShowTextStepByStepWrap":
			ShowTextStepByStepWrap.Register(L);
			break;
			case "SimpleFramework_UtilWrap":
			SimpleFramework_UtilWrap.Register(L);
			break;
			case "SkinnedMeshRendererWrap":
			SkinnedMeshRendererWrap.Register(L);
			break;
			case "SleepTimeoutWrap":
			SleepTimeoutWrap.Register(L);
			break;
			case "SortingLayerWrap":
			SortingLayerWrap.Register(L);
			break;
			case "SpaceWrap":
			SpaceWrap.Register(L);
			break;
			case "SpriteRendererWrap":
			SpriteRendererWrap.Register(L);
			break;
			case "SpriteWrap":
			SpriteWrap.Register(L);
			break;
			case "SteamExportWrap":
			SteamExportWrap.Register(L);
			break;
			// Bind(L, "string") reaches this case. Bind(L, "String") builds "StringWrap", which
			// has no label, yet "String" is still recorded in wrapList.
			case "stringWrap":
			stringWrap.Register(L);
			break;
			case "SuperTextMeshWrap":
			SuperTextMeshWrap.Register(L);
			break;
			case "SystemInfoWrap":
			SystemInfoWrap.Register(L);
			break;
			// "System_Object" and "Object" are separate entries with separate labels, so binding
			// one does not mark the other as bound.
			case "System_ObjectWrap":
			System_ObjectWrap.Register(L);
			break;
			case "TextAnchorWrap":
			TextAnchorWrap.Register(L);
			break;
			case "TextBakeWrap":
			TextBakeWrap.Register(L);
			break;
			case "TextMeshWrap":
			TextMeshWrap.Register(L);
			break;
			case "Texture2DWrap":
			Texture2DWrap.Register(L);
			break;
			case "Texture3DWrap":
			Texture3DWrap.Register(L);
			break;
			case "TextureWrap":
			TextureWrap.Register(L);
			break;
			case "TimeWrap":
			TimeWrap.Register(L);
			break;
			case "TouchbarPluginWrap":
			TouchbarPluginWrap.Register(L);
			break;
			case "TouchPhaseWrap":
			TouchPhaseWrap.Register(L);
			break;
			case "TouchWrap":
			TouchWrap.Register(L);
			break;
			case "TransformWrap":
			TransformWrap.Register(L);
			break;
			case "TypeWrap":
			TypeWrap.Register(L);
			break;
			// "U1Profile" and "GSEProfile" are distinct labels. Names with similar endings share a
			// registration only when they sit under one body, as the two DeviceScore labels do.
			case "U1ProfileWrap":
			U1ProfileWrap.Register(L);
			break;
			case "U1SceneObjWrap":
			U1SceneObjWrap.Register(L);
			break;
			case "U1VideoPlayerWrap":
			U1VideoPlayerWrap.Register(L);
			break;
			case "UIAnimationCurveAlphaWrap":
			UIAnimationCurveAlphaWrap.Register(L);
			break;
			case "UIAnimationCurveBaseWrap":
			UIAnimationCurveBaseWrap.Register(L);
			break;
			case "UIAnimationCurvePositionWrap":
			UIAnimationCurvePositionWrap.Register(L);
			break;
			case "UIAnimationCurveScaleWrap":
			UIAnimationCurveScaleWrap.Register(L);
			break;
			case "UIArmyBelongFlagCtrlWrap":
			UIArmyBelongFlagCtrlWrap.Register(L);
			break;
			case "UIBattleFlyFontMgrWrap":
			UIBattleFlyFontMgrWrap.Register(L);
			break;
			case "UIBattleMainModelLogicWrap":
			UIBattleMainModelLogicWrap.Register(L);
			break;
			case "UICameratransferWrap":
			UICameratransferWrap.Register(L);
			break;
			case "UICollider2DEventWrap":
			UICollider2DEventWrap.Register(L);
			break;
			case "UIEffectAdapterWrap":
			UIEffectAdapterWrap.Register(L);
			break;
			case "UIFadeControllerWrap":
			UIFadeControllerWrap.Register(L);
			break;
			case "UILanguageImageCtrlWrap":
			UILanguageImageCtrlWrap.Register(L);
			break;
			case "UILuaCrashEditorWndWrap":
			UILuaCrashEditorWndWrap.Register(L);
			break;
			case "UIMovieUtilWrap":
			UIMovieUtilWrap.Register(L);
			break;
			case "UIPageMarkWrap":
			UIPageMarkWrap.Register(L);
			break;
			case "UIPageViewWrap":
			UIPageViewWrap.Register(L);
			break;
			case "UIRotate_effectWrap":
			UIRotate_effectWrap.Register(L);
			break;
			case "UIShineEffectWrap":
			UIShineEffectWrap.Register(L);
			break;
			case "UIShowWordTipsWrap":
			UIShowWordTipsWrap.Register(L);
			break;
			case "UISmallMapLogicWrap":
			UISmallMapLogicWrap.Register(L);
			break;
			case "UITestWrap":
			UITestWrap.Register(L);
			break;
			case "UnityEngine_EventSystems_BaseEventDataWrap":
			UnityEngine_EventSystems_BaseEventDataWrap.Register(L);
			break;
			case "UnityEngine_EventSystems_BaseRaycasterWrap":
			UnityEngine_EventSystems_BaseRaycasterWrap.Register(L);
			break;
			case "UnityEngine_EventSystems_PointerEventDataWrap":
			UnityEngine_EventSystems_PointerEventDataWrap.Register(L);
			break;
			case "UnityEngine_EventSystems_UIBehaviourWrap":
			UnityEngine_EventSystems_UIBehaviourWrap.Register(L);
			break;
			case "UnityEngine_Events_UnityEventBaseWrap":
			UnityEngine_Events_UnityEventBaseWrap.Register(L);
			break;
			case "UnityEngine_Events_UnityEventWrap":
			UnityEngine_Events_UnityEventWrap.Register(L);
			break;
			case "UnityEngine_Playables_PlayableDirectorWrap":
			UnityEngine_Playables_PlayableDirectorWrap.Register(L);
			break;
			case "UnityEngine_Profiling_ProfilerWrap":
			UnityEngine_Profiling_ProfilerWrap.Register(L);
			break;
			// For labels with underscore-joined prefixes the caller passes the full underscore
			// form. Bind(L, "UnityEngine_UI_Button") builds "UnityEngine_UI_ButtonWrap" and takes
			// this case, while Bind(L, "Button") builds "ButtonWrap" and registers nothing.
			case "UnityEngine_UI_ButtonWrap":
			UnityEngine_UI_ButtonWrap.Register(L);
			break;
			// "UnityEngine_UI_Button_ButtonClickedEvent" is its own entry; binding the button type
			// above does not bind it through this method.
			case "UnityEngine_UI_Button_ButtonClickedEventWrap":
			UnityEngine_UI_Button_ButtonClickedEventWrap.Register(L);
			break;
			case "UnityEngine_UI_CanvasScalerWrap":
			UnityEngine_UI_CanvasScalerWrap.Register(L);
			break;
			case "UnityEngine_UI_CanvasScaler_ScreenMatchModeWrap":
			UnityEngine_UI_CanvasScaler_ScreenMatchModeWrap.Register(L);
			break;
			case "UnityEngine_UI_ContentSizeFitterWrap":
			UnityEngine_UI_ContentSizeFitterWrap.Register(L);
			break;
			case "UnityEngine_UI_DropdownWrap":
			UnityEngine_UI_DropdownWrap.Register(L);
			break;
			case "UnityEngine_UI_Dropdown_DropdownEventWrap":
			UnityEngine_UI_Dropdown_DropdownEventWrap.Register(L);
			break;
			case "UnityEngine_UI_GraphicRaycasterWrap":
			UnityEngine_UI_GraphicRaycasterWrap.Register(L);
			break;
			case "UnityEngine_UI_GraphicWrap":
			UnityEngine_UI_GraphicWrap.Register(L);
			break;
			case "UnityEngine_UI_GridLayoutGroupWrap":
			UnityEngine_UI_GridLayoutGroupWrap.Register(L);
			break;
			case "UnityEngine_UI_HorizontalLayoutGroupWrap":
			UnityEngine_UI_HorizontalLayoutGroupWrap.Register(L);
			break;
			case "UnityEngine_UI_HorizontalOrVerticalLayoutGroupWrap":
			UnityEngine_UI_HorizontalOrVerticalLayoutGroupWrap.Register(L);
			break;
			case "UnityEngine_UI_ImageWrap":
			UnityEngine_UI_ImageWrap.Register(L);
			break;
			// Matching is whole-string equality, not prefix. "UnityEngine_UI_InputField" selects
			// only the next case, and "UnityEngine_UI_InputFieldU1" selects only this one.
			case "UnityEngine_UI_InputFieldU1Wrap":
			UnityEngine_UI_InputFieldU1Wrap.Register(L);
			break;
			case "UnityEngine_UI_InputFieldWrap":
			UnityEngine_UI_InputFieldWrap.Register(L);
			break;
			case "UnityEngine_UI_InputField_OnChangeEventWrap":
			UnityEngine_UI_InputField_OnChangeEventWrap.Register(L);
			break;
			case "UnityEngine_UI_InputField_SubmitEventWrap":
			UnityEngine_UI_InputField_SubmitEventWrap.Register(L);
			break;
			case "UnityEngine_UI_LayoutElementWrap":
			UnityEngine_UI_LayoutElementWrap.Register(L);
			break;
			case "UnityEngine_UI_LayoutGroupWrap":
			UnityEngine_UI_LayoutGroupWrap.Register(L);
			break;
			case "UnityEngine_UI_LayoutRebuilderWrap":
			UnityEngine_UI_LayoutRebuilderWrap.Register(L);
			break;
			case "UnityEngine_UI_LoopHorizontalScrollRectWrap":
			UnityEngine_UI_LoopHorizontalScrollRectWrap.Register(L);
			break;
			// "UnityEngine_UI_LoopScrollRect" and "UnityEngine_UI_ScrollRect" are separate cases,
			// and neither call reaches the other's Register through this switch.
			case "UnityEngine_UI_LoopScrollRectWrap":
			UnityEngine_UI_LoopScrollRectWrap.Register(L);
			break;
			case "UnityEngine_UI_LoopVerticalScrollRectWrap":
			UnityEngine_UI_LoopVerticalScrollRectWrap.Register(L);
			break;
			case "UnityEngine_UI_MaskableGraphicWrap":
			UnityEngine_UI_MaskableGraphicWrap.Register(L);
			break;
			case "UnityEngine_UI_MaskWrap":
			UnityEngine_UI_MaskWrap.Register(L);
			break;
			case "UnityEngine_UI_RawImageWrap":
			UnityEngine_UI_RawImageWrap.Register(L);
			break;
			case "UnityEngine_UI_RectMask2DWrap":
			UnityEngine_UI_RectMask2DWrap.Register(L);
			break;
			case "UnityEngine_UI_ScrollbarWrap":
			UnityEngine_UI_ScrollbarWrap.Register(L);
			break;
			case "UnityEngine_UI_ScrollRectWrap":
			UnityEngine_UI_ScrollRectWrap.Register(L);
			break;
			case "UnityEngine_UI_SelectableWrap":
			UnityEngine_UI_SelectableWrap.Register(L);
			break;
			case "UnityEngine_UI_SliderWrap":
			UnityEngine_UI_SliderWrap.Register(L);
			break;
			case "UnityEngine_UI_Slider_SliderEventWrap":
			UnityEngine_UI_Slider_SliderEventWrap.Register(L);
			break;
			case "UnityEngine_UI_TextWrap":
			UnityEngine_UI_TextWrap.Register(L);
			break;
			case "UnityEngine_UI_ToggleGroupWrap":
			UnityEngine_UI_ToggleGroupWrap.Register(L);
			break;
			case "UnityEngine_UI_ToggleWrap":
			UnityEngine_UI_ToggleWrap.Register(L);
			break;
			case "UnityEngine_UI_Toggle_ToggleEventWrap":
			UnityEngine_UI_Toggle_ToggleEventWrap.Register(L);
			break;
			case "UnityEngine_UI_VerticalLayoutGroupWrap":
			UnityEngine_UI_VerticalLayoutGroupWrap.Register(L);
			break;
			// The UnityEvent_ labels differ from UnityEngine_Events_UnityEventWrap above by their
			// text alone. Each bare name maps to its own case, e.g. "UnityEvent_bool" to
			// UnityEvent_boolWrap.
			case "UnityEvent_boolWrap":
			UnityEvent_boolWrap.Register(L);
			break;
			case "UnityEvent_floatWrap":
			UnityEvent_floatWrap.Register(L);
			break;
			case "UnityEvent_intWrap":
			UnityEvent_intWrap.Register(L);
			break;
			case "UnityEvent_stringWrap":
			UnityEvent_stringWrap.Register(L);
			break;
			case "WillRenderCanvasMgrWrap":
			WillRenderCanvasMgrWrap.Register(L);
			break;
			// This is the last label. A name listed nowhere in the switch ends here with nothing
			// registered but stays in wrapList, so retrying it in the same process hits the early
			// return rather than another lookup.
			case "WWWWrap":
			WWWWrap.Register(L);
			break;
		}
	}
}
