/*
 * Version rules and fixed paths for asset-bundle packing. CodeVersions packs a version as major *
 * 1000 + minor, so the current code version is 3003, and it compares a stored build version
 * against each part separately. Defines builds every config path from one root under the project's
 * data folder. These paths are evaluated once, when the class is first used. Defines also lists
 * the asset types, extensions and regular-expression patterns that packing refers to.
 */
using UnityEngine;


namespace AssetBundlePack
{
    public class CodeVersions
    {
        /// <summary>
        /// Integer division keeps only the major part: a build of 2005 gives 2, which is below 3,
        /// so everything is rebuilt; 3001 gives 3 and does not trigger a rebuild.
        /// </summary>
        public static bool NeedRebuildAll(int buildVersion)
        {
            return buildVersion / 1000 < majorVersion;
        }

        /// <summary>
        /// Looks only at the minor part and ignores the major one: 3001 gives 1, which is below 3,
        /// so it returns true, while 2005 gives 5 and returns false.
        /// </summary>
        public static bool NeedDoAllProcess(int buildVersion)
        {
            return buildVersion % 1000 < minusVersion;
        }

        public static int GetCodeVersion()
        {
            return (majorVersion * 1000) + minusVersion;
        }



        /// <summary>
        /// The minor part must stay below 1000, or it would spill into the major part of the packed
        /// number.
        /// </summary>
        public static readonly int minusVersion = 3;
        public static readonly int majorVersion = 3;
    }

    public class Defines
    {
        public static readonly string AssetBundleConfigFolder = "AssetBundlePack";
        /// <summary>
        /// AssetBundleConfigFolder must stay declared above this line, because static initializers
        /// run in textual order; if it were moved below, it would still be null here.
        /// </summary>
        public static readonly string RootPath = Application.dataPath + "/" + AssetBundleConfigFolder;
        public static readonly string GamingRootPath = Application.streamingAssetsPath;

        public static readonly string ProcessConfigFile = "ProcessConfig.asset";
        public static string ProcessConfigPath
        {
            get { return RootPath + "/" + ProcessConfigFile; }
        }

        public static readonly string AssetBundleExportDataFile = "AssetBundleExportData.asset";
        public static readonly string AssetPackInfoStripPath = "Assets/RawAsset/";
        public static string AssetBundleExportDataPath
        {
            get { return RootPath + "/" + AssetBundleExportDataFile; }
        }
        //游戏ins
        public static string AssetBundleGamingExportDataPath
        {
            // Runtime copies live under /CommonAssets/ and are resolved through
            // GSEFileUtil.GetFileAbsPath rather than from RootPath.
            get { return GSEFileUtil.GetFileAbsPath("/CommonAssets/" + AssetBundleExportDataFile); }
        }

        public static readonly string AssetBundleBuildDataFile = "AssetBundleBuildData.asset";
        public static string AssetBundleBuildDataPath
        {
            get { return RootPath + "/" + AssetBundleBuildDataFile; }
        }

        public static readonly string EditorWindowConfigFile = "EditorWindowConfig.asset";
        public static string EditorWindowConfigPath
        {
            get { return RootPath + "/" + EditorWindowConfigFile; }
        }

        public static readonly string AssetBundleBuildRuleFile = "AssetBundleBuildRule.asset";
        public static string AssetBundleBuildRulePath
        {
            get { return RootPath + "/" + AssetBundleBuildRuleFile; }
        }
        public static string AssetBundleGamingAssetPath
        {
            get { return GamingRootPath; }
        }

        public static string MaterialStrippedFolder = "StrippedMaterialPrefabs/";
        /// <summary>
        /// Computed once from MaterialStrippedFolder at type initialization, so assigning a new
        /// folder later does not change this path.
        /// </summary>
        public static string MaterialStrippedExportPath = Application.dataPath + "/" + MaterialStrippedFolder;
        public static readonly string PrefabMaterialInfosFile = "AssetPrefabMaterialInfos.asset";
        public static string PrefabMaterialInfosPath
        {
            get { return RootPath + "/" + PrefabMaterialInfosFile; }
        }
        public static string PrefabMaterialInfosGamingPath
        {
            get { return GSEFileUtil.GetFileAbsPath("/CommonAssets/" + PrefabMaterialInfosFile); }
        }

        public static readonly string SpritePackRulesFile = "SpritePackRule.asset";
        public static string SpritePackRulesPath
        {
            get { return RootPath + "/" + SpritePackRulesFile; }
        }

        public static readonly string SpritePackGroupFile = "SpritePackGroup.asset";
        public static string SpritePackGroupPath
        {
            get { return RootPath + "/" + SpritePackGroupFile; }
        }

        public static readonly string AssetBuildConfigFile = "AssetBuildConfig.asset";
        public static string AssetBuildConfigPath
        {
            get { return RootPath + "/" + AssetBuildConfigFile; }
        }

        public static readonly string TextureQaulityConfigFile = "TextureQualityConfig.asset";
        public static string TextureQaulityConfigPath
        {
            get { return RootPath + "/" + TextureQaulityConfigFile; }
        }

        public enum BundleGroup
        {
            Default = 0,
            FastTest = 1
        }


        /// <summary>
        /// Entries follow BundleGroup's order, 0 then 1; keeping the two in step lets a group value
        /// index its name.
        /// </summary>
        public static string[] BundleGroupNames = { "default", "fasttest" };

        public static string[] WontPackAssetType = 
        { 
            ".cs", ".js", ".boo", ".ds_store", ".DS_Store", ".mask", ".meta", ".manifest", ".dat", ".giparams", "LightingData.asset"
        };

        public static string[] TextureAssetType = 
        {
            ".png", ".tga", ".jpg", ".psd", ".exr", ".dds"
        };

        /// <summary>
        /// These are regular expressions in verbatim strings, so each backslash reaches the regex
        /// engine unchanged. \b anchors a word boundary, so \bScenes/.*\.asset\b matches a path
        /// such as Assets/RawAsset/Scenes/a/b.asset.
        /// </summary>
        public static string[] StripedAssets = 
        {
            @"\bUI/Textures/HeroHeadAnimate/.*\.png\b",
            @"\bBakedCharacter/",
            @"\bTerrainData/",
            @"\.FBX\b",
            @"\bFX/Texture/daoguang",
            @"\bFX/Texture/fangsheguang",
            @"\bFX/Texture/fx_model",
            @"\bFX/Texture/glow",
            @"\bFX/Texture/jianzhu",
            @"\bFX/Texture/jintouguangyun",
            @"\bFX/Texture/lizi",
            @"\bFX/Texture/test",
            @"\bFX/Texture/xulie",
            @"\bFX/Texture/an",
            @"\bCharacter/.*/Materials",
            @"\bGSAnims/.*\.asset\b",
            @"\bjianzhu/",
            @"\bScenes/.*\.asset\b",
            @"\bScenes/.*\.exr\b",
        };
    }
}
