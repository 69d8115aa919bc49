/*
 * Builds the file-system and resource paths the game uses, and supplies helpers that convert
 * between asset, resource, archive and absolute paths and that create, copy, list and delete
 * directories. The static constructor reads Unity's data locations once, creates the archive
 * folder under the persistent data path and derives the writable file paths from it, some of them
 * inside a folder named by the app version. Most get-only properties rebuild a resource-relative
 * string through CombinePath on every read, so CombinePath's slash rules decide the shape of
 * nearly every value here. The converters work in pairs: assets under Assets/Resources map to
 * resource paths and back, streaming-asset paths are redirected to a downloaded copy when one
 * exists, and bundle keys flatten slashes into underscores. The directory helpers build on one
 * another; a move, for instance, is a copy that lists files with GetFilesInDirectory and
 * MakeRelativePath, followed by DirectoryDelete.
 */
using UnityEngine;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System;

namespace com.bribevex.Common
{
    /// <summary>
    /// 路径工具类
    /// </summary>
    public static class PathUtils
    {
        #region Fields

        /// <summary>
        /// 持久化路径，是一个可读写路径；当运行时改为数据存储在此处
        /// </summary>
        public static readonly string PersistentDataPath;
        /// <summary>
        /// 临时文件路径
        /// </summary>
        public static readonly string TempPath;
        /// <summary>
        /// 本地游戏录像数据存储路径
        /// </summary>
        public static readonly string GameRecordPath;
        /// <summary>
        /// 分享文件存储路径
        /// </summary>
        public static readonly string SharePath;
        /// <summary>
        /// Assets文件夹信息
        /// </summary>
        public const string AssetsName = "Assets";

        /// <summary>
        /// 资源文件夹信息
        /// </summary>
        private const string ResourcesName = "Resources";
        
        /// <summary>
        /// 流加载文件夹信息
        /// </summary>
        private const string StreamingAssetsName = "StreamingAssets";

        /// <summary>
        /// 项目Assets路径
        /// </summary>
        public static readonly string AssetsPath;

        /// <summary>
        /// 流加载资源目录
        /// </summary>
        public static readonly string StreamingAssetsPath;

        /// <summary>
        /// 流加载资源WWW目录
        /// </summary>
        public static readonly string StreamingAssetsWWWPath;

        /// <summary>
        /// 资源文件夹
        /// </summary>
        public const string ResourcesAssetPath = "Assets/Resources";
        /// <summary>
        /// 场景文件夹
        /// </summary>
        public const string ScenesAssetPath = "Assets/Scenes";

        /// <summary>
        /// 二进制资源路径
        /// </summary>
        public const string BytesResourcePath = "Bytes";

        /// <summary>
        /// 配置文件夹资源路径
        /// </summary>
        public const string ConfigsResourcePath = "Configs";

        /// <summary>
        /// 音频资源路径
        /// </summary>
        public const string AudiosResourcePath = "Audios";

        /// <summary>
        /// 数据表路径
        /// </summary>
        public const string DatabasesResourcePath = "Databases";

        /// <summary>
        /// 预制件资源路径
        /// </summary>
        public const string PrefabsResourcePath = "Prefabs";

        /// <summary>
        /// 灯光预制件资源路径
        /// </summary>
        public const string PrefabsLightsResourcePath = PrefabsResourcePath + "/Lights";
        /// <summary>
        /// 摄像机预制件资源路径
        /// </summary>
        public const string PrefabsCamerasResourcePath = PrefabsResourcePath + "/Cameras";
        /// <summary>
        /// 特效预制件资源路径
        /// </summary>
        public const string PrefabsEffectsResourcePath = PrefabsResourcePath + "/Effects";
        /// <summary>
        /// UI特效预制件资源路径
        /// </summary>
        public const string PrefabsUIEffectsResourcePath = PrefabsResourcePath + "/UIEffects";

        ///<summary>
        ///场景预制件资源路径
        /// </summary>
        public const string PrefabsScenesResourcePath = PrefabsResourcePath + "/Scenes";
        ///<summary>
        ///脚本预制件资源路径
        /// </summary>
        public const string PrefabsJiaoFeiResourcePath = PrefabsResourcePath + "/Scenes/JiaoFei";
        /// <summary>
        /// 角色预制件资源路径
        /// </summary>
        public const string PrefabsRolesTankResourcePath = PrefabsResourcePath + "/Roles/Tank";
        /// <summary>
        /// UI预制件资源路径
        /// </summary>
        public const string PrefabsUIsResourcePath = PrefabsResourcePath + "/UIs";

        /// <summary>
        /// 积木块预制件资源路径
        /// </summary>
        public const string PrefabsBrick3DsResourcePath = PrefabsResourcePath + "/Brick3D";

        /// <summary>
        /// UI控件预制件资源路径
        /// </summary>
        public const string PrefabsUIsWidgetsResourcePath = PrefabsUIsResourcePath + "/Widgets";

        /// <summary>
        /// UI图集路径
        /// </summary>
        public const string UISpritesResourcePath = "UI/Atlases";

        /// <summary>
        /// UI皮肤路径
        /// </summary>
        public const string UISkinsResourcePath = "UI/Skins";

        /// <summary>
        /// UI材质路径
        /// </summary>
        public const string UIMaterialsResourcePath = "UI/Materials";

        /// <summary>
        /// UI纹理路径
        /// </summary>
        public const string UITexturesResourcePath = "UI/Textures";

        /// <summary>
        /// UI动画路径
        /// </summary>
        public const string EffectUIAnimationsNonReferencesPath = "EffectsUI/Animations/NonReferences";

        /// <summary>
        /// 模型路径
        /// </summary>
        public const string ModelsResourcePath = "Models";

        /// <summary>
        /// 特效纹理路径
        /// </summary>
        public const string EffectsTexturesResourcePath = "Effects/Textures";

        /// <summary>
        /// UI特效纹理路径
        /// </summary>
        public const string EffectsUIsTexturesResourcePath = "EffectsUI/Textures";

        /// <summary>
        /// 坦克基础纹理路径
        /// </summary>
        public const string TankTextureResourcePath = ModelsResourcePath + "/Roles/Tanks/Textures/Base";
        /// <summary>
        /// 坦克基础低端纹理路径
        /// </summary>
        public const string TankLowTextureResourcePath = ModelsResourcePath + "/Roles/Tanks/Textures/Base_Low";
        /// <summary>
        /// 坦克混合（贴图）纹理路径
        /// </summary>
        public const string TankBlendTextureResourcePath = ModelsResourcePath + "/Roles/Tanks/Textures/Blend";
        /// <summary>
        /// 坦克遮罩（蒙皮）纹理路径
        /// </summary>
        public const string TankMaskTextureResourcePath = ModelsResourcePath + "/Roles/Tanks/Textures/Mask";

        /// <summary>
        /// 公用数据文件路径
        /// </summary>
        public static readonly string PublicTableFileResourcePath;

        /// <summary>
        /// 客户端数据文件路径
        /// </summary>
        public static readonly string ClientTableFileResourcePath;

        /// <summary>
        /// 语言数据文件路径
        /// </summary>
        public static readonly string LanguageTableFileResourcePath;

        /// <summary>
        /// 配置文件资源路径
        /// </summary>
        public static readonly string AllConfigFileResourcePath;

        /// <summary>
        /// APP信息文件路径
        /// </summary>
        public static readonly string AppInfoFilePath;

        /// <summary>
        /// 存档路径
        /// </summary>
        public static readonly string ArchivePath;

        /// <summary>
        /// 当前版本下载存档路径
        /// </summary>
        public static readonly string DownloadArchivePath;

        /// <summary>
        /// 壳所有数据配置路径配置文件路径
        /// </summary>
        public const string ShellAllTableFileResourcePath = BytesResourcePath + "/ShellAllTableData.bytes";

        /// <summary>
        /// 壳所有数据配置路径配置资源文件路径, 替换中点数据
        /// </summary>
        public const string ShellAllConfigFileResourcePath = BytesResourcePath + "/ShellAllConfigData.bytes";

        /// <summary>
        /// UI画布预制件资源路径
        /// </summary>
        public const string UICanvasResourcePath = PrefabsUIsResourcePath + "/UICanvas.prefab";

        /// <summary>
        /// APP信息文件名称
        /// </summary>
        public const string AppInfoName = "appinfo.json";

        /// <summary>
        /// 补定信息文件名称
        /// </summary>
        public const string PatchVersionName = "patchversion.json";

        /// <summary>
        /// Patch最新版本路径
        /// </summary>
        public static string PatchVersionPath;

        /// <summary>
        /// 公告文件名字
        /// </summary>
        public static string AfficheFileName = "affiche.json";

        /// <summary>
        /// 登录后公告文件名字
        /// </summary>
        public const string AfficheAfterLoginFileName = "afficheAfterLogin.json";

        /// <summary>
        /// 公告文件保存路径
        /// </summary>
        public static string AfficheFilePath;

        /// <summary>
        /// 登录后公告文件保存路径
        /// </summary>
        public static readonly string AfficheAfterLoginFilePath;

        /// <summary>
        /// 服务器列表文件名字
        /// </summary>
        public static string ServerListFileName = "serverlist.json";

        /// <summary>
        /// 服务器列表文件路径
        /// </summary>
        public static string ServerListFilePath;

        /// <summary>
        /// 游戏更新配置的文件名字
        /// </summary>
        public static string UpdateTableDataName = "updatetable.bytes";

        /// <summary>
        /// 游戏配置的文件路径
        /// </summary>
        public static string UpdateTableDataPath;

        /// <summary>
        /// 游戏更新配置配置文件的文件名字
        /// </summary>
        public static string UpdateConfigName = "updateconfig.bytes";

        /// <summary>
        /// 游戏更新配置配置文件的文件目录路径
        /// </summary>
        public static string UpdateConfigPath;
         /// <summary>
        /// 方便程序代码填充的名字
        /// </summary>
        public static string InjectFixCodeName = "assembly-csharp.patch.bytes";


        /// <summary>
        /// 方便程序代码填充的路径
        /// </summary>
        public static string InjectFixCodePath;
         /// <summary>
        /// 成语文件夹名字
        /// </summary>
        public static string IdiomFolderName = "idioms";

        /// <summary>
        /// 方正的成语关卡文件夹名字
        /// </summary>
        public static string IdiomMissionFolderName = "mission";

        /// <summary>
        /// 方正的成语说明文件夹名字
        /// </summary>
        public static string IdiomExplainFolderName = "idiomsExplain";

        /// <summary>
        /// 成语字典的文件夹名字
        /// </summary>
        public static string IdiomDictionariesName = "idiomDictionaries";

        /// <summary>
        /// 成语修炼的字典的文件夹名字
        /// </summary>
        public static string IdiomXiuLianDictionariesName = "xiulian";

        /// <summary>
        /// 成语修炼的方正的成语说明文件夹名字
        /// </summary>
        public static string IdiomXiuLianName = "idiomsXiuLian";

        /// <summary>
        /// 成语配置文件路径
        /// </summary>
        public static string IdiomFolderPath;
         /// <summary>
        /// 方正的成语关卡文件夹名字
        /// </summary>
        public static string IdiomMissionFolderPath;

        /// <summary>
        /// 方正的成语说明文件夹路径
        /// </summary>
        public static string IdiomExplainFolderPath;

        /// <summary>
        /// 成语字典的文件夹路径
        /// </summary>
        public static string IdiomDictionariesFolderPath;

        /// <summary>
        /// 成语修炼的字典的文件夹路径
        /// </summary>
        public static string IdiomXiuLianDictionariesFolderPath;

        /// <summary>
        /// 成语修炼的方正的成语说明文件夹路径
        /// </summary>
        public static string IdiomXiuLianFolderPath;
        /// <summary>
        /// CDN的远程成语配置文件路径
        /// </summary>
        public static string IdiomCDNFilePath = "https://cdn.example/smallgame/tetris/mission/tetris{0}.json";

        /// <summary>
        /// last linklevel data Path                   
        /// </summary>
        public static string LinkLevelFilePath = "http://203.0.113.10:8230/GameTool/linkGame.htm?action=downLoadFile&fileName=stage_{0}.json";

        #endregion Fields

        #region Methods

        #region Properties

        /// <summary>
        /// Runs once, on the first use of any non-constant member. Static field initializers such
        /// as AfficheFileName and _guangBoDownloadUrl run before this body, so those default names
        /// are already set when paths are built from them. Because the body reads Unity's
        /// Application path properties, that first use must happen on Unity's main thread, which is
        /// the only thread allowed to read them. Any exception thrown here, for example while the
        /// archive folder is created, surfaces as a TypeInitializationException. After that the
        /// class stays unusable for the rest of the run.
        /// </summary>
        static PathUtils()
        {
            // Every writable location below is built on this value, so it is read first. Constants
            // such as BytesResourcePath need no such ordering because they are compile-time
            // values.
            PersistentDataPath = Application.persistentDataPath;
            // CombinePath changes backslashes to slashes and inserts exactly one slash, so a
            // persistent path of /data/files gives /data/files/temp. Only the string is built;
            // TempPath, GameRecordPath and SharePath are not created on disk here.
            TempPath = CombinePath(PersistentDataPath, "temp");
            GameRecordPath = CombinePath(PersistentDataPath, "GameRecord");
            SharePath = CombinePath(PersistentDataPath, "Share");
            // In the editor Application.dataPath is the project's Assets folder. RootPath,
            // GetFullPathFromResourcePath, GetResourcePathFromFullPath and
            // GetAssetPathFromFullPath all resolve against this value.
            AssetsPath = Application.dataPath;
            // The suffix is joined with no separator, so a data path P gives P!assets, not
            // P/!assets.
            StreamingAssetsPath = Application.dataPath + "!assets";
            // Unlike CombinePath results, this ends with the platform's DirectorySeparatorChar.
            // GetStreamingAssetsBundlePath uses this exact string as its prefix test, so a
            // streaming path must start with the same separator for the download redirect to
            // apply.
            StreamingAssetsWWWPath = Application.streamingAssetsPath + Path.DirectorySeparatorChar;
            // Becomes Bytes/PublicTableData.bytes, because CombinePath adds one slash after the
            // first part and appends the last part as given. These four table paths are relative
            // resource paths, not file-system paths, and do not depend on the persistent path.
            PublicTableFileResourcePath = CombinePath(BytesResourcePath, "PublicTableData.bytes");
            ClientTableFileResourcePath = CombinePath(BytesResourcePath, "ClientTableData.bytes");
            LanguageTableFileResourcePath = CombinePath(BytesResourcePath, "LanguageTableData.bytes");
            AllConfigFileResourcePath = CombinePath(BytesResourcePath, "AllConfigData.bytes");

            // ArchivePath must be set before the lines that follow, because each of them combines
            // onto it. If it were still null, CombinePath would throw when it calls Replace on it,
            // and the throw would happen inside this constructor.
            ArchivePath = CombinePath(PersistentDataPath, "archive");
            // Sits directly in the archive folder rather than in the version folder, so the same
            // patch-version file is shared by every app version. DownloadArchivePath and the three
            // update files further down are per version.
            PatchVersionPath = CombinePath(ArchivePath, PatchVersionName);
            // Creates only the archive folder, plus any missing parents. The per-version folder
            // and the idiom folders below are strings only and are not created by this
            // constructor.
            DirectoryCreate(ArchivePath);
            // Each version string names its own folder, e.g. archive/1.2.0.
            // GetArchivePathFromAssetPath, GetFullPathFromArchivePath and
            // GetArchivePathFromFullPath all treat this folder as their root.
            DownloadArchivePath = CombinePath(ArchivePath, Version.GetAndroidAppVersion());
            // The app info, notice and server list files sit directly in the archive folder under
            // their fixed names, e.g. <persistent>/archive/appinfo.json.
            AppInfoFilePath = CombinePath(ArchivePath, AppInfoName);
            // Computed once, here, from AfficheFileName. Assigning AfficheFileName later does not
            // move this path, and nothing in this class rebuilds it the way SetServerList rebuilds
            // the server list path.
            AfficheFilePath = CombinePath(ArchivePath, AfficheFileName);
            AfficheAfterLoginFilePath = CombinePath(ArchivePath, AfficheAfterLoginFileName);
            // Starts from the default file name. SetServerList later replaces both
            // ServerListFileName and this path together.
            ServerListFilePath = CombinePath(ArchivePath, ServerListFileName);
            // Three parts put the version folder between the archive folder and the file:
            // archive/<version>/updatetable.bytes. CombinePath adds a slash after every part
            // except the last.
            UpdateTableDataPath = CombinePath(ArchivePath, Version.GetAndroidAppVersion(), UpdateTableDataName);
            UpdateConfigPath = CombinePath(ArchivePath, Version.GetAndroidAppVersion(), UpdateConfigName);
            // Uses the same per-version layout as the update files. A different version string
            // points to a different folder, so files saved under another version are not found
            // through this path.
            InjectFixCodePath = CombinePath(ArchivePath, Version.GetAndroidAppVersion(), InjectFixCodeName);

            //成语数据数据路径
            IdiomFolderPath = CombinePath(ArchivePath, IdiomFolderName);
            // Like the other idiom paths, this combines onto ArchivePath, not onto
            // IdiomFolderPath. The mission, explain and dictionary folders are therefore siblings
            // of the idioms folder, e.g. archive/mission next to archive/idioms.
            IdiomMissionFolderPath = CombinePath(ArchivePath, IdiomMissionFolderName);
            IdiomExplainFolderPath = CombinePath(ArchivePath, IdiomExplainFolderName);
            IdiomDictionariesFolderPath = CombinePath(ArchivePath, IdiomDictionariesName);
            IdiomXiuLianDictionariesFolderPath = CombinePath(ArchivePath, IdiomXiuLianDictionariesName);
            // None of the idiom folders is created here. Code that writes into them has to create
            // them first, for instance with DirectoryCreate.
            IdiomXiuLianFolderPath = CombinePath(ArchivePath, IdiomXiuLianName);
        }

        /// <summary>
        /// 项目路径
        /// </summary>
        public static string RootPath
        {
            get
            {
                // A case-sensitive substring test over the whole AssetsPath. Any folder name
                // containing Shell, at any depth, selects the two-levels-up branch.
                if (!AssetsPath.Contains("Shell"))
                {
                    // The ../ segment is kept as text, not resolved: /work/Game/Assets gives
                    // /work/Game/Assets/../. The OS resolves it to /work/Game/ only when the path
                    // is used.
                    return CombinePath(AssetsPath, "../");
                }
                else
                {
                    // Goes two levels up: /work/Shell/Game/Assets gives
                    // /work/Shell/Game/Assets/../../, which refers to /work/Shell/.
                    return CombinePath(AssetsPath, "../../");
                }
            }
        }

        /// <summary>
        /// 构建打包数据文件路径
        /// </summary>
        public static string BuildPackageDataFilePath
        {
            get
            {
                // Built on RootPath, so it is an absolute path that still contains the ../
                // segments, e.g. /work/Game/Assets/../BuildTools/Tools/BuildPackageData.json.
                return CombinePath(RootPath, "BuildTools/Tools/BuildPackageData.json");
            }
        }

        /// <summary>
        /// UI配置文件夹资源路径
        /// </summary>
        public static string UIConfigsResourcePath
        {
            get
            {
                // CombinePath("Configs", "UIs") gives Configs/UIs with no trailing slash, because
                // the last part is appended unchanged.
                return CombinePath(ConfigsResourcePath, "UIs");
            }
        }

        /// <summary>
        /// 场景配置文件夹资源路径
        /// </summary>
        public static string SceneConfigsResourcePath
        {
            get
            {
                // Configs/Scenes, built the same way as the UI config folder.
                return CombinePath(ConfigsResourcePath, "Scenes");
            }
        }

        /// <summary>
        /// 副本配置文件夹资源路径
        /// </summary>
        public static string FuBenConfigsResourcePath
        {
            get
            {
                // Configs/FuBen, a folder path with no trailing slash.
                return CombinePath(ConfigsResourcePath, "FuBen");
            }
        }

        /// <summary>
        /// UI配置配置路径
        /// </summary>
        public static string UIConfigResourcePath
        {
            get
            {
                // Nests on UIConfigsResourcePath, so each read runs CombinePath twice. The result
                // is Configs/UIs/UIConfig.json, with the .json extension kept.
                return CombinePath(UIConfigsResourcePath, "UIConfig.json");
            }
        }

        /// <summary>
        /// UI动态动画配置路径
        /// </summary>
        public static string UIDynamicEffectConfigResourcePath
        {
            get
            {
                // A part may itself contain slashes, which pass through untouched. The result is
                // Configs/UIs/UIEffect/UIDynamicEffectConfig.json.
                return CombinePath(UIConfigsResourcePath, "UIEffect/UIDynamicEffectConfig.json");
            }
        }

        /// <summary>
        /// 全局场景配置路径
        /// </summary>
        public static string GlobalSceneConfigResourcePath
        {
            get
            {
                // Configs/Scenes/GlobalScene.json, built on SceneConfigsResourcePath and so
                // recomputed through two CombinePath calls per read.
                return CombinePath(SceneConfigsResourcePath, "GlobalScene.json");
            }
        }

        /// <summary>
        /// 分享图路径
        /// </summary>
        public static string ShareResourcePath
        {
            get
            {
                // A resource-relative path, Bytes/ShareImage.bytes. ShareDocumentPath, by
                // contrast, is an absolute file under the persistent data path.
                return CombinePath(BytesResourcePath, "ShareImage.bytes");
            }
        }

        /// <summary>
        /// 新手引导战斗记录的表路径
        /// </summary>
        public static string BeginnerGuideFirstBattleRecordResourcePath
        {
            get
            {
                // Bytes/BeginnerGuideFirstBattleRecord.bytes. The extension is part of the string,
                // as with the other record files under Bytes.
                return CombinePath(BytesResourcePath, "BeginnerGuideFirstBattleRecord.bytes");
            }
        }

        /// <summary>
        /// 新手引导战斗记录的表路径
        /// </summary>
        public static string BeginnerGuideBattleSecondRecordResourcePath
        {
            get
            {
                return CombinePath(BytesResourcePath, "BeginnerGuideSecondBattleRecord.bytes");
            }
        }

        /// <summary>
        /// 庄家秒战斗记录的表路径
        /// </summary>
        public static string ZJMonsterBattleRecordResourcePath
        {
            get
            {
                // Bytes/ZJMonsterBattleRecord.bytes, a resource path that keeps its .bytes
                // extension.
                return CombinePath(BytesResourcePath, "ZJMonsterBattleRecord.bytes");
            }
        }

        /// <summary>
        /// 阵营军团的表路径
        /// </summary>
        public static string ZhenYingJunTunBattleRecordResourcePath
        {
            get
            {
                return CombinePath(BytesResourcePath, "ZhenYingJunTunBattleRecord.bytes");
            }
        }


        /// <summary>
        /// 分享图写入的文件地址
        /// </summary>
        public static string ShareDocumentPath
        {
            get
            {
                // An absolute file path, not a resource path: a persistent data path of
                // /data/files gives /data/files/ShareImage.jpg.
                return CombinePath(PersistentDataPath, "ShareImage.jpg");
            }
        }

        /// <summary>
        /// 全屏UI面板预制件资源路径
        /// </summary>
        public static string FullScreenUIViewResourcePath
        {
            get
            {
                // PrefabsUIsWidgetsResourcePath is a constant concatenation, Prefabs/UIs/Widgets,
                // so this gives Prefabs/UIs/Widgets/UIView/FullScreenUIView.prefab. IsUIPrefabPath
                // accepts it because it contains Prefabs/UIs.
                return CombinePath(PrefabsUIsWidgetsResourcePath, "UIView/FullScreenUIView.prefab");
            }
        }

        /// <summary>
        /// 弹窗UI面板预制件资源路径
        /// </summary>
        public static string PopUpUIViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsWidgetsResourcePath, "UIView/PopUpUIView.prefab");
            }
        }

        /// <summary>
        /// LinkImageText控件预制件资源路径
        /// </summary>
        public static string LinkImageTextResourcePath
        {
            get
            {
                // The widget paths under BuiltIn keep the .prefab extension, while most element
                // views further down leave it off. Code that strips or adds extensions cannot
                // treat the two groups alike.
                return CombinePath(PrefabsUIsWidgetsResourcePath, "BuiltIn/LinkImageText.prefab");
            }
        }

        /// <summary>
        /// BmpFontText控件预制件资源路径
        /// </summary>
        public static string BmpFontTextResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsWidgetsResourcePath, "BuiltIn/BmpFontText.prefab");
            }
        }

        /// <summary>
        /// GradientText控件预制件资源路径
        /// </summary>
        public static string GradientTextResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsWidgetsResourcePath, "BuiltIn/GradientText.prefab");
            }
        }

        /// <summary>
        /// ScrollView控件预制件资源路径
        /// </summary>
        public static string ScrollViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsWidgetsResourcePath, "BuiltIn/ScrollView.prefab");
            }
        }

        /// <summary>
        /// SmartScrollView控件预制件资源路径
        /// </summary>
        public static string SmartScrollViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsWidgetsResourcePath, "BuiltIn/SmartScrollView.prefab");
            }
        }

        /// <summary>
        /// MultiSmartScrollView控件预制件资源路径
        /// </summary>
        public static string MultiSmartScrollViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsWidgetsResourcePath, "BuiltIn/MultiSmartScrollView.prefab");
            }
        }

        /// <summary>
        /// TextSlider控件预制件资源路径
        /// </summary>
        public static string TextSliderResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsWidgetsResourcePath, "BuiltIn/TextSlider.prefab");
            }
        }

        /// <summary>
        /// 连招动画文本路径
        /// </summary>
        public static string EffectUIAnimationsCombetTextsPath
        {
            get
            {
                // A folder, not a file: EffectsUI/Animations/NonReferences/CombetTexts.
                return CombinePath(EffectUIAnimationsNonReferencesPath, "CombetTexts");
            }
        }


        /// <summary>
        /// 抽卡动画资源路径
        /// </summary>
        public static string EffectUITankChouKaAnimationsResourcePath
        {
            get
            {
                // Keeps the .controller extension. The path does not contain Prefabs/UIs or
                // Prefabs/UIEffects, so IsUIPrefabPath returns false for it.
                return CombinePath(EffectUIAnimationsNonReferencesPath, "UITank_ChouKa_XiYou_Move.controller");
            }
        }

        /// <summary>
        /// 抽卡动画资源路径
        /// </summary>
        public static string EffectUITankDrawShowAnimationsResourcePath
        {
            get
            {
                return CombinePath(EffectUIAnimationsNonReferencesPath, "TankDrawShowUIView_1.controller");
            }
        }

        /// <summary>
        /// 便于资源查看 无引用资源  禁止在代码或其他资源引用
        /// </summary>
        public static string MultiTextSliderResourcePath
        {
            get
            {
                // Resolves to Prefabs/UIs/Widgets/BuiltIn/MultiTextSlider.prefab.
                return CombinePath(PrefabsUIsWidgetsResourcePath, "BuiltIn/MultiTextSlider.prefab");
            }
        }

        /// <summary>
        /// ToggleGroup控件预制件资源路径
        /// </summary>
        public static string ToggleGroupResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsWidgetsResourcePath, "BuiltIn/ToggleGroup.prefab");
            }
        }

        /// <summary>
        /// ToggleSmartScrollView控件预制件资源路径
        /// </summary>
        public static string ToggleSmartScrollViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsWidgetsResourcePath, "BuiltIn/ToggleSmartScrollView.prefab");
            }
        }

        /// <summary>
        /// UIContent控件预制件资源路径
        /// </summary>
        public static string UIContentResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsWidgetsResourcePath, "BuiltIn/UIContent.prefab");
            }
        }

        /// <summary>
        /// CountSelector控件预制件资源路径
        /// </summary>
        public static string CountSelectorResourcePath
        {
            get
            {
                // Widgets under Function sit beside the BuiltIn ones:
                // Prefabs/UIs/Widgets/Function/CountSelector.prefab.
                return CombinePath(PrefabsUIsWidgetsResourcePath, "Function/CountSelector.prefab");
            }
        }

        /// <summary>
        /// BoxProgress控件预制件资源路径
        /// </summary>
        public static string BoxProgressResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsWidgetsResourcePath, "Function/BoxProgress.prefab");
            }
        }

        /// <summary>
        /// MatterIconView控件预制件资源路径
        /// </summary>
        public static string MatterIconViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsWidgetsResourcePath, "Function/MatterIconView.prefab");
            }
        }

        /// <summary>
        /// MatterIconView控件预制件资源路径
        /// </summary>
        public static string MaxOverLapMatterIconViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsWidgetsResourcePath, "Function/MaxOverLapMatterIconView.prefab");
            }
        }

        /// <summary>
        /// Menu控件预制件资源路径
        /// </summary>
        public static string MenuResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsWidgetsResourcePath, "Function/Menu.prefab");
            }
        }

        /// <summary>
        /// PlayerHead控件预制件资源路径
        /// </summary>
        public static string PlayerHeadResourcePath
        {
            get
            {
                // The property name says PlayerHead, but the file is PlayerHeadView.prefab:
                // Prefabs/UIs/Widgets/Function/PlayerHeadView.prefab.
                return CombinePath(PrefabsUIsWidgetsResourcePath, "Function/PlayerHeadView.prefab");
            }
        }

        /// <summary>
        /// 气泡预制件资源路径
        /// </summary>
        public static string QiPaoResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsWidgetsResourcePath, "Function/QiPao.prefab");
            }
        }

        /// <summary>
        /// 相机遮罩预制件资源路径
        /// </summary>
        public static string CameraMaskResourcePath
        {
            get
            {
                // Built on the camera prefab folder:
                // Prefabs/Cameras/Other/CameraMask_Skill.prefab. It contains neither Prefabs/UIs
                // nor Prefabs/UIEffects, so IsUIPrefabPath reports false.
                return CombinePath(PrefabsCamerasResourcePath, "Other/CameraMask_Skill.prefab");
            }
        }

        /// <summary>
        /// UI3D灯光预制件资源路径
        /// </summary>
        public static string UI3DLightResourcePath
        {
            get
            {
                // Prefabs/Lights/UI3DLight, with no extension.
                return CombinePath(PrefabsLightsResourcePath, "UI3DLight");
            }
        }

        /// <summary>
        /// UI灰化材质路径
        /// </summary>
        public static string UIGreyMaterialResourcePath
        {
            get
            {
                // UI/Materials/UIGrey.mat, a material path that keeps its extension and is not
                // under Prefabs.
                return CombinePath(UIMaterialsResourcePath, "UIGrey.mat");
            }
        }

        /// <summary>
        /// UI3D角色渲染纹理路径
        /// </summary>
        public static string UI3DActorRenderTextureResourcePath
        {
            get
            {
                // UI/Textures/UI3DActor.renderTexture. The movie render texture below shares this
                // folder.
                return CombinePath(UITexturesResourcePath, "UI3DActor.renderTexture");
            }
        }

        /// <summary>
        /// UI动画渲染纹理路径
        /// </summary>
        public static string UIMovieRenderTextureResourcePath
        {
            get
            {
                return CombinePath(UITexturesResourcePath, "Movie.renderTexture");
            }
        }

        /// <summary>
        /// 主城背景渲染资源路径
        /// </summary>
        public static string HallBackgroundResourcePath
        {
            get
            {
                // Prefabs/Scenes/ZhuCheng/HallRender_Back, under the scene prefab folder rather
                // than the UI tree.
                return CombinePath(PrefabsScenesResourcePath, "ZhuCheng/HallRender_Back");
            }
        }

        /// <summary>
        /// 判断是否为UI预制件路径
        /// </summary>
        /// <returns><c>true</c>, if UI prefab path was ised, <c>false</c> otherwise.</returns>
        public static bool IsUIPrefabPath(string resourcePath)
        {
            // A case-sensitive substring match anywhere in the string. Prefabs/UIs/Login/X and
            // Assets/Resources/Prefabs/UIs/Login/X both give true, and Prefabs/Lights/UI3DLight
            // gives false. Null or empty gives false before any Contains call. Because this is a
            // plain Contains, a path containing Prefabs/UIsExtra also matches.
            return (!string.IsNullOrEmpty(resourcePath) && (resourcePath.Contains(PrefabsUIsResourcePath) || resourcePath.Contains(PrefabsUIEffectsResourcePath)));
        }

        #region UIViews

        /// <summary>
        /// ActivityDengJiLiBaoElementView面板预制件资源路径
        /// </summary>
        public static string ActivityDengJiLiBaoElementViewResourcePath
        {
            get
            {
                // Element views sit under Prefabs/UIs and usually have no extension:
                // Prefabs/UIs/Activity/ActivityDengJiLiBaoElementView.
                return CombinePath(PrefabsUIsResourcePath, "Activity/ActivityDengJiLiBaoElementView");
            }
        }

        /// <summary>
        /// ActivityFenXiangYouLiElementView资源路径
        /// </summary>
        public static string ActivityFenXiangYouLiElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Activity/ActivityFenXiangYouLiElementView");
            }
        }

        /// <summary>
        /// ActivityFenXiangYouLiElementView资源路径
        /// </summary>
        public static string ActivityDanChongElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Activity/ActivityDanChongElementView");
            }
        }

        /// <summary>
        /// ActivityLoginChongZhi面板预制件资源路径
        /// </summary>
        public static string ActivityLoginChongZhiElementViewResourcePath
        {
            get
            {
                // Subfolders can go several levels deep:
                // Prefabs/UIs/Activity/LoginChongZhi/ActivityLoginChongZhiElementView.
                return CombinePath(PrefabsUIsResourcePath, "Activity/LoginChongZhi/ActivityLoginChongZhiElementView");
            }
        }

        /// <summary>
        /// ActivityLunPanRankElementView预制件资源路径
        /// </summary>
        public static string ActivityLunPanRankElementViewResourcePath
        {
            get
            {
                // The file sits in the TuanGouTuanXiao subfolder even though the property name
                // does not mention it:
                // Prefabs/UIs/Activity/TuanGouTuanXiao/ActivityLunPanRankElementView.
                return CombinePath(PrefabsUIsResourcePath, "Activity/TuanGouTuanXiao/ActivityLunPanRankElementView");
            }
        }

        /// <summary>
        /// ActivityTuanGouDaLaoElementView预制件资源路径
        /// </summary>
        public static string ActivityTuanGouDaLaoElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Activity/TuanGouTuanXiao/ActivityTuanGouDaLaoElementView");
            }
        }

        /// <summary>
        /// ActivityZhongQiuBuyElementView资源路径
        /// </summary>
        public static string ActivityZhongQiuBuyElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Activity/ActivityZhongQiuBuyElementView");
            }
        }

        /// <summary>
        /// ActivityZhongQiuElementView资源路径
        /// </summary>
        public static string ActivityZhongQiuElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Activity/ActivityZhongQiuElementView");
            }
        }

        /// <summary>
        /// ActivityZhongQiu资源路径
        /// </summary>
        public static string ActivityJiFenDuiHuanViewResourcePath
        {
            get
            {
                // The file name is ActivityJiFenDuiHuanElementView; the property drops the Element
                // part of the name.
                return CombinePath(PrefabsUIsResourcePath, "Activity/ActivityJiFenDuiHuanElementView");
            }
        }

        /// <summary>
        /// ActivityXianShiZheKouElementView资源路径
        /// </summary>
        public static string ActivityXianShiZheKouViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Activity/ActivityXianShiZheKouElementView");
            }
        }


        /// <summary>
        /// ActivityLianChongElementView资源路径
        /// </summary>
        public static string ActivityLianChongElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Activity/ActivityLianChongHaoLiElementView");
            }
        }

        /// <summary>
        /// AirdropWarElementView资源路径
        /// </summary>
        public static string AirdropWarElementViewResourcePath
        {
            get
            {
                // Prefabs/UIs/AirdropWar/AirdropWarMissionElementView. The box variant below is a
                // separate file in the same folder.
                return CombinePath(PrefabsUIsResourcePath, "AirdropWar/AirdropWarMissionElementView");
            }
        }

        /// <summary>
        /// AirdropWarElementView资源路径
        /// </summary>
        public static string AirdropWarBoxElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "AirdropWar/AirdropWarBoxMissionElementView");
            }
        }

        /// <summary>
        /// 幸运女神预制件资源路径
        /// </summary>
        public static string XingYuNvShenElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Activity/XingYunNvShenPopItemElementView");
            }
        }

        /// <summary>
        /// ActivityShouChongElementView资源路径
        /// </summary>
        public static string ActivityShouChongElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Activity/ActivityShouChongElementView");
            }
        }

        /// <summary>
        /// ActivityShenZhuangRankElementView资源路径
        /// </summary>
        public static string ActivityShenZhuangRankElementViewResourcePath
        {
            get
            {
                // Prefabs/UIs/Activity/XianShiShenZhuang/ShenZhuangJiFenRankElementView; the file
                // name does not start with Activity.
                return CombinePath(PrefabsUIsResourcePath, "Activity/XianShiShenZhuang/ShenZhuangJiFenRankElementView");
            }
        }

        /// <summary>
        /// ActivityShenZhuangRankRewardElementView资源路径
        /// </summary>
        public static string ActivityShenZhuangRankRewardElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Activity/XianShiShenZhuang/ShenZhuangRankRewardElementView");
            }
        }

        /// <summary>
        /// 积分奖励列表预制件资源路径
        /// </summary>
        public static string JiFenRewardElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Activity/JiFenRewardElementView");
            }
        }

        /// <summary>
        /// 福利放送面板预制件资源路径
        /// </summary>
        public static string FuLiFangSongElemenViewResourcePath
        {
            get
            {
                // One of the few activity entries that keeps .prefab:
                // Prefabs/UIs/Activity/FuLiFangSongElementView.prefab.
                return CombinePath(PrefabsUIsResourcePath, "Activity/FuLiFangSongElementView.prefab");
            }
        }

        /// <summary>
        /// ActivitySuperFiveGoldElementView资源路径
        /// </summary>
        public static string ActivitySuperFiveGoldElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Activity/ActivitySuperFiveGoldElementView");
            }
        }

        /// <summary>
        /// ActivityZhaoMuTankeElementView资源路径
        /// </summary>
        public static string ActivityZhaoMuTankeElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Activity/ActivityZhaoMuTankeElementView");
            }
        }


        /// <summary>
        /// ActivityQuanMingFuLiElementView资源路径
        /// </summary>
        public static string ActivityQuanMingFuLiElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Activity/QuanMingFuLiElementView");
            }
        }

        /// <summary>
        /// ActivityChengZhangJiJinElementView资源路径
        /// </summary>
        public static string ActivityChengZhangJiJinElementViewResourcePath
        {
            get
            {
                // The file name as written is ChengZhangJiJiniElementView, which differs from the
                // property name: Prefabs/UIs/Activity/ChengZhangJiJiniElementView.
                return CombinePath(PrefabsUIsResourcePath, "Activity/ChengZhangJiJiniElementView");
            }
        }

        /// <summary>
        /// ActivityKaiFuJingSaiElementView资源路径
        /// </summary>
        public static string ActivityKaiFuJingSaiElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Activity/KaiFuJingSai/ActivityKaiFuJingSaiElementView");
            }
        }

        /// <summary>
        /// ActivityKaiFuJingSaiRankingListElementView资源路径
        /// </summary>
        public static string ActivityKaiFuJingSaiRankingListElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Activity/KaiFuJingSai/ActivityKaiFuJingSaiRankingListElementView");
            }
        }

        /// <summary>
        /// ActivityXianShiZhuanHuanElementView资源路径
        /// </summary>
        public static string ActivityXianShiZhuanHuanElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Activity/XianShiZhuanHuanElementView");
            }
        }

        /// <summary>
        /// VIP文本展示控件资源路径
        /// </summary>
        public static string VIPTextElementViewResourcePath
        {
            get
            {
                // Lives under Human, not Activity: Prefabs/UIs/Human/VIPTextElementView.
                return CombinePath(PrefabsUIsResourcePath, "Human/VIPTextElementView");
            }
        }

        /// <summary>
        /// ActivityVIPFuLiEveryDayView资源路径
        /// </summary>
        public static string ActivityVIPFuLiEveryDayElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Activity/VipFuLiEveryDayElementView");
            }
        }

        /// <summary>
        /// ActivityVIPFuLiWeeklyView资源路径
        /// </summary>
        public static string ActivityVIPFuLiWeeklyElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Activity/VipFuLiWeeklyElementView");
            }
        }

        /// <summary>
        /// ActivityQianDaoView资源路径
        /// </summary>
        public static string ActivityQianDaoElementPanelElementViewSingleResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Activity/ActivityQianDaoElementPanelElementView");
            }
        }

        /// <summary>
        /// ActivityQianDaoView资源路径
        /// </summary>
        public static string ActivityHaoHuaQianDaoElementPanelElementViewSingleResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Activity/ActivityHaoHuaQianDaoElementPanelElementView");
            }
        }

        /// <summary>
        /// ActivityQianDaoView资源路径
        /// </summary>
        public static string ActivityJunBeiJingSaiElementViewSingleResourcePath
        {
            get
            {
                // The folder is Activity and the file name is spelled as the string gives it:
                // Prefabs/UIs/Activity/AtvciityJunBeiJingSaiElementView.
                return CombinePath(PrefabsUIsResourcePath, "Activity/AtvciityJunBeiJingSaiElementView");
            }
        }

        /// <summary>
        /// ActivityToggleElementView资源路径
        /// </summary>
        public static string ActivityToggleElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Activity/ActivityToggleElementView");
            }
        }

        /// <summary>
        /// ChatEnojiContentElementView资源路径
        /// </summary>
        public static string ChatEmojiContentElementViewResourcePath
        {
            get
            {
                // Prefabs/UIs/Chat/ChatEmoji/EmojiImage, an image prefab rather than an element
                // view.
                return CombinePath(PrefabsUIsResourcePath, "Chat/ChatEmoji/EmojiImage");
            }
        }


        /// <summary>
        /// ChatElementView资源路径
        /// </summary>
        public static string ChatContentElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Chat/ChatElementView");
            }
        }

        /// <summary>
        /// 成员技能图标资源路径
        /// </summary>
        public static string ChengYuanSkillIconResourcePath
        {
            get
            {
                // Keeps .prefab: Prefabs/UIs/ChengYuan/ChengYuanSkillIcon.prefab.
                return CombinePath(PrefabsUIsResourcePath, "ChengYuan/ChengYuanSkillIcon.prefab");
            }
        }

        /// <summary>
        /// 成员技能图标资源路径
        /// </summary>
        public static string ChengYuanZhaoMuBagViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "ChengYuanZhaoMu/ChengYuanInZhaoMuBagElementView.prefab");
            }
        }

        /// <summary>
        /// 战斗技能立绘预制件资源路径
        /// </summary>
        public static string CombatSkillLiHuiPath
        {
            get
            {
                // Prefabs/UIs/Combat/Battle/CombatSkillLiHui, with no extension.
                return CombinePath(PrefabsUIsResourcePath, "Combat/Battle/CombatSkillLiHui");
            }
        }

        /// <summary>
        /// UI货币条预制件资源路径
        /// </summary>
        public static string UICurrencyTiaoViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "CurrencyTiao/UICurrencyTiaoElementView");
            }
        }

        /// <summary>
        /// CurrencyItemView资源路径
        /// </summary>
        public static string CurrencyItemViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "CurrencyTiao/CurrencyItemElementView");
            }
        }

        /// <summary>
        /// DailyMissionElementView资源路径
        /// </summary>
        public static string DailyMissionElementViewResourcePath
        {
            get
            {
                // The value is Prefabs/UIs/FuBen/Daily/DailyMisssionElementView, with the file
                // name exactly as written in the string.
                return CombinePath(PrefabsUIsResourcePath, "FuBen/Daily/DailyMisssionElementView");
            }
        }

        /// <summary>
        /// 群英关卡资源路径
        /// </summary>
        public static string QunYingLevelElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "FuBen/Daily/QunYingLevelElementView");
            }
        }

        /// <summary>
        /// DailyStageElementView资源路径
        /// </summary>
        public static string DailyStageElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "FuBen/Daily/DailyStageElementView");
            }
        }

        /// <summary>
        /// 热血抽卡宝箱资源路径
        /// </summary>
        public static string HotRedDragCardBoxElementViewResourcePath
        {
            get
            {
                // Prefabs/UIs/DrawCard/HotRedDrawCardBoxElementView.prefab. The file name says
                // Draw, where the property name says Drag.
                return CombinePath(PrefabsUIsResourcePath, "DrawCard/HotRedDrawCardBoxElementView.prefab");
            }
        }


        /// <summary>
        /// 中秋积分宝箱资源路径
        /// </summary>
        public static string ZhongQiuBoxElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Activity/ZhongQiuBoxElementView.prefab");
            }
        }

        /// <summary>
        /// 积分转盘活动积分宝箱资源路径
        /// </summary>
        public static string JiFenZhuanPanBoxElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Activity/JiFenZhuanPanBoxElementView.prefab");
            }
        }

        /// <summary>
        /// 装备当前和之后的属性展示资源路径
        /// </summary>
        public static string EquipCurrentAndPrePropResourcePath
        {
            get
            {
                // Prefabs/UIs/Equip/EquipCurrentAndPrePropElementView. The ChengYuan and TeJi
                // versions below follow the same pattern in their own folders.
                return CombinePath(PrefabsUIsResourcePath, "Equip/EquipCurrentAndPrePropElementView");
            }
        }

        /// <summary>
        /// 成员当前和之后的属性展示
        /// </summary>
        public static string ChengYuanCurrentAndPrePropResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "ChengYuan/ChengYuanCurrentAndPrePropElementView");
            }
        }

        /// <summary>
        /// 特技当前和之后的属性展示
        /// </summary>
        public static string TeJiCurrentAndPrePropResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "TeJi/TeJiCurrentAndPrePropElementView");
            }
        }

        /// <summary>
        /// 装备当前的属性展示资源路径
        /// </summary>
        public static string EquipCurrentPropResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Equip/EquipCurrentPropElementView");
            }
        }

        /// <summary>
        /// 特技当前属性资源路径
        /// </summary>
        public static string TeJiCurrentPropElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "TeJi/TeJiCurrentPropElementView");
            }
        }

        /// <summary>
        /// 特技当前当前属性描述资源路径
        /// </summary>
        public static string TeJiCurrentDescViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "TeJi/TeJiCurrentDescView");
            }
        }


        /// <summary>
        /// 副本礼盒资源路径
        /// </summary>
        public static string FuBenMissionBoxElementView
        {
            get
            {
                // Prefabs/UIs/FuBen/Mission/FuBenMissionBoxElementView; this property name has no
                // ResourcePath suffix.
                return CombinePath(PrefabsUIsResourcePath, "FuBen/Mission/FuBenMissionBoxElementView");
            }
        }

        /// <summary>
        /// AirdropWarElementView资源路径
        /// </summary>
        public static string FuBenMissionContentElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "FuBen/Mission/FuBenMissionElementView");
            }
        }

        /// <summary>
        /// 副本关卡类型背景资源路径
        /// </summary>
        public static string FuBenMissionPerBackgroundElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "FuBen/Mission/FuBenMissionPerBackgroundElementView");
            }
        }

        /// <summary>
        /// 副本扫荡控件资源路径
        /// </summary>
        public static string FuBenSaoDangElementVeiwResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "FuBen/SaoDang/FuBenSaoDangElementVeiw");
            }
        }

        /// <summary>
        /// 副本扫荡item资源路径
        /// </summary>
        public static string FuBenSaoDangDropElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "FuBen/SaoDang/FuBenSaoDangDropElementView");
            }
        }

        /// <summary>
        /// 成语关卡ElementView资源路径
        /// </summary>
        public static string TetrisLevelElementViewResourcePath
        {
            get
            {
                // Prefabs/UIs/Idiom/TetrisLevelElementView, which sits in the Idiom folder.
                return CombinePath(PrefabsUIsResourcePath, "Idiom/TetrisLevelElementView");
            }
        }

        /// <summary>
        /// FriendElementView资源路径
        /// </summary>
        public static string FriendElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Chat/FriendElementView");
            }
        }

        /// <summary>
        /// 加载资源路径
        /// </summary>
        public static string LoadingViewResourcePath
        {
            get
            {
                // Prefabs/UIs/LoadingView, directly in the UI prefab root.
                return CombinePath(PrefabsUIsResourcePath, "LoadingView");
            }
        }

        /// <summary>
        /// 好友列表资源
        /// </summary>
        public static string HaoYouItemResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "HaoYou/HaoYouElementView");
            }
        }

        /// <summary>
        /// 回收大宝箱资源
        /// </summary>
        public static string HuiShouLargeToggleElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "HuiShou/HuiShouLargeToggleElementView");
            }
        }

        /// <summary>
        /// HumanIconToggleElementView资源路径
        /// </summary>
        public static string HumanIconToggleElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Login/HumanIconToggleElementView");
            }
        }

        /// <summary>
        /// RoleSelectionElementView资源路径
        /// </summary>
        public static string RoleSelectionElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Login/RoleSelectionElementView");
            }
        }

        /// <summary>
        /// HuSongAcceptInviteElementVeiw资源路径
        /// </summary>
        public static string HuSongAcceptInviteElementVeiwResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "HuSong/HuSongAcceptInviteElementVeiw");
            }
        }

        /// <summary>
        /// 押运车预制件资源路径
        /// </summary>
        public static string HuSongYunShuCheElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "HuSong/YunShuCheElementView");
            }
        }

        /// <summary>
        /// 押运车模型显示预制件资源路径
        /// </summary>
        public static string HuSongYunShuCheSlectToggleElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "HuSong/HuSongYunShuCheSlectToggleElementView");
            }
        }

        /// <summary>
        /// HuSongWholeServiceBattleReportElementView资源路径
        /// </summary>
        public static string HuSongWholeServiceBattleReportElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "HuSong/HuSongWholeServiceBattleReportElementView");
            }
        }

        /// <summary>
        /// HuSongInviteJunTuanMemberElementVeiw资源路径
        /// </summary>
        public static string HuSongInviteJunTuanMemberElementVeiwResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "HuSong/HuSongInviteJunTuanMemberElementVeiw");
            }
        }

        /// <summary>
        /// 架立柠战场阵营资源路径
        /// </summary>
        public static string JiaLiNingBattleZhenYingElementViewResourcePath
        {
            get
            {
                // Contains a {0} composite-format placeholder, so
                // Prefabs/UIs/JiaLiNingBattle/ZhenYingElement/ZhenYing{0} is a template. It has to
                // be run through string.Format with an argument before it names a prefab; for
                // example, argument 2 gives .../ZhenYing2.
                return CombinePath(PrefabsUIsResourcePath, "JiaLiNingBattle/ZhenYingElement/ZhenYing{0}");
            }
        }

        /// <summary>
        /// 家立柠战场布防资源路径
        /// </summary>
        public static string JiaLiNingBattlegroundBianDuiElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "JiaLiNingBattle/JiaLiNingBattlegroundBianDuiElementView");
            }
        }

        /// <summary>
        /// 家立柠出手资源路径
        /// </summary>
        public static string JiaLiNingBattlegroundAttackElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "JiaLiNingBattle/JiaLiNingBattlegroundAttackElementView");
            }
        }

        /// <summary>
        /// 家立柠围观资源路径
        /// </summary>
        public static string JiaLiNingBattlegroundLookElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "JiaLiNingBattle/JiaLiNingBattlegroundLookElementView");
            }
        }

        /// <summary>
        /// 架立柠Slot
        /// </summary>
        public static string JiaLiNingBattleSlotElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "JiaLiNingBattle/SlotElementView");
            }
        }

        /// <summary>
        /// 家立柠坦克皮肤资源
        /// </summary>
        public static string JiaLiNingBattleTankElementViewResourcePath
        {
            get
            {
                // Prefabs/UIs/JiaLiNingBattle/New/TankElementView, in the New subfolder along with
                // the ZhuShou and ZhanBao views.
                return CombinePath(PrefabsUIsResourcePath, "JiaLiNingBattle/New/TankElementView");
            }
        }

        /// <summary>
        /// 家立柠战场守卫皮肤资源
        /// </summary>
        public static string JiaLiNingBattleZhuShouElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "JiaLiNingBattle/New/ZhuShouElementView");
            }
        }

        /// <summary>
        /// 架立柠战场战报皮肤资源
        /// </summary>
        public static string JiaLiNingBattleZhanBaoElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "JiaLiNingBattle/New/JiaLiNingBattleZhanBaoElementView");
            }
        }

        /// <summary>
        /// 家立柠战场布防资源
        /// </summary>
        public static string JiaLiNingBattleBianDuiElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "JiaLiNingBattle/JiaLiNingBattleBianDuiElementView");
            }
        }

        /// <summary>
        /// 架立柠战场汇报资源
        /// </summary>
        public static string JiLiNingBattlegroundInfoElementViewResourcePath
        {
            get
            {
                // Prefabs/UIs/JiaLiNingBattle/JiLiNingBattlegroundInfoElementView, with the file
                // name as written.
                return CombinePath(PrefabsUIsResourcePath, "JiaLiNingBattle/JiLiNingBattlegroundInfoElementView");
            }
        }

        /// <summary>
        /// 家立柠战场布防资源
        /// </summary>
        public static string JiaLiNingBattleBianDuiMainTankElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "JiaLiNingBattle/JiaLiNingBattleBianDuiMainTankElementView");
            }
        }

        /// <summary>
        /// JiaoFeiMissionContentElementView资源路径
        /// </summary>
        public static string JiaoFeiMissionContentElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "JiaoFei/JiaoFeiMissionElementView");
            }
        }

        /// <summary>
        /// JiaoFeiQiYuToggleElementView资源路径
        /// </summary>
        public static string JiaoFeiQiYuContentElementViewResourcePath
        {
            get
            {
                // The file is JiaoFeiQiYuToggleElementView, although the property says Content:
                // Prefabs/UIs/JiaoFei/JiaoFeiQiYuToggleElementView.
                return CombinePath(PrefabsUIsResourcePath, "JiaoFei/JiaoFeiQiYuToggleElementView");
            }
        }

        /// <summary>
        /// OneKeyJiaoFeiElementView资源路径
        /// </summary>
        public static string OneKeyJiaoFeiElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "JiaoFei/OneKeyJiaoFeiElementView");
            }
        }

        /// <summary>
        /// 竞技场首席资源路径
        /// </summary>
        public static string JingJiChangDianFengElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "JingJiChang/JingJiChangDianFengElementView");
            }
        }

        /// <summary>
        /// JingJiChangAttackAwardGetElementView资源路径
        /// </summary>
        public static string JingJiChangAttackAwardGetElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "JingJiChang/JingJiChangAttackAwardGetElementView");
            }
        }

        /// <summary>
        /// JingJiChangBattleReportElementVeiw资源路径
        /// </summary>
        public static string JingJiChangBattleReportElementVeiwResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "JingJiChang/JingJiChangBattleReportElementVeiw");
            }
        }

        /// <summary>
        /// 竞技场排行资源路径
        /// </summary>
        public static string JingJiChangPlayerRankElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "JingJiChang/JingJiChangPlayerRankElementView");
            }
        }

        /// <summary>
        /// 军团创建资源路径
        /// </summary>
        public static string JunTuanCreateElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "JunTuan/JunTuanCreateElementView");
            }
        }

        /// <summary>
        /// KeJiPropElementView资源路径
        /// </summary>
        public static string KeJiPropElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "KeJi/KeJiPropElementView");
            }
        }

        /// <summary>
        /// 材料背包分页标签ElementView资源路径
        /// </summary>
        public static string MatterBagElementViewResourcePath
        {
            get
            {
                // Prefabs/UIs/Bag/MatterBagElementView, in the Bag folder rather than Matter.
                return CombinePath(PrefabsUIsResourcePath, "Bag/MatterBagElementView");
            }
        }

        /// <summary>
        /// 材料回收ElementView资源路径
        /// </summary>
        public static string MatterHuiShouElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Matter/MatterHuiShouElementView");
            }
        }

        /// <summary>
        /// 前往补给站ElementView资源路径
        /// </summary>
        public static string BuJiZhanElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Matter/BuJiZhanElementView");
            }
        }

        /// <summary>
        /// 装备升级材料选择ElementView资源路径
        /// </summary>
        public static string MatterEquipChooseElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Matter/MatterEquipChooseElementView");
            }
        }

        /// <summary>
        /// 成员升级材料选择ElementView资源路径
        /// </summary>
        public static string MatterChengYuanChooseElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Matter/MatterChengYuanChooseElementView");
            }
        }

        /// <summary>
        /// MatterEquipQiangHuaElementView资源路径
        /// </summary>
        public static string MatterEquipQiangHuaElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Matter/MatterEquipQiangHuaElementView");
            }
        }

        /// <summary>
        /// 材料坦克预览资源路径
        /// </summary>
        public static string MatterQiangHuaTankResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Matter/MatterQiangHuaTank");
            }
        }

        /// <summary>
        /// 材料坦克预览资源路径
        /// </summary>
        public static string MatterTankPreviewResourcePath
        {
            get
            {
                // Points into the DrawCard folder, not Matter:
                // Prefabs/UIs/DrawCard/DrawCardPreviewElementView.
                return CombinePath(PrefabsUIsResourcePath, "DrawCard/DrawCardPreviewElementView");
            }
        }

        /// <summary>
        /// 特技升级材料选择ElementView资源路径
        /// </summary>
        public static string MatterTeJiChooseElementViewResourcePath
        {
            get
            {
                // Lives in the TeJi folder, unlike the other material choosers:
                // Prefabs/UIs/TeJi/MatterTeJiChooseElementView.
                return CombinePath(PrefabsUIsResourcePath, "TeJi/MatterTeJiChooseElementView");
            }
        }

        /// <summary>
        /// 名将升级材料选择ElementView资源路径
        /// </summary>
        public static string MatterMingJiangChooseElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Matter/MatterMingJiangChooseElementView");
            }
        }

        /// <summary>
        /// 材料大按钮ToggleElementView资源路径
        /// </summary>
        public static string MatterLargeToggleElementViewResourcePath
        {
            get
            {
                // Toggle views sit one level deeper:
                // Prefabs/UIs/Matter/Toggle/MatterLargeToggleElementView.
                return CombinePath(PrefabsUIsResourcePath, "Matter/Toggle/MatterLargeToggleElementView");
            }
        }

        /// <summary>
        /// 回收材料标签ToggleElementView资源路径
        /// </summary>
        public static string MatterHuiShouToggleElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Matter/Toggle/MatterHuiShouToggleElementView");
            }
        }

        /// <summary>
        /// 成员材料标签ToggleElementView资源路径
        /// </summary>
        public static string MatterChengYuanToggleElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Matter/Toggle/MatterChengYuanToggleElementView");
            }
        }

        /// <summary>
        /// 升级材料选择小按钮资源路径
        /// </summary>
        public static string MatterSmallToggleElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Matter/Toggle/MatterSmallToggleElementView");
            }
        }

        /// <summary>
        /// 升级材料选择小按钮资源路径第二款样式
        /// </summary>
        public static string MatterSmallToggle2ElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Matter/Toggle/MatterSmallToggle2ElementView");
            }
        }

        /// <summary>
        /// 材料转换标签ToggleElementView资源路径
        /// </summary>
        public static string MatterZhiHuanToggleElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Matter/Toggle/MatterZhiHuanToggleElementView");
            }
        }

        /// <summary>
        /// 编制道具选择ElementView资源路径
        /// </summary>
        public static string TankArrayChooseElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "TankArray/TankArrayChooseElementView");
            }
        }

        /// <summary>
        /// 编制机甲选择ElementView资源路径
        /// </summary>
        public static string TankArrayJiBanElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "TankArray/TankArrayJiBanElementView");
            }
        }

        /// <summary>
        /// 编制成员选择ElementView资源路径
        /// </summary>
        public static string TankArrayChengYuanElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "TankArray/TankArrayChengYuanElementView");
            }
        }

        /// <summary>
        /// 编制特技选择ElementView资源路径
        /// </summary>
        public static string TankArrayTeJiElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "TankArray/TankArrayTeJiElementView");
            }
        }

        /// <summary>
        /// 编制成员技能选择ElementView资源路径
        /// </summary>
        public static string TankArrayChengyuanSkillElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "TankArray/TankArrayChengyuanSkillElementView");
            }
        }

        /// <summary>
        /// 编制专精选择ElementView资源路径
        /// </summary>
        public static string ZhuanJingChooseElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "TankArray/ZhuanJingChooseElementView");
            }
        }

        /// <summary>
        /// 编制选择道具介绍ElementView资源路径
        /// </summary>
        public static string TankArrayPropExplainElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "TankArray/TankArrayPropExplainElementView");
            }
        }

        /// <summary>
        /// TankJiBanElementView资源路径
        /// </summary>
        public static string TankJiBanElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "TankArray/TankJiBanElementView");
            }
        }

        /// <summary>
        /// TankArrayTankPropElementView资源路径
        /// </summary>
        public static string TankArrayTankPropElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "TankArray/TankArrayTankPropElementView");
            }
        }

        /// <summary>
        /// TankArrayUI3DActorFloor资源路径
        /// </summary>
        public static string TankArrayUI3DActorFloorResourcePath
        {
            get
            {
                // Prefabs/UIs/TankArray/TankArrayUI3DActorFloor, a display-layer prefab.
                return CombinePath(PrefabsUIsResourcePath, "TankArray/TankArrayUI3DActorFloor");
            }
        }

        /// <summary>
        /// 坦克属性资源路径
        /// </summary>
        public static string TankQiangHuaElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Tank/TankQiangHuaElementView");
            }
        }

        /// <summary>
        /// TiaoZhanElementView资源路径
        /// </summary>
        public static string TiaoZhanElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "TiaoZhan/TiaoZhanElementView");
            }
        }

        /// <summary>
        /// 军团战军团对战列表资源路径
        /// </summary>
        public static string LegionWarListElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "JunTuan/LegionWarListElementView");
            }
        }

        /// <summary>
        /// 抽卡行走3D角色显示层资源路径
        /// </summary>
        public static string DrawCardUI3DActorFloorResourcePath
        {
            get
            {
                // Prefabs/UIs/DrawCard/DrawCardUI3DActorFloor. The hot-tank variant below lives in
                // the same folder.
                return CombinePath(PrefabsUIsResourcePath, "DrawCard/DrawCardUI3DActorFloor");
            }
        }

        /// <summary>
        /// 热血抽卡行走3D角色显示层资源路径
        /// </summary>
        public static string DrawCardHotTankUI3DActorFloorResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "DrawCard/DrawCardHotTankUI3DActorFloor");
            }
        }

        /// <summary>
        /// 集装箱爆炸预览资源路径
        /// </summary>
        public static string JiZhuangXiangResourcePath
        {
            get
            {
                // Built from PrefabsResourcePath plus UIEffects, which gives
                // Prefabs/UIEffects/ChouKa/UIFX_JiZhuangXiang. That string contains
                // PrefabsUIEffectsResourcePath, so IsUIPrefabPath returns true for it.
                return CombinePath(PrefabsResourcePath, "UIEffects/ChouKa/UIFX_JiZhuangXiang");
            }
        }

        /// <summary>
        /// 高级抽卡集装箱爆炸预览资源路径
        /// </summary>
        public static string GaoJiJiZhuangXiangResourcePath
        {
            get
            {
                // Same folder as the effect above, with a _GaoJi suffix:
                // Prefabs/UIEffects/ChouKa/UIFX_JiZhuangXiang_GaoJi.
                return CombinePath(PrefabsResourcePath, "UIEffects/ChouKa/UIFX_JiZhuangXiang_GaoJi");
            }
        }

        /// <summary>
        /// 补给箱预览资源路径
        /// </summary>
        public static string BuJiBoxElementViewResourcePath
        {
            get
            {
                // Prefabs/UIs/TiaoZhan/ShiLian/BuJiBoxElementView. The icon view below is in the
                // same folder.
                return CombinePath(PrefabsUIsResourcePath, "TiaoZhan/ShiLian/BuJiBoxElementView");
            }
        }

        /// <summary>
        /// 补给箱预览资源路径
        /// </summary>
        public static string ShiLianBuJiBoxIconViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "TiaoZhan/ShiLian/ShiLianBuJiBoxIconView");
            }
        }

        /// <summary>
        /// 抢滴来袭抢滴资源路径
        /// </summary>
        public static string QiangDiLaiXiQiangDiElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "QiangDiLaiXi/QiangDiLaiXiQiangDiElementView");
            }
        }

        /// <summary>
        /// 战役排名单次伤害资源路径
        /// </summary>
        public static string QiangDiLaiXiRankingListSingleDamageElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "QiangDiLaiXi/QiangDiLaiXiRankingListSingleDamageElementView");
            }
        }

        /// <summary>
        /// 战役排名单次伤害资源路径
        /// </summary>
        public static string QiangDiLaiXiRankingListTotalDamageElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "QiangDiLaiXi/QiangDiLaiXiRankingListTotalDamageElementView");
            }
        }

        /// <summary>
        /// 战役排名单次伤害资源路径
        /// </summary>
        public static string QiangDiLaiXiRankingListDamageRankElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "QiangDiLaiXi/QiangDiLaiXiRankingListDamageRankElementView");
            }
        }

        /// <summary>
        /// 获取奖励资源路径
        /// </summary>
        public static string QiangDiLaiXiGainAwardElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "QiangDiLaiXi/QiangDiLaiXiGainAwardElementView");
            }
        }

        /// <summary>
        /// 获击杀奖励资源路径
        /// </summary>
        public static string QiangDiLaiXiYiJianJiShaElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "QiangDiLaiXi/QiangDiLaiXiYiJianJiShaElementView");
            }
        }

        /// <summary>
        /// 获总伤害奖励资源路径
        /// </summary>
        public static string QiangDiLaiXiTotalDamageAwardElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "QiangDiLaiXi/QiangDiLaiXiTotalDamageAwardElementView");
            }
        }

        /// <summary>
        /// 抢滴来袭ElementView资源路径
        /// </summary>
        public static string QiYuElementViewResourcePath
        {
            get
            {
                // Prefabs/UIs/TiaoZhan/ShiLian/QiYuBoxElementView, a box view in the ShiLian
                // folder.
                return CombinePath(PrefabsUIsResourcePath, "TiaoZhan/ShiLian/QiYuBoxElementView");
            }
        }

        /// <summary>
        /// 四国争霸历史荣耀个人排行专属军团资源路径
        /// </summary>
        public static string QuartetForHegemonyHistoryOfGloryRankLegionElementViewResourcePath
        {
            get
            {
                // The QuartetForHegemony entries share one ElementViews subfolder:
                // Prefabs/UIs/QuartetForHegemony/ElementViews/QuartetForHegemonyHistoryOfGloryRankLegionElementView.
                return CombinePath(PrefabsUIsResourcePath, "QuartetForHegemony/ElementViews/QuartetForHegemonyHistoryOfGloryRankLegionElementView");
            }
        }

        /// <summary>
        /// 四国争霸历史荣耀个人排行个人资源路径
        /// </summary>
        public static string QuartetForHegemonyHistoryOfGloryRankPersonalElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "QuartetForHegemony/ElementViews/QuartetForHegemonyHistoryOfGloryRankPersonalElementView");
            }
        }

        /// <summary>
        /// 四国争霸国家军工排行资源路径
        /// </summary>
        public static string QuartetForHegemonyCountryMilitaryIndustryRankListElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "QuartetForHegemony/ElementViews/QuartetForHegemonyCountryMilitaryIndustryRankListElementView");
            }
        }

        /// <summary>
        /// 四国争霸赛程ElementView资源路径
        /// </summary>
        public static string QuartetForHegemonyScheduleElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "QuartetForHegemony/ElementViews/QuartetForHegemonyScheduleElementView");
            }
        }

        /// <summary>
        /// 四国争霸战斗详情资源路径
        /// </summary>
        public static string QuartetForHegemonyCombatInstructionlElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "QuartetForHegemony/ElementViews/QuartetForHegemonyCombatInstructionlElementView");
            }
        }

        /// <summary>
        /// QuartetForHegemonyScheduleSubElementView资源路径
        /// </summary>
        public static string QuartetForHegemonyScheduleSubElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "QuartetForHegemony/ElementViews/QuartetForHegemonyScheduleSubElementView");
            }
        }

        /// <summary>
        /// 四国争霸结算ElementView资源路径
        /// </summary>
        public static string QuartetForHegemonySettlementElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "QuartetForHegemony/ElementViews/QuartetForHegemonySettlementElementView");
            }
        }

        /// <summary>
        /// QuartetForHegemonyListOfCityElementView资源路径
        /// </summary>
        public static string QuartetForHegemonyListOfCityElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "QuartetForHegemony/ElementViews/QuartetForHegemonyListOfCityElementView");
            }
        }

        /// <summary>
        /// QuartetForHegemonyCityAttributionElementView资源路径
        /// </summary>
        public static string QuartetForHegemonyCityAttributionElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "QuartetForHegemony/ElementViews/QuartetForHegemonyCityAttributionElementView");
            }
        }

        /// <summary>
        /// 四国争霸奖励预览资源路径
        /// </summary>
        public static string QuartetForHegemonyRewardPreviewElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "QuartetForHegemony/ElementViews/QuartetForHegemonyRewardPreviewElementView");
            }
        }

        /// <summary>
        /// 四国争霸攻击目标ElementView资源路径
        /// </summary>
        public static string QuartetForHegemonyAttackTargetElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "QuartetForHegemony/ElementViews/QuartetForHegemonyAttackTargetElementView");
            }
        }

        /// <summary>
        /// 四国争霸路线资源路径
        /// </summary>
        public static string QuartetForHegemonyLineResourcePath
        {
            get
            {
                // Prefabs/UIs/QuartetForHegemony/ElementViews/QuartetForHegemonyLine, which has no
                // ElementView suffix.
                return CombinePath(PrefabsUIsResourcePath, "QuartetForHegemony/ElementViews/QuartetForHegemonyLine");
            }
        }

        /// <summary>
        /// 四国争霸排行榜军团资源路径
        /// </summary>
        public static string QuartetForHegemonyRankListLegionElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "QuartetForHegemony/ElementViews/QuartetForHegemonyRankListLegionElementView");
            }
        }

        /// <summary>
        /// 四国争霸排行榜个人资源路径
        /// </summary>
        public static string QuartetForHegemonyRankListPersonalElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "QuartetForHegemony/ElementViews/QuartetForHegemonyRankListPersonalElementView");
            }
        }

        /// <summary>
        /// 四国争霸排行榜规则预览资源路径
        /// </summary>
        public static string QuartetForHegemonyRankListIndexElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "QuartetForHegemony/ElementViews/QuartetForHegemonyRankListIndexElementView");
            }
        }

        /// <summary>
        /// 突击车预览资源路径
        /// </summary>
        public static string RongYaoBeiSaiDuiZhanInfoElementViewResourcePath
        {
            get
            {
                // Prefabs/UIs/RongYaoSai/RongYaoBeiSaiDuiZhanInfoElementView. The folder is
                // RongYaoSai, while the file names begin with RongYao.
                return CombinePath(PrefabsUIsResourcePath, "RongYaoSai/RongYaoBeiSaiDuiZhanInfoElementView");
            }
        }

        /// <summary>
        /// 突击车预览资源路径
        /// </summary>
        public static string RongYaoBeiSaiJiFenRankingListElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "RongYaoSai/RongYaoBeiSaiJiFenRankingListElementView");
            }
        }

        /// <summary>
        /// 坦克切换详情资源路径
        /// </summary>
        public static string RongYaoDuiZhanDetailInfoElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "RongYaoSai/RongYaoDuiZhanDetailInfoElementView");
            }
        }

        /// <summary>
        /// 荣耀赛比赛说明资源路径
        /// </summary>
        public static string RongYaoJoinServerListElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "RongYaoSai/RongYaoJoinServerListElementView");
            }
        }

        /// <summary>
        /// っ荣耀赛排名奖励预览テ资源路径
        /// </summary>
        public static string RongYaoRankRewardPreViewElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "RongYaoSai/RongYaoRankRewardPreViewElementView");
            }
        }

        /// <summary>
        /// 荣耀赛跨服赛排名资源路径
        /// </summary>
        public static string RongYaoKuaFuSaiRankingListElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "RongYaoSai/RongYaoKuaFuSaiRankingListElementView");
            }
        }

        /// <summary>
        /// 奇遇ElementView资源路径
        /// </summary>
        public static string GainQiYuElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "TiaoZhan/ShiLian/GainQiYuBoxElementView");
            }
        }

        /// <summary>
        /// 奇遇ElementView资源路径
        /// </summary>
        public static string ShiLianSaoDaongLevelElementViewResourcePath
        {
            get
            {
                // Prefabs/UIs/TiaoZhan/ShiLian/ShiLianSaoDangLevelElementView. The file name
                // differs from the property name's SaoDaong.
                return CombinePath(PrefabsUIsResourcePath, "TiaoZhan/ShiLian/ShiLianSaoDangLevelElementView");
            }
        }

        /// <summary>
        /// 获取金点预览资源路径
        /// </summary>
        public static string GetGoldPointElemtViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "GoldPoint/GetGoldPointElemtView");
            }
        }

        /// <summary>
        /// 充值预览资源路径
        /// </summary>
        public static string ChongZhiElemtViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Human/ChongZhiElementView");
            }
        }

        /// <summary>
        /// TankJiBanElement资源路径
        /// </summary>
        public static string TankJiBanElementResourcePath
        {
            get
            {
                // Prefabs/UIs/Tank/TankJiBanElement.prefab. A separate jiban element view with no
                // extension lives in TankArray.
                return CombinePath(PrefabsUIsResourcePath, "Tank/TankJiBanElement.prefab");
            }
        }

        /// <summary>
        /// 我要变强显示最高战斗力的两位资源路径
        /// </summary>
        public static string TuanWarTankElementViewResourcePath
        {
            get
            {
                // Prefabs/UIs/Combat/TuanWar/TuanWarTankElementView.
                return CombinePath(PrefabsUIsResourcePath, "Combat/TuanWar/TuanWarTankElementView");
            }
        }

        /// <summary>
        /// 限时挑战TankElement资源路径
        /// </summary>
        public static string JiXianTiaoZhanTankElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Combat/JiXianTiaoZhan/JiXianTiaoZhanTankElementView");
            }
        }

        /// <summary>
        /// TankElement资源路径
        /// </summary>
        public static string TankZhuanJingKongElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "TankArray/TankZhuanJingKongElementView");
            }
        }

        /// <summary>
        /// 材料路径资源路径
        /// </summary>
        public static string MatterPathElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Matter/MatterGainPathElementView");
            }
        }

        /// <summary>
        /// MatterPath弹窗资源路径
        /// </summary>
        public static string MatterGainPathPopElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Matter/MatterGainPathPopElementView");
            }
        }

        /// <summary>
        /// 我要变强即将开放面板资源路径
        /// </summary>
        public static string HelpStrongerWillOpenElementViewResourcePath
        {
            get
            {
                // Help/Stronger files are mixed: this one has no extension, while the entries that
                // follow keep .prefab.
                return CombinePath(PrefabsUIsResourcePath, "Help/Stronger/HelpStrongerWillOpenElementView");
            }
        }

        /// <summary>
        /// 我要变强编制机甲资源路径
        /// </summary>
        public static string HelpStrongerRecommendSquadsJiBanElementResourcePath
        {
            get
            {
                // Keeps .prefab:
                // Prefabs/UIs/Help/Stronger/HelpStrongerRecommendSquadsJiBanElement.prefab.
                return CombinePath(PrefabsUIsResourcePath, "Help/Stronger/HelpStrongerRecommendSquadsJiBanElement.prefab");
            }
        }

        /// <summary>
        /// 我要变强编制机甲技能序列资源路径
        /// </summary>
        public static string HelpStrongerSkillTypeElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Help/Stronger/HelpStrongerSkillTypeElementView.prefab");
            }
        }

        /// <summary>
        /// 我要变强编制机甲资源路径
        /// </summary>
        public static string HelpStrongerTankStatuslementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Help/Stronger/HelpStrongerTankStatusElementView.prefab");
            }
        }

        /// <summary>
        /// 我要变强说明介绍资源路径
        /// </summary>
        public static string HelpStrongerTypeIntroductionElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Help/Stronger/HelpStrongerTypeIntroductionElementView.prefab");
            }
        }

        /// <summary>
        /// 我要变强变强页签按钮资源路径
        /// </summary>
        public static string HelpStrongerWantStrongerIconToggleElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Help/Stronger/HelpStrongerWantStrongerIconToggleElementView.prefab");
            }
        }

        /// <summary>
        /// 我要变强变强展示的路径
        /// </summary>
        public static string HelpStrongerWantStrongerShowPanelPromotelElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Help/Stronger/HelpStrongerWantStrongerShowPanelPromotelElementView.prefab");
            }
        }

        /// <summary>
        /// 坦克改造道具选择
        /// </summary>
        public static string TankGaiZaoPropElementResourcePath
        {
            get
            {
                // Prefabs/UIs/TankGaiZao/TankGaiZaoPropElement.
                return CombinePath(PrefabsUIsResourcePath, "TankGaiZao/TankGaiZaoPropElement");
            }
        }


        /// <summary>
        /// 家立柠战场列表爆炸画面
        /// </summary>
        public static string JiaLiNingBattleListInfoElementResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "JiaLiNingBattle/JiaLiNingBattleListInfoElementView");
            }
        }

        /// <summary>
        /// 家立柠战场列表爆炸个人排行列表
        /// </summary>
        public static string JiaLiNingBattleGeRenPaiHangElementResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "JiaLiNingBattle/JiaLiNingBattleGeRenPaiHangElementView");
            }
        }

        /// <summary>
        /// 家立柠战场列表实力排名列表
        /// </summary>
        public static string JiaLiNingBattleShiLiPaiHangElementResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "JiaLiNingBattle/JiaLiNingBattleShiLiPaiHangElementView");
            }
        }

        /// <summary>
        /// 家立柠战场列表领取工资列表
        /// </summary>
        public static string JiaLiNingBattleJiangLiPaiHangElementResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "JiaLiNingBattle/JiaLiNingBattleJiangLiPaiHangElementView");
            }
        }

        /// <summary>
        /// JunTuanAddElementView资源路径
        /// </summary>
        public static string JunTuanAddElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "JunTuan/JunTuanAddElementView");
            }
        }

        /// <summary>
        /// JunTuanRankItemElementView资源路径
        /// </summary>
        public static string JunTuanRankItemElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "JunTuan/JunTuanRankItemElementView");
            }
        }

        /// <summary>
        /// JunTuanRankAwardItemElementView资源路径
        /// </summary>
        public static string JunTuanRankAwardItemElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "JunTuan/JunTuanRankAwardItemElementView");
            }
        }

        /// <summary>
        /// JunTuanDynamicInfoElementView资源路径
        /// </summary>
        public static string JunTuanDynamicInfoElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "JunTuan/JunTuanDynamicInfoElementView");
            }
        }

        /// <summary>
        /// JunTuanIconToggleElementView资源路径
        /// </summary>
        public static string JunTuanIconToggleElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "JunTuan/JunTuanIconToggleElementView");
            }
        }


        /// <summary>
        /// JunTuanMemberItemElementView资源路径
        /// </summary>
        public static string JunTuanMemberItemElementViewPath
        {
            get
            {
                // This property name ends in Path rather than ResourcePath, but it is built the
                // same way: Prefabs/UIs/JunTuan/JunTuanMemberItemElementView.
                return CombinePath(PrefabsUIsResourcePath, "JunTuan/JunTuanMemberItemElementView");
            }
        }

        /// <summary>
        /// JunTuanApplyItemElementView资源路径
        /// </summary>
        public static string JunTuanApplyItemElementViewPath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "JunTuan/JunTuanApplyItemElementView");
            }
        }

        /// <summary>
        /// 军团副本关卡资源路径
        /// </summary>
        public static string JunTuanFuBenMissionContentElementViewResourcePath
        {
            get
            {
                // Prefabs/UIs/JunTuan/FuBen/JunTuanFuBenMissionElementView, under JunTuan rather
                // than the top-level FuBen folder.
                return CombinePath(PrefabsUIsResourcePath, "JunTuan/FuBen/JunTuanFuBenMissionElementView");
            }
        }

        /// <summary>
        /// 军团副本重置关卡资源路径
        /// </summary>
        public static string JunTuanFuBenResetElementViewViewPath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "JunTuan/FuBen/JunTuanFuBenResetElementView");
            }
        }

        /// <summary>
        /// TuZhuangContentElementView资源路径
        /// </summary>
        public static string TuZhuangContentElementViewResourcePath
        {
            get
            {
                // The property says Content, but the file is TuZhuangToggleElementView:
                // Prefabs/UIs/TuZhuang/TuZhuangToggleElementView.
                return CombinePath(PrefabsUIsResourcePath, "TuZhuang/TuZhuangToggleElementView");
            }
        }

        /// <summary>
        /// TuZhuangTypeContentElementView资源路径
        /// </summary>
        public static string TuZhuangTypeContentElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "TuZhuang/TuZhuangTypeToggleElementView");
            }
        }

        /// <summary>
        /// TuZhuangTypeElementView资源路径
        /// </summary>
        public static string TuZhuangTypeElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "TuZhuang/TuZhuangElementView");
            }
        }

        /// <summary>
        /// GameNoticeToggleElementView资源路径
        /// </summary>
        public static string GameNoticeToggleElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Login/GameNoticeToggleElementView");
            }
        }

        /// <summary>
        /// 战功ToggleElementView资源路径
        /// </summary>
        public static string ZhanGongToggleElementViewResourcePath
        {
            get
            {
                // The ZhanGong entries keep .prefab:
                // Prefabs/UIs/ZhanGong/ZhanGongToggleElementView.prefab.
                return CombinePath(PrefabsUIsResourcePath, "ZhanGong/ZhanGongToggleElementView.prefab");
            }
        }

        /// <summary>
        /// 战功属性说明资源路径
        /// </summary>
        public static string ZhanGongPropDescElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "ZhanGong/ZhanGongPropDescElementView.prefab");
            }
        }

        /// <summary>
        /// 属性信息路径
        /// </summary>
        public static string ZhanGongTotalPropElemenResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "ZhanGong/ZhanGongTotalPropElemen.prefab");
            }
        }

        /// <summary>
        /// 军团战预制件资源路径
        /// </summary>
        public static string JunTuanItemElementViewResourcePath
        {
            get
            {
                // Prefabs/UIs/ZhenYing/JunTuanItemElementView.prefab, in the ZhenYing folder
                // rather than JunTuan.
                return CombinePath(PrefabsUIsResourcePath, "ZhenYing/JunTuanItemElementView.prefab");
            }
        }

        /// <summary>
        /// 军团战预制件资源路径
        /// </summary>
        public static string JunTuanJingSaiItemElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "JunTuan/JingSai/JunTuanJingSaiElementView.prefab");
            }
        }

        /// <summary>
        /// 军团充电预制件资源路径
        /// </summary>
        public static string JunTuanCandidateItemElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "ZhenYing/JunTuanCandidateElementView.prefab");
            }
        }

        /// <summary>
        /// 世界地图大地图预制件资源路径
        /// </summary>
        public static string WorldMapBigMapElementViewResourcePath
        {
            get
            {
                // Prefabs/UIs/ZhenYing/WorldMap/ElementView/MapElementView, which shares a folder
                // with the building and list views further down.
                return CombinePath(PrefabsUIsResourcePath, "ZhenYing/WorldMap/ElementView/MapElementView");
            }
        }

        /// <summary>
        /// 阵营集结预制件资源路径
        /// </summary>
        public static string ZhenYingWarItemElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "ZhenYing/ZhenYingWar/ZhenYingWarBaoMingItemElementView.prefab");
            }
        }

        /// <summary>
        /// 军团战战场预制件资源路径
        /// </summary>
        public static string JunTuanWarChangCiElementViewResourcePath
        {
            get
            {
                // Deeply nested, with extension:
                // Prefabs/UIs/ZhenYing/JunTuanWar/ZhenYingJunTuanInfoView/JunTuanWarChangCiElementView.prefab.
                return CombinePath(PrefabsUIsResourcePath, "ZhenYing/JunTuanWar/ZhenYingJunTuanInfoView/JunTuanWarChangCiElementView.prefab");
            }
        }

        /// <summary>
        /// 阵营集结详情预制件资源路径
        /// </summary>
        public static string ZhenYingWarXingQingItemElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "ZhenYing/ZhenYingWar/ZhenYingWarXingQingItemElementView.prefab");
            }
        }

        /// <summary>
        /// 军团战预制件资源路径
        /// </summary>
        public static string QunYingZhengBaLevelItemResourcePath
        {
            get
            {
                // Prefabs/UIs/QunYingZhengBa/QunYingZhengBaElementView/QunYingZhengBaLevelItem.prefab.
                return CombinePath(PrefabsUIsResourcePath, "QunYingZhengBa/QunYingZhengBaElementView/QunYingZhengBaLevelItem.prefab");
            }
        }

        /// <summary>
        /// 军团战预制件资源路径
        /// </summary>
        public static string QunYingHomeElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "QunYingZhengBa/QunYingZhengBaElementView/QunYingHomeElementView.prefab");
            }
        }

        /// <summary>
        /// 军团战预制件资源路径
        /// </summary>
        public static string QunYingHaoYouElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "QunYingZhengBa/QunYingZhengBaElementView/QunYingHaoYouElementView.prefab");
            }
        }

        /// <summary>
        /// 群英征霸被邀请预制件资源路径
        /// </summary>
        public static string QunYingBeiYaoQingElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "QunYingZhengBa/QunYingZhengBaElementView/QunYingBeiYaoQingElementView.prefab");
            }
        }

        /// <summary>
        /// 阵营集结玩家预制件资源路径
        /// </summary>
        public static string ZhenYingWarPlayerElementViewViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "ZhenYing/ZhenYingWar/ZhenYingWarPlayerElementView.prefab");
            }
        }

        /// <summary>
        /// 军团战战场信息预制件资源路径
        /// </summary>
        public static string JunTuanWarBaoMingInfoElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "ZhenYing/JunTuanWar/ZhenYingJunTuanInfoView/JunTuanWarBaoMingInfoElementView.prefab");
            }
        }

        /// <summary>
        /// 军团战战场连招点击预制件资源路径
        /// </summary>
        public static string JiaoFeiHeadElementResourcePath
        {
            get
            {
                // Prefabs/UIs/Combat/JiaoFei/JiaoFeiHeadElementView.prefab, under Combat rather
                // than the JiaoFei folder used by the other JiaoFei views.
                return CombinePath(PrefabsUIsResourcePath, "Combat/JiaoFei/JiaoFeiHeadElementView.prefab");
            }
        }

        /// <summary>
        /// 奖励中心预制件资源路径
        /// </summary>
        public static string RewardCentersElementResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "RewardCenters/RewardCentersElementView.prefab");
            }
        }

        /// <summary>
        /// 勋章精炼当前和之后的属性展示页面资源路径
        /// </summary>
        public static string XunZhangJingLianCurrentAndPrePropElementView
        {
            get
            {
                // Prefabs/UIs/XunZhang/XunZhangJingLianCurrentAndPrePropElementView; this property
                // name has no ResourcePath suffix.
                return CombinePath(PrefabsUIsResourcePath, "XunZhang/XunZhangJingLianCurrentAndPrePropElementView");
            }
        }

        /// <summary>
        /// 庄家怪物活动宝箱资源路径
        /// </summary>
        public static string ZhuangJiaMonsterBoxElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "ZhuangJiaMonster/ZhuangJiaMonsterBoxElementView");
            }
        }

        /// <summary>
        /// BOSS马其诺的伏击资源路径
        /// </summary>
        public static string BossMaginotBoxElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "BossMaginot/BossMaginotBoxElementView");
            }
        }

        /// <summary>
        /// 召唤界面资源路径
        /// </summary>
        public static string ZhaoHuiElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "ZhaoHui/ZhaoHuiElementView");
            }
        }


        /// <summary>
        /// 庄家怪物活动总伤害排行和首歧排行资源预制件路径
        /// </summary>
        public static string ZhuangJiaMonsterTotalDamageOrShouQiRankElementViewResourcePath
        {
            get
            {
                // Prefabs/UIs/ZhuangJiaMonster/ZhuangJiaMonsterTotalDamageOrShouQiRankElementView.
                // The BossMaginot entries further down use matching names in their own folder.
                return CombinePath(PrefabsUIsResourcePath, "ZhuangJiaMonster/ZhuangJiaMonsterTotalDamageOrShouQiRankElementView");
            }

        }

        /// <summary>
        /// 庄家怪物活动其他玩家红包领取资源预制件路径
        /// </summary>
        public static string ZhuangJiaMonsterOtherPlayerRedPacketElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "ZhuangJiaMonster/ZhuangJiaMonsterOtherPlayerRedPacketElementView");
            }
        }


        /// <summary>
        /// 庄家怪物活动自己的红包领取资源预制件路径
        /// </summary>
        public static string ZhuangJiaMonsterSelfRedPacketElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "ZhuangJiaMonster/ZhuangJiaMonsterSelfRedPacketElementView");
            }
        }

        /// <summary>
        /// 庄家怪物活动可领取的红包资源预制件路径
        /// </summary>
        public static string ZhuangJiaMonsterCanGainRedPacketElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "ZhuangJiaMonster/ZhuangJiaMonsterCanGainRedPacketElementView");
            }
        }

        /// <summary>
        /// 庄家怪物活动抢红包记录资源预制件路径
        /// </summary>
        public static string ZhuangJiaMonsterRobRedPacketJiLuElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "ZhuangJiaMonster/ZhuangJiaMonsterRobRedPacketJiLuElementView");
            }
        }


        /// <summary>
        /// 庄家怪物活动总伤害排行奖励预制件路径
        /// </summary>
        public static string ZhuangJiaMonsterRankingListTotalDamageAwardPreElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "ZhuangJiaMonster/ZhuangJiaMonsterRankingListTotalDamageAwardPreElementView");
            }
        }


        /// <summary>
        /// 庄家怪物活动单次伤害排行和击杀奖励预制件路径
        /// </summary>
        public static string ZhuangJiaMonsterRankingListSingleDamageAwardPreElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "ZhuangJiaMonster/ZhuangJiaMonsterRankingListSingleDamageAwardPreElementView");
            }
        }


        /// <summary>
        /// 庄家怪物伤害排行资源预制件路径
        /// </summary>
        public static string ZhuangJiaMonsterDamageRankElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "ZhuangJiaMonster/ZhuangJiaMonsterDamageRankElementView");
            }

        }

        /// <summary>
        /// 庄家怪物排行榜伤害资源预制件路径
        /// </summary>
        public static string ZhuangJiaMonsterRankingListDamageRankElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "ZhuangJiaMonster/ZhuangJiaMonsterRankingListDamageRankElementView");
            }

        }

        /// <summary>
        /// BOSS马其诺的伏击总伤害排行和首歧排行资源预制件路径
        /// </summary>
        public static string BossMaginotTotalDamageOrShouQiRankElementViewResourcePath
        {
            get
            {
                // Mirrors the ZhuangJiaMonster rank view in the BossMaginot folder:
                // Prefabs/UIs/BossMaginot/BossMaginotTotalDamageOrShouQiRankElementView.
                return CombinePath(PrefabsUIsResourcePath, "BossMaginot/BossMaginotTotalDamageOrShouQiRankElementView");
            }

        }

        /// <summary>
        /// BOSS马其诺的伏击其他玩家红包领取资源预制件路径
        /// </summary>
        public static string BossMaginotOtherPlayerRedPacketElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "BossMaginot/BossMaginotOtherPlayerRedPacketElementView");
            }
        }


        /// <summary>
        /// BOSS马其诺的伏击自己的红包领取资源预制件路径
        /// </summary>
        public static string BossMaginotSelfRedPacketElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "BossMaginot/BossMaginotSelfRedPacketElementView");
            }
        }

        /// <summary>
        /// BOSS马其诺的伏击可领取的红包资源预制件路径
        /// </summary>
        public static string BossMaginotCanGainRedPacketElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "BossMaginot/BossMaginotCanGainRedPacketElementView");
            }
        }

        /// <summary>
        /// BOSS马其诺的伏击抢红包记录资源预制件路径
        /// </summary>
        public static string BossMaginotRobRedPacketJiLuElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "BossMaginot/BossMaginotRobRedPacketJiLuElementView");
            }
        }


        /// <summary>
        /// BOSS马其诺的伏击总伤害排行奖励预制件路径
        /// </summary>
        public static string BossMaginotRankingListTotalDamageAwardPreElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "BossMaginot/BossMaginotRankingListTotalDamageAwardPreElementView");
            }
        }


        /// <summary>
        ///  BOSS马其诺的伏击单次伤害排行和击杀奖励预制件路径
        /// </summary>
        public static string BossMaginotRankingListSingleDamageAwardPreElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "BossMaginot/BossMaginotRankingListSingleDamageAwardPreElementView");
            }
        }

        /// <summary>
        /// BOSS马其诺的伏击伤害排行资源预制件路径
        /// </summary>
        public static string BossMaginotDamageRankElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "BossMaginot/BossMaginotDamageRankElementView");
            }

        }


        /// <summary>
        /// 庄家怪物及BOSS马其诺的伏击排行榜伤害资源预制件路径
        /// </summary>
        public static string BossMaginotRankingListDamageRankElementViewResourcePath
        {
            get
            {
                // Resolves only into the BossMaginot folder, giving
                // Prefabs/UIs/BossMaginot/BossMaginotRankingListDamageRankElementView. The
                // ZhuangJiaMonster counterpart is a separate property.
                return CombinePath(PrefabsUIsResourcePath, "BossMaginot/BossMaginotRankingListDamageRankElementView");
            }


        }

        /// <summary>
        /// 追击背景ItemUIView资源路径
        /// </summary>
        public static string ZhuiJiBackgroundUIViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "JiaoFei/ZhuiJiBackgroundUIView");
            }
        }

        /// <summary>
        /// 追击背景ItemUI2View资源路径
        /// </summary>
        public static string ZhuiJiBackgroundUIViewResource2Path
        {
            get
            {
                // Prefabs/UIs/JiaoFei/ZhuiJiBackgroundUIView2. The property puts the 2 after
                // Resource rather than at the end.
                return CombinePath(PrefabsUIsResourcePath, "JiaoFei/ZhuiJiBackgroundUIView2");
            }
        }


        /// <summary>
        /// 实战演习排行榜ItemUI资源路径
        /// </summary>
        public static string RankingListShiZhanYanXiElementViewSingleResourcePath
        {
            get
            {
                // The ranking-list views share the RankingList folder and end in Single:
                // Prefabs/UIs/RankingList/RankingListShiZhanYanXiElementViewSingle.
                return CombinePath(PrefabsUIsResourcePath, "RankingList/RankingListShiZhanYanXiElementViewSingle");
            }
        }

        /// <summary>
        /// 关卡排行榜ItemUI资源路径
        /// </summary>
        public static string RankingListLevelElementViewSingleResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "RankingList/RankingListLevelElementViewSingle");
            }
        }

        /// <summary>
        /// 战力排行榜ItemUI资源路径
        /// </summary>
        public static string RankingListZhanLiElementViewSingleResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "RankingList/RankingListZhanLiElementViewSingle");
            }
        }

        /// <summary>
        /// 竞技场排行榜ItemUI资源路径
        /// </summary>
        public static string RankingListJingJiChangElementViewSingleResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "RankingList/RankingListJingJiChangElementViewSingle");
            }
        }

        /// <summary>
        /// 副本排行榜ItemUI资源路径
        /// </summary>
        public static string RankingListFuBenElementViewSingleResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "RankingList/RankingListFuBenElementViewSingle");
            }
        }

        /// <summary>
        /// 军团排行榜ItemUI资源路径
        /// </summary>
        public static string RankingListJunTuanElementViewSingleResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "RankingList/RankingListJunTuanElementViewSingle");
            }
        }

        /// <summary>
        /// 突击战阵排行榜
        /// </summary>
        public static string RankingListTankShiLianElementViewSingleResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "RankingList/RankingListTankShiLianElementViewSingle");
            }
        }

        /// <summary>
        /// MailMainElementView资源路径
        /// </summary>
        public static string MailMainElementResourcePath
        {
            get
            {
                // Prefabs/UIs/Mail/MailMainElementView.prefab, with extension.
                return CombinePath(PrefabsUIsResourcePath, "Mail/MailMainElementView.prefab");
            }
        }

        /// <summary>
        /// ChatPrivateElementView资源路径
        /// </summary>
        public static string ChatPrivateElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Chat/ChatPrivateElementView");
            }
        }

        /// <summary>
        /// 商店物品详情预制件资源路径
        /// </summary>
        public static string ShopDetailsElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Shop/ShopDetailsElementView");
            }
        }

        /// <summary>
        /// 某某具体详情预制件资源路径
        /// </summary>
        public static string BattleFieldAdviserShopDetailsElementViewResourcePath
        {
            get
            {
                // The property says ShopDetails, but the file is
                // BattlefieldAdviserShopToggleElementView, and the folder is spelled
                // BattlefieldAdviser.
                return CombinePath(PrefabsUIsResourcePath, "BattlefieldAdviser/BattlefieldAdviserShopToggleElementView");
            }
        }

        /// <summary>
        /// ShopMainElementView资源路径
        /// </summary>
        public static string ShopMainElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Shop/ShopMainElementView");
            }
        }

        /// <summary>
        /// 实战演习扫荡控件资源路径
        /// </summary>
        public static string ShiZhanYanXiSaoDangElementVeiwResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "ShiZhanYanXi/ShiZhanYanXiSaoDangElementVeiw");
            }
        }

        /// <summary>
        /// 实战演习掉落gameobj资源路径
        /// </summary>
        public static string ShiZhanYanXiDropElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "ShiZhanYanXi/ShiZhanYanXiDropElementView");
            }
        }

        /// <summary>
        /// 曾因演戏的UIView资源路径
        /// </summary>
        public static string ShiZhanYanXiStageBGResourcePath
        {
            get
            {
                // Prefabs/UIs/ShiZhanYanXi/ShiZhanYanXiStageBG, a background prefab in the same
                // folder as the sweep and drop views.
                return CombinePath(PrefabsUIsResourcePath, "ShiZhanYanXi/ShiZhanYanXiStageBG");
            }
        }

        /// <summary>
        /// 成就任务ItemUI Path
        /// </summary>
        public static string RenWuChengJiuChengJiuElementViewSingleResourcePath
        {
            get
            {
                // Prefabs/UIs/RenWuChengJiu/RenWuChengJiuChengJiuElementView. The property adds
                // Single, but the file name does not contain it.
                return CombinePath(PrefabsUIsResourcePath, "RenWuChengJiu/RenWuChengJiuChengJiuElementView");
            }
        }

        /// <summary>
        /// 成就任务ItemUI Path
        /// </summary>
        public static string RenWuChengJiuRenWuElementViewSingleResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "RenWuChengJiu/RenWuChengJiuRenWuElementView");
            }
        }

        /// <summary>
        /// 军团增益描述框
        /// </summary>
        public static string JunTuanZengYiElementViewResourcePath
        {
            get
            {
                // The mine-related views share ZhenYing/Kuang:
                // Prefabs/UIs/ZhenYing/Kuang/JunTuanZengYiElementView.
                return CombinePath(PrefabsUIsResourcePath, "ZhenYing/Kuang/JunTuanZengYiElementView");
            }
        }

        /// <summary>
        /// 矿数描述框
        /// </summary>
        public static string KuangShuElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "ZhenYing/Kuang/KuangShuElementView");
            }
        }

        /// <summary>
        /// 敌人列表控件路径
        /// </summary>
        public static string EnemyElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "ZhenYing/Kuang/EnemyElementView");
            }
        }

        /// <summary>
        /// 军团战争全服战报
        /// </summary>
        public static string QuanFuZhanBaoElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "ZhenYing/Kuang/QuanFuZhanBaoElementView");
            }
        }

        /// <summary>
        /// SevenDaysMainTaskElementView资源路径
        /// </summary>
        public static string SevenDaysMainTaskElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "SevenDays/SevenDaysMainTaskElementView");
            }
        }

        /// <summary>
        /// 资源路径奖励预览资源路径
        /// </summary>
        public static string SevenDaysRewardPreviewElementResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "SevenDays/SevenDaysRewardPreviewElementView");
            }
        }

        /// <summary>
        /// 活动开启购买资源路径
        /// </summary>
        public static string SevenDaysMainBuyElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "SevenDays/SevenDaysMainBuyElementView");
            }
        }

        /// <summary>
        /// 排行榜领取奖励预览弹窗资源路径
        /// </summary>
        public static string RankRewardPreviewElementViewResourcePath
        {
            get
            {
                // Prefabs/UIs/Matter/RankRewardPreviewElementView, in the Matter folder despite
                // being a rank view.
                return CombinePath(PrefabsUIsResourcePath, "Matter/RankRewardPreviewElementView");
            }
        }

        /// <summary>
        /// 材料获取详情
        /// </summary>
        public static string MatterGainInfoElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Matter/MatterGainInfoElementView");
            }
        }

        /// <summary>
        /// 成员排行榜资源路径
        /// </summary>
        public static string JunTuanRankChengYuanElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "JunTuan/Rank/JunTuanRankChengYuanElementView");
            }
        }

        /// <summary>
        /// 杀敌数排行榜资源路径
        /// </summary>
        public static string JunTuanRankQuanFuElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "JunTuan/Rank/JunTuanRankQuanFuElementView");
            }
        }

        /// <summary>
        /// 战功排行榜资源路径
        /// </summary>
        public static string JunTuanRankShangHaiElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "JunTuan/Rank/JunTuanRankShangHaiElementView");
            }
        }

        /// <summary>
        /// 军团排行榜奖励资源路径
        /// </summary>
        public static string JunTuanRankJiangLiElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "JunTuan/Rank/JunTuanRankJiangLiElementView");
            }
        }

        /// <summary>
        /// 军团排行榜奖励资源路径
        /// </summary>
        public static string JunTuanSupplyAwardElementViewResourcePath
        {
            get
            {
                // Prefabs/UIs/JunTuan/FuBen/JunTuanSupplyAwardElementView, in the FuBen subfolder,
                // not Rank.
                return CombinePath(PrefabsUIsResourcePath, "JunTuan/FuBen/JunTuanSupplyAwardElementView");
            }
        }

        /// <summary>
        /// 军团排行榜奖励预览资源路径
        /// </summary>
        public static string JunTuanSupplyAwardPreviewElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "JunTuan/FuBen/JunTuanSupplyAwardPreviewElementView");
            }
        }

        /// <summary>
        /// 材料小材料详情资源路径
        /// </summary>
        public static string MatterGainInfoSmallElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Matter/MatterGainInfoSmallElementView");
            }
        }

        /// <summary>
        /// 建筑物预制件资源路径
        /// </summary>
        public static string WorldMapBuildingElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "ZhenYing/WorldMap/ElementView/WorldMapBuildingElementView");
            }
        }

        /// <summary>
        /// 小地图预制件资源路径
        /// </summary>
        public static string SmallWorldMapElementViewResourcePath
        {
            get
            {
                // A direct child of WorldMap, not of ElementView:
                // Prefabs/UIs/ZhenYing/WorldMap/SmallWorldMap.
                return CombinePath(PrefabsUIsResourcePath, "ZhenYing/WorldMap/SmallWorldMap");
            }

        }

        /// <summary>
        /// 置顶通知栏预制体路径
        /// </summary>
        public static string TopNoticeResourcePath
        {
            get
            {
                // Prefabs/UIs/Chat/TopNotice.
                return CombinePath(PrefabsUIsResourcePath, "Chat/TopNotice");
            }
        }

        /// <summary>
        /// LoginChooseServerElementView预制件资源路径
        /// </summary>
        public static string LoginChooseServerElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Login/LoginChooseServerElementView");
            }
        }

        /// <summary>
        /// LoginChooseToggleElementView预制件资源路径
        /// </summary>
        public static string LoginChooseToggleElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Login/LoginChooseToggleElementView");
            }
        }

        /// <summary>
        /// HumanChangeTouXiangElementView资源路径
        /// </summary>
        public static string HumanChangeTouXiangElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Human/HumanChangeTouXiangElementView");
            }
        }

        /// <summary>
        /// HumanChangeTouXiangKuangElementView资源路径
        /// </summary>
        public static string HumanChangeTouXiangKuangElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Human/HumanChangeTouXiangKuangElementView");
            }
        }

        /// <summary>
        /// 据点列表控件资源路径
        /// </summary>
        public static string JuDianListElementViewResourcePath
        {
            get
            {
                // The world-map list views share one folder:
                // Prefabs/UIs/ZhenYing/WorldMap/ElementView/JuDianListElementView.
                return CombinePath(PrefabsUIsResourcePath, "ZhenYing/WorldMap/ElementView/JuDianListElementView");
            }
        }

        /// <summary>
        /// 邀赛列表控件资源路径
        /// </summary>
        public static string YaoSaiListElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "ZhenYing/WorldMap/ElementView/YaoSaiListElementView");
            }
        }

        /// <summary>
        /// 游天列表控件资源路径
        /// </summary>
        public static string YouTianListElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "ZhenYing/WorldMap/ElementView/YouTianListElementView");
            }
        }

        /// <summary>
        /// 战领矿列表控件资源路径
        /// </summary>
        public static string ZhanLingKuangListElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "ZhenYing/WorldMap/ElementView/ZhanLingKuangListElementView");
            }
        }

        /// <summary>
        /// 军团矿列表控件资源路径
        /// </summary>
        public static string JunTuanKuangListElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "ZhenYing/WorldMap/ElementView/JunTuanKuangListElementView");
            }
        }

        /// <summary>
        /// 掠夺矿列表控件资源路径
        /// </summary>
        public static string LueDuoKuangListElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "ZhenYing/WorldMap/ElementView/LueDuoKuangListElementView");
            }
        }

        /// <summary>
        /// ActivityLianXuChongZhiElementViewResourcePath活动连续充值资源路径
        /// </summary>
        public static string ActivityLianXuChongZhiElementViewResourcePath
        {
            get
            {
                // Prefabs/UIs/Activity/LianXuChongZhi/ActivityLianXuChongZhiElementView. The
                // reward-preview view below shares the subfolder.
                return CombinePath(PrefabsUIsResourcePath, "Activity/LianXuChongZhi/ActivityLianXuChongZhiElementView");
            }
        }

        /// <summary>
        /// 连续充值奖励预览Element资源路径
        /// </summary>
        public static string ActivityLianXuChongZhiJiangLiYuLanElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Activity/LianXuChongZhi/ActivityLianXuChongZhiJiangLiYuLanElementView");
            }
        }

        /// <summary>
        /// ActivityYunYouShangRenElementViewResourcePath活动运营商人预制件资源路径
        /// </summary>
        public static string ActivityYunYouShangRenElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Activity/ActivityYunYouShangRenElementView");
            }
        }

        /// <summary>
        /// ActivityYunYouShangRenElementViewResourcePath活动限时折扣预制件资源路径
        /// </summary>
        public static string ActivityLimitTimeZheKouViewResourcePath
        {
            get
            {
                // The file is LimitTimeZheKouElementView:
                // Prefabs/UIs/Activity/LimitTimeZheKouElementView.
                return CombinePath(PrefabsUIsResourcePath, "Activity/LimitTimeZheKouElementView");
            }
        }

        /// <summary>
        /// ActivityYunYouShangRenElementViewResourcePath活动运营商奖励预览预制件资源路径
        /// </summary>
        public static string ActivityYunYouShangRenRewardElementViewResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Activity/ActivityYunYouShangRenRewardElementView");
            }
        }

        /// <summary>
        /// 反击战控件资源路径
        /// </summary>
        public static string FanJiZhanMissionElementViewResourcePath
        {
            get
            {
                // Prefabs/UIs/FanJiZhan/FanJiZhanMissionElementView.
                return CombinePath(PrefabsUIsResourcePath, "FanJiZhan/FanJiZhanMissionElementView");
            }
        }

        /// <summary>
        /// ZhanDiRankingElementViewResourcePath活动战地排行榜预制件资源路径
        /// </summary>
        public static string ZhanDiRankingElementViewResourcePath
        {
            get
            {
                // Prefabs/UIs/Activity/ZhanDiRankingElementView.
                return CombinePath(PrefabsUIsResourcePath, "Activity/ZhanDiRankingElementView");
            }
        }

        #endregion UIViews

        #region Tetrises

        /// <summary>
        /// 和积木相关的三种红包路径
        /// </summary>
        public static string IdiomRedEnvelopeElementViewResourcePath
        {
            get
            {
                // Prefabs/UIs/Brick/RedEnvelope1. It sits in the UI prefab tree, not under
                // Prefabs/Brick3D like the brick paths below.
                return CombinePath(PrefabsUIsResourcePath, "Brick/RedEnvelope1");
            }
        }
        /// <summary>
        /// IdiomTetrisGeXingHuaPathResourcePath资源路径
        /// </summary>
        public static string IdiomBallGeXingHuaElementViewResourcePath
        {
            get
            {
                // Prefabs/UIs/Idiom/GeXingHuaElementView.
                return CombinePath(PrefabsUIsResourcePath, "Idiom/GeXingHuaElementView");
            }
        }
        /// <summary>
        /// 积木预制件路径
        /// </summary>
        public static string BrickPrefabResourcePath
        {
            get
            {
                // The last part keeps its trailing slash, giving Prefabs/Brick3D/Prefab/, so a
                // bare name can be appended by plain concatenation. When this value is passed
                // through CombinePath, as BrickCubeResourcePath does, the slash already there
                // means no second one is added.
                return CombinePath(PrefabsBrick3DsResourcePath, "Prefab/");
            }
        }
        /// <summary>
        /// 积木材质资源路径
        /// </summary>
        public static string BrickMaterialResourcePath
        {
            get
            {
                // Keeps its trailing slash the same way: Prefabs/Brick3D/Materials/.
                return CombinePath(PrefabsBrick3DsResourcePath, "Materials/");
            }
        }
        /// <summary>
        /// 积木正方体预制件路径
        /// </summary>
        public static string BrickCubeResourcePath
        {
            get
            {
                // The first part already ends in a slash, so CombinePath adds none:
                // Prefabs/Brick3D/Prefab/BrickCube.
                return CombinePath(BrickPrefabResourcePath, "BrickCube");
            }
        }
        /// <summary>
        /// 积木相机预制件路径
        /// </summary>
        public static string BrickCameraResourcePath
        {
            get
            {
                // Prefabs/Brick3D/Prefab/BrickCamera.
                return CombinePath(BrickPrefabResourcePath, "BrickCamera");
            }
        }
        /// <summary>
        /// 积木纹理资源路径
        /// </summary>
        public static string GetBrickTexturePath(string name)
        {
            // A three-part combine: name red gives Prefabs/Brick3D/Textures/red. A name with one
            // leading slash loses it, and a null name throws inside CombinePath.
            return CombinePath(PrefabsBrick3DsResourcePath, "Textures", name);
        }
        /// <summary>
        /// 积木容器路径
        /// </summary>
        public static string BrickContainResourcePath
        {
            get
            {
                // Prefabs/Brick3D/Prefab/BrickContain.
                return CombinePath(BrickPrefabResourcePath, "BrickContain");
            }
        }

        /// <summary>
        /// 皮肤资源路径
        /// </summary>
        public static string BrickSkinResourceBasePath
        {
            get
            {
                // Prefabs/Brick3D/skin, with a lower-case folder name and no trailing slash.
                // Appending a name therefore needs a separator, unlike BrickPrefabResourcePath.
                return CombinePath(PrefabsBrick3DsResourcePath, "skin");
            }
        }

        /// <summary>
        /// 连连看相关的所有需要的路径
        /// </summary>
        public static string LinkElementViewResourcePath
        {
            get
            {
                // Prefabs/UIs/Link/ keeps its trailing slash as a prefix for names under Link.
                return CombinePath(PrefabsUIsResourcePath, "Link/");
            }

        }

        /// <summary>
        /// LineElementViewResourcePath连连线路径
        /// </summary>
        public static string LineElementViewResourcePath
        {
            get
            {
                // The line effects sit in Link/Line: Prefabs/UIs/Link/Line/Line1.
                return CombinePath(PrefabsUIsResourcePath, "Link/Line/Line1");
            }
        }
        /// <summary>
        /// 连连看框预制件路径
        /// </summary>
        public static string LinkSelectEffectResourcesPath
        {
            get
            {
                // Prefabs/UIs/Link/Line/Select. The effect paths that follow differ only in the
                // last name.
                return CombinePath(PrefabsUIsResourcePath, "Link/Line/Select");
            }
        }
        /// <summary>
        /// 连连看提示预制件路径
        /// </summary>
        public static string LinkTipEffectResourcesPath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Link/Line/Tip");
            }
        }
        /// <summary>
        /// 连连看水资源路径
        /// </summary>
        public static string LinkWaterEffectResourcesPath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Link/Line/Water");
            }
        }
        /// <summary>
        /// 连连看旋转资源路径
        /// </summary>
        public static string LinkRotateEffectResourcesPath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Link/Line/Rotate");
            }
        }
        /// <summary>
        /// 连连看boom资源路径
        /// </summary>
        public static string LinkBoomEffectResourcesPath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Link/Line/Boom");
            }
        }
        /// <summary>
        /// 连连看喷射资源路径
        /// </summary>
        public static string LinkSprayEffectResourcesPath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Link/Line/Spray");
            }
        }
        /// <summary>
        /// 连连看喷射轨迹资源路径
        /// </summary>
        public static string LinkSprayTrailEffectResourcesPath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Link/Line/SprayTrail");
            }
        }
        /// <summary>
        /// 连连看相册清除预制件路径
        /// </summary>
        public static string LinkClearScreenEffectResourcesPath
        {
            get
            {
                // Prefabs/UIs/Link/Line/ClearScreen.
                return CombinePath(PrefabsUIsResourcePath, "Link/Line/ClearScreen");
            }
        }
        /// <summary>
        /// 连连看 初始化物块资源路径
        /// </summary>
        public static string LinkItemResourcesPath
        {
            get
            {
                // Prefabs/UIs/Link/Line/LinkItem; this item prefab lives in the same Line folder
                // as the effects.
                return CombinePath(PrefabsUIsResourcePath, "Link/Line/LinkItem");
            }
        }

        /// <summary>
        /// 俄罗斯方块地图背景
        /// </summary>
        public static string TetrisMapResourcePath
        {
            get
            {
                // The Tetris extras share Tetris/Other: Prefabs/UIs/Tetris/Other/Map.
                return CombinePath(PrefabsUIsResourcePath, "Tetris/Other/Map");
            }
        }

        /// <summary>
        /// 俄罗斯方块中央背景
        /// </summary>
        public static string TetrisMapBGResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Tetris/Other/CenterBg");
            }
        }

        /// <summary>
        /// 俄罗斯方块狗子资源
        /// </summary>
        public static string TetrisMapDogResourcePath
        {
            get
            {
                // Prefabs/UIs/Tetris/Other/jese, with the lower-case name kept as written.
                return CombinePath(PrefabsUIsResourcePath, "Tetris/Other/jese");
            }
        }

        /// <summary>
        /// 俄罗斯方块文本背景
        /// </summary>
        public static string TetrisMapShowTextResourcePath
        {
            get
            {
                return CombinePath(PrefabsUIsResourcePath, "Tetris/Other/MapShowText");
            }
        }

        /// <summary>
        /// 俄罗斯方块颜色包资源
        /// </summary>
        public static string TetrisColorsResourcePath
        {
            get
            {
                // Prefabs/UIs/Tetris/Other/Colors.
                return CombinePath(PrefabsUIsResourcePath, "Tetris/Other/Colors");
            }
        }

        /// <summary>
        /// 俄罗斯方块方块路径
        /// </summary>
        public static string TetrisSquareResourcePath
        {
            get
            {
                // Prefabs/UIs/Tetris/Square/ keeps its trailing slash as a prefix for square
                // names.
                return CombinePath(PrefabsUIsResourcePath, "Tetris/Square/");
            }
        }

        #endregion Tetrises

        #region ConvertPaths

        /// <summary>
        /// 获取文件全路径（带后缀名）
        /// </summary>
        /// <returns>The full path from asset path with extension.</returns>
        /// <param name="assetPath">Asset path.</param>
        public static string GetFullPathFromAssetPathWithExtension(string assetPath)
        {
            // Chains two steps. Assets/Resources/Prefabs/UIs/A.prefab becomes
            // Prefabs/UIs/A.prefab, then <dataPath>/Resources/Prefabs/UIs/A.prefab. For an asset
            // outside Assets/Resources the inner step returns empty, and the result is
            // <dataPath>/Resources/, the folder itself, with no error.
            return GetFullPathFromResourcePath(GetResourcePathFromAssetPathWithExtension(assetPath));
        }

        /// <summary>
        /// 获取文件全路径（没有后缀名）
        /// </summary>
        /// <returns>The full path from asset path.</returns>
        /// <param name="assetPath">Asset path.</param>
        public static string GetFullPathFromAssetPath(string assetPath)
        {
            return GetFullPathFromResourcePath(GetResourcePathFromAssetPath(assetPath));
        }

        /// <summary>
        /// 获取文件全路径
        /// </summary>
        /// <returns>The full path from resource path.</returns>
        /// <param name="resourcePath">Resource path.</param>
        public static string GetFullPathFromResourcePath(string resourcePath)
        {
            // An absolute result rooted at AssetsPath: a data path /p/Assets with Configs/UIs
            // gives /p/Assets/Resources/Configs/UIs. An empty resource path leaves the trailing
            // slash after Resources.
            return CombinePath(AssetsPath, ResourcesName, resourcePath);
        }

        /// <summary>
        /// 获取资源路径
        /// </summary>
        /// <returns>The resource path from full path.</returns>
        /// <param name="fileFullPath">File full path.</param>
        public static string GetResourcePathFromFullPath(string fileFullPath)
        {
            // Measures from the Resources folder using MakeRelativePath's rules.
            // /p/Assets/Resources/Configs/UIs/UIConfig.json gives Configs/UIs/UIConfig.json,
            // extension kept. A file outside Resources gives a ../ path rather than an empty
            // string.
            return MakeRelativePath(CombinePath(AssetsPath, ResourcesName), fileFullPath);
        }

        /// <summary>
        /// 获取Assets相对路径
        /// </summary>
        /// <returns>The asset path from full path.</returns>
        /// <param name="fileFullPath">File full path.</param>
        public static string GetAssetPathFromFullPath(string fileFullPath)
        {
            return CombinePath(AssetsName, MakeRelativePath(AssetsPath, fileFullPath));
        }


        /// <summary>
        /// 获取补丁目录Key路径，即全部替换为下划线"_"
        /// </summary>
        /// <returns>The patch bundle key from asset path.</returns>
        /// <param name="assetPath">Asset path.</param>
        public static string GetPatchBundleKeyFromAssetPath(string assetPath)
        {
            // Flattens separators into underscores, then trims and lower-cases:
            // Assets/UI\Main.prefab gives assets_ui_main.prefab. A null path throws on the first
            // Replace.
            return assetPath.Replace("/", "_").Replace("\\", "_").Trim().ToLower();
        }


        /// <summary>
        /// 补丁key转assetpath
        /// </summary>
        /// <returns>The asset path from patch bundle key.</returns>
        /// <param name="patchBundleKey">Patch bundle key.</param>
        public static string GetAssetPathFromPatchBundleKey(string patchBundleKey)
        {
            // Not an exact inverse of the key function above. Underscores that were in the
            // original names also become slashes, and the case lost by ToLower is not restored;
            // for example, assets_ui_main_view.prefab gives assets/ui/main/view.prefab.
            return patchBundleKey.Replace("_", "/");
        }

        /// <summary>
        /// 获取下载的文件全路径
        /// </summary>
        /// <returns>The download full path from asset path.</returns>
        /// <param name="assetPath">Asset path.</param>
        public static string GetArchivePathFromAssetPath(string assetPath)
        {
            // Lower-cases the asset path but keeps the DownloadArchivePath prefix as it is. Lookups
            // of downloaded files must therefore use lower-case names, as
            // GetStreamingAssetsBundlePath does.
            return CombinePath(DownloadArchivePath, assetPath.ToLower());
        }

        /// <summary>
        /// 获取资源路径
        /// </summary>
        /// <returns>The resource path from asset path.</returns>
        /// <param name="assetPath">Asset path.</param>
        public static string GetResourcePathFromAssetPath(string assetPath)
        {
            // A case-sensitive prefix test that needs forward slashes. A path written with
            // backslashes, or one not under Assets/Resources, falls through to the empty result.
            if (assetPath.StartsWith(ResourcesAssetPath))
            {
                return Path.ChangeExtension(assetPath, null).Substring(ResourcesAssetPath.Length).TrimStart('/');
            }
            // An empty string means the asset is not under Resources. GetFullPathFromAssetPath
            // passes it on without checking.
            return string.Empty;
        }

        /// <summary>
        /// 获取资源路径
        /// </summary>
        /// <returns>The resource path from asset path with extension.</returns>
        /// <param name="assetPath">Asset path.</param>
        public static string GetResourcePathFromAssetPathWithExtension(string assetPath)
        {
            if (assetPath.StartsWith(ResourcesAssetPath))
            {
                return assetPath.Substring(ResourcesAssetPath.Length).TrimStart('/');
            }
            return string.Empty;
        }

        /// <summary>
        /// 获取相对路径
        /// </summary>
        /// <returns>The asset path from resource path.</returns>
        /// <param name="resourcePath">Resource path.</param>
        public static string GetAssetPathFromResourcePath(string resourcePath)
        {
            // The reverse of the extension-keeping cut: Configs/UIs/UIConfig.json gives
            // Assets/Resources/Configs/UIs/UIConfig.json. A resource path without an extension
            // stays without one.
            return CombinePath(ResourcesAssetPath, resourcePath);
        }

        /// <summary>
        /// 获取预制件路径
        /// </summary>
        /// <returns>The prefab path from resource path.</returns>
        /// <param name="assetPath">Asset path.</param>
        public static string GetPrefabPathFromResourcePath(string assetPath)
        {
            // The prefix is Prefabs with no trailing slash, and despite the parameter name the
            // input is a resource path. Any resource path beginning with those seven letters
            // passes this test.
            if (assetPath.StartsWith(PrefabsResourcePath))
            {
                // Prefabs/UIs/A.prefab loses its extension, the first 7 characters are cut off,
                // and the leading slash is trimmed, which leaves UIs/A.
                return Path.ChangeExtension(assetPath, null).Substring(PrefabsResourcePath.Length).TrimStart('/');
            }
            return string.Empty;
        }

        /// <summary>
        /// 获取资源路径
        /// </summary>
        /// <returns>The resource path from prefab path.</returns>
        /// <param name="prefabPath">Prefab path.</param>
        public static string GetResourcePathFromPrefabPath(string prefabPath)
        {
            // The reverse of the cut above, without restoring any extension: UIs/A gives
            // Prefabs/UIs/A.
            return CombinePath(PrefabsResourcePath, prefabPath);
        }

        /// <summary>
        /// 获取资源路径
        /// </summary>
        /// <returns>The resource path from audio path.</returns>
        /// <param name="audioPath">Audio path.</param>
        public static string GetResourcePathFromAudioPath(string audioPath)
        {
            // Prefixes the audio folder: Bgm/Main gives Audios/Bgm/Main.
            return CombinePath(AudiosResourcePath, audioPath);
        }

        /// <summary>
        /// 检查StreamingAssets补丁下的资源
        /// </summary>
        /// <returns>The streaming assets bundle path.</returns>
        /// <param name="filePath">File path.</param>
        public static string GetStreamingAssetsBundlePath(string filePath)
        {
            // A path that does not start with the exact streaming prefix built in the static
            // constructor, trailing platform separator included, is returned unchanged. A null
            // path throws here.
            if (!filePath.StartsWith(StreamingAssetsWWWPath))
            {
                return filePath;
            }

            // Maps the streaming file to its download location. Streaming path + "a/b.ab" becomes
            // DownloadArchivePath + "/assets/streamingassets/a/b.ab", the part after the prefix
            // lower-cased.
            string archivePathFull = GetArchivePathFromAssetPath(CombinePath(AssetsName, StreamingAssetsName, filePath.Substring(StreamingAssetsWWWPath.Length)).TrimStart('/'));


            // The downloaded copy wins only if it exists on disk under the lower-cased name.
            // Otherwise the original streaming path is used, so a missing or differently cased
            // download falls back to the bundled file.
            if (File.Exists(archivePathFull))
            {
                return archivePathFull;
            }

            // Reached when no downloaded copy exists; the caller gets its own path back.
            return filePath;
        }

        /// <summary>
        /// 获取下载全路径
        /// </summary>
        /// <returns>The full path from archive path.</returns>
        /// <param name="fileArchivePath">File patch path.</param>
        public static string GetFullPathFromArchivePath(string fileArchivePath)
        {
            // Unlike GetArchivePathFromAssetPath, this does not lower-case. The caller must pass
            // the stored name in the case it has on disk, e.g. assets/x.ab gives
            // <DownloadArchivePath>/assets/x.ab.
            return CombinePath(DownloadArchivePath, fileArchivePath);
        }

        /// <summary>
        /// 获取下载的文件相对路径
        /// </summary>
        /// <returns>The patch path.</returns>
        /// <param name="fileFullPath">File full path.</param>
        public static string GetArchivePathFromFullPath(string fileFullPath)
        {
            // Strips the version download folder prefix. DownloadArchivePath + "/x/y.ab" gives
            // "x/y.ab". A path outside it gives an empty string. The test is case-sensitive;
            // paths from GetArchivePathFromAssetPath keep the prefix's case and match.
            if (fileFullPath.StartsWith(DownloadArchivePath))
            {
                // TrimStart removes the separator after the prefix, so the result is relative and
                // can be passed back to GetFullPathFromArchivePath.
                return fileFullPath.Substring(DownloadArchivePath.Length).TrimStart('/');
            }
            // An empty string marks a path outside the version download folder.
            return string.Empty;
        }

        #endregion ConvertPaths

        /// <summary>
        /// 广播下载地址
        /// </summary>
        public static string GuangBoDownloadUrl
        {
            get
            {
                // Returns whatever was last assigned, or the field's initial value if nothing has
                // been assigned.
                return _guangBoDownloadUrl;
            }
            set
            {
                // The setter stores any string, null included, without checking it.
                _guangBoDownloadUrl = value;
            }
        }

        /// <summary>
        /// This initializer runs with the other static initializers, before the static constructor
        /// body. GuangBoDownloadUrl returns this value until a caller assigns a new one.
        /// </summary>
        private static string _guangBoDownloadUrl = "http://192.168.0.165/guangbo.json";

        /// <summary>
        /// 日志上传地址
        /// </summary>
        public static string LogUploadUrl
        {
            get
            {
                // Each read walks ManagerMediator.DataManager twice. The first walk gets
                // ClientConfig.UploadServerBaseURL. The second looks up the TableTemplateChannel
                // row keyed by the integer value of the configured Channel string, converted with
                // StringUtils.ToEnum with Channel.Default as its second argument. CombinePath then
                // joins the two: a base B without a trailing slash gets exactly one, and a URI of
                // /log loses its leading slash, giving B/log. Nothing is cached, so every read
                // reflects the current config and table data.
                return CombinePath(ManagerMediator.DataManager.ConfigManager.ClientConfig.UploadServerBaseURL,
                    ManagerMediator.DataManager.GetTableData<TableTemplateChannel>((int)StringUtils.ToEnum<Channel>(ManagerMediator.DataManager.ConfigManager.ClientConfig.Channel, Channel.Default)).LogUploadURI);
            }
        }

        /// <summary>
        /// 坦克死亡纹理路径
        /// </summary>
        public static string TankDeathTextureResourcePath
        {
            get
            {
                // Built on the mask texture constant:
                // Models/Roles/Tanks/Textures/Mask/TankModel_DeathBlend.
                return CombinePath(TankMaskTextureResourcePath, "TankModel_DeathBlend");
            }
        }

        #region Static

        /// <summary>
        /// 创建目录
        /// </summary>
        /// <param name="directoryName">创建的目录名称</param>
        /// <param name="isRecursion">是否级联创建，如果为false，父目录必须存在，否则创建失败</param>
        public static void DirectoryCreate(string dirName, bool recursive = true)
        {
            // An existing directory returns at once, so calling this repeatedly, as the static
            // constructor does on every start, does nothing after the first time.
            if (Directory.Exists(dirName))
            {
                return;
            }

            // Wraps the name in a DirectoryInfo, so relative names resolve against the process
            // working directory.
            DirectoryCreate(new DirectoryInfo(dirName), recursive);
        }

        /// <summary>
        /// 创建目录
        /// </summary>
        /// <param name="directoryInfo">创建的目录信息</param>
        /// <param name="isRecursion">是否级联创建，如果为false，父目录必须存在，否则创建失败</param>
        public static void DirectoryCreate(DirectoryInfo dirInfo, bool recursive = true)
        {
            // Rechecked here because the DirectoryInfo overload can also be called directly, and
            // it calls itself for parents.
            if (dirInfo.Exists)
            {
                return;
            }

            // With recursive set, missing parents are created first, top-down. For /a/b/c where
            // only /a exists, the recursion reaches b, whose parent exists, creates b, then
            // returns and creates c. A root has a null Parent, which ends the climb.
            if (recursive && dirInfo.Parent != null && !dirInfo.Parent.Exists)
            {
                // This call omits the flag, so the parent chain is always handled with the default
                // recursive value of true.
                DirectoryCreate(dirInfo.Parent);
            }
            // Creates the directory itself once any parents have been dealt with.
            dirInfo.Create();
        }

        /// <summary>
        /// 移动目录
        /// 如果目标目录不存在则创建，否则覆盖
        /// </summary>
        /// <param name="sourceDirName">目录路径</param>
        /// <param name="destDirName">目标目录路径</param>
        public static void DirectoryMove(string sourceDirName, string destDirName)
        {
            // A missing source makes the move a no-op; the destination is not created in that
            // case.
            if (!Directory.Exists(sourceDirName))
            {
                return;
            }

            // The copy must finish before the source is deleted. If it throws, the exception
            // leaves this method before the delete line, and the source stays in place.
            DirectoryCopy(sourceDirName, destDirName);
            // Deletes recursively, clearing read-only flags first, so the source folder and
            // everything in it are removed once copied.
            DirectoryDelete(sourceDirName, true);
        }

        /// <summary>
        /// 拷贝目录
        /// </summary>
        /// <param name="sourceDirName">目录路径</param>
        /// <param name="destDirName">目标目录路径</param>
        public static void DirectoryCopy(string sourceDirName, string destDirName)
        {
            // A missing source returns without creating the destination.
            if (!Directory.Exists(sourceDirName))
            {
                return;
            }

            // Directory.CreateDirectory also creates any missing parent folders of the
            // destination.
            if (!Directory.Exists(destDirName))
            {
                Directory.CreateDirectory(destDirName);
            }

            // Lists every file at every depth with the * pattern, as full paths. Only files are
            // listed, so empty subfolders of the source are not reproduced at the destination.
            List<string> filesPaths = GetFilesInDirectory(sourceDirName);

            foreach (string file in filesPaths)
            {
                // Gives the path below the source folder: source /s and file /s/x/y.txt give
                // x/y.txt, and a file directly in /s gives just its name.
                string relativePath = MakeRelativePath(sourceDirName, file);
                // CombinePath turns any backslashes from MakeRelativePath into slashes, so /d plus
                // x/y.txt gives /d/x/y.txt.
                string destFilePath = CombinePath(destDirName, relativePath);
                // Each file is handed to FileUtils.FileCopy one at a time, in the order
                // GetFilesInDirectory listed them.
                FileUtils.FileCopy(file, destFilePath);
            }
        }

        /// <summary>
        /// 删除目录
        /// </summary>
        public static void DirectoryDelete(string dirName, bool recursive = true)
        {
            // A missing directory is a no-op rather than an error.
            if (!Directory.Exists(dirName))
            {
                return;
            }

            // Depth-first: each subfolder is emptied and removed before this folder's own files
            // are deleted.
            if (recursive)
            {
                string[] dirNames = Directory.GetDirectories(dirName);

                foreach (string dir in dirNames)
                {
                    // Recurses with the same flag, so every level of the tree is removed.
                    DirectoryDelete(dir, recursive);
                }
            }

            // Only files directly in this folder; the subfolders were handled above.
            string[] fileNames = Directory.GetFiles(dirName);
            foreach (string file in fileNames)
            {
                FileAttributes flAttr = File.GetAttributes(file);
                // The read-only bit is checked first, because on Windows File.Delete refuses a
                // read-only file.
                if ((flAttr & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    // This XOR is only reached when the bit is set, so it clears just that bit and
                    // leaves Hidden, Archive and the other attributes as they were.
                    File.SetAttributes(file, flAttr ^ FileAttributes.ReadOnly);
                }

                // Deletes each file after its read-only flag has been cleared.
                File.Delete(file);
            }

            // Directory.Delete without a recursive flag only succeeds on an empty folder. With
            // recursive false and any subfolder present, it throws an IOException.
            Directory.Delete(dirName);
        }

        /// <summary>
        /// 删除目录下的文件
        /// </summary>
        /// <param name="dirName"></param>
        /// <param name="pattern"></param>
        public static void DirectoryDeleteOnlyFiles(string dirName, string pattern = "*")
        {
            // A missing directory is a no-op.
            if (!Directory.Exists(dirName))
            {
                return;
            }

            // A top-level wildcard search: *.meta matches only files directly in this folder, and
            // subfolders and their files are left alone.
            string[] fileNames = Directory.GetFiles(dirName, pattern);
            foreach (string file in fileNames)
            {
                FileAttributes flAttr = File.GetAttributes(file);
                if ((flAttr & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    File.SetAttributes(file, flAttr ^ FileAttributes.ReadOnly);
                }

                // Read-only files were unflagged above, so the delete can go through. Folders are
                // never removed here.
                File.Delete(file);
            }
        }


        /// <summary>
        /// 获取目录下所有按照指定格式获取的文件
        /// </summary>
        /// <param name="dirName">要搜索的目录</param>
        /// <param name="pattern">格式</param>
        /// <param name="recursive">是否递归搜索</param>
        /// <returns>所有按照指定格式获取的文件</returns>
        public static List<string> GetFilesInDirectory(string dirName, string pattern = "*", bool recursive = true)
        {
            // A missing path or a file path logs an error and returns an empty list instead of
            // throwing.
            if (!IsDirectory(dirName))
            {
                LogManager.LogError("GetFilesInDirectory path is not directory : ", dirName);
                return new List<string>();
            }

            // Forwards to the DirectoryInfo overload, which does the actual walk.
            return GetFilesInDirectory(new DirectoryInfo(dirName), pattern, recursive);
        }


        /// <summary>
        /// 获取目录下所有按照指定格式获取的文件
        /// </summary>
        /// <param name="dirName">要搜索的目录</param>
        /// <param name="pattern">格式</param>
        /// <param name="recursive">是否递归搜索</param>
        /// <returns>所有按照指定格式获取的文件</returns>
        public static List<string> GetFilesInDirectories(string[] dirNames, string pattern = "*", bool recursive = true)
        {
            // A null or empty array gives an empty list without logging.
            if (dirNames == null || dirNames.Length == 0)
            {
                return new List<string>();
            }

            DirectoryInfo[] dirs = new DirectoryInfo[dirNames.Length];
            for (int i = 0, iMax = dirNames.Length; i < iMax; i++)
            {
                // All or nothing: if any entry is not an existing directory, an error is logged
                // and the whole call returns empty, even if earlier entries were valid.
                if (!IsDirectory(dirNames[i]))
                {
                    LogManager.LogError("GetFilesInDirectory path is not directory : ", dirNames[i]);
                    return new List<string>();
                }
                dirs[i] = new DirectoryInfo(dirNames[i]);
            }

            // Every entry has been checked by this point, so the DirectoryInfo overload's break
            // branch is not reached from here.
            return GetFilesInDirectories(dirs, pattern, recursive);
        }

        /// <summary>
        /// 获取目录下所有按照指定格式获取的文件
        /// </summary>
        /// <param name="directoryInfo">要搜索的目录</param>
        /// <param name="pattern">格式</param>
        /// <param name="recursive">是否递归搜索</param>
        /// <returns>所有按照指定格式获取的文件</returns>
        public static List<string> GetFilesInDirectory(DirectoryInfo directoryInfo, string pattern, bool recursive = true)
        {
            // Rechecked because this overload also runs for each subfolder during recursion and
            // can be called directly.
            if (!IsDirectory(directoryInfo.FullName))
            {
                LogManager.LogError("GetFilesInDirectory path is not directory : ", directoryInfo.FullName);
                return new List<string>();
            }

            // A new list per call. Recursive results are merged into it with AddRange, so the full
            // paths come out in walk order.
            List<string> files = new List<string>();

            if (!directoryInfo.Exists && pattern.Trim() == string.Empty)
            {
                return files;
            }

            // A failure in GetFiles, such as an invalid pattern or denied access, is logged. This
            // folder then contributes no files, but the walk still goes on into its subfolders.
            try
            {
                FileInfo[] fls = directoryInfo.GetFiles(pattern);
                foreach (FileInfo fl in fls)
                {
                    files.Add(fl.FullName);
                }
            }
            catch (Exception e)
            {
                // The exception is logged and not rethrown, so the caller gets a list that may be
                // missing entries, with no sign of it apart from the log.
                LogManager.LogException(e);
            }

            // Non-recursive calls return only this folder's direct matches.
            if (!recursive)
            {
                return files;
            }

            // GetDirectories is outside the try, so a failure while listing subfolders is thrown
            // to the caller rather than logged.
            DirectoryInfo[] dirs = directoryInfo.GetDirectories();
            foreach (DirectoryInfo dir in dirs)
            {
                // Each folder's own files come before those of its subfolders, depth-first:
                // /s/a.txt, then /s/x/b.txt, then /s/x/y/c.txt.
                files.AddRange(GetFilesInDirectory(dir, pattern, true));
            }

            return files;
        }

        /// <summary>
        /// 获取多个目录下所有按照指定格式获取的文件
        /// </summary>
        /// <param name="directoryInfos">要搜索的目录集合</param>
        /// <param name="pattern">格式</param>
        /// <param name="recursive">是否递归搜索</param>
        /// <returns>所有按照指定格式获取的文件</returns>
        public static List<string> GetFilesInDirectories(DirectoryInfo[] directoryInfos, string pattern, bool recursive = true)
        {
            // Results from every directory go into one list. A null array throws when foreach
            // reads it.
            List<string> files = new List<string>();

            foreach (DirectoryInfo directoryInfo in directoryInfos)
            {
                // With the DirectoryInfo overload called directly, the first entry that is not an
                // existing directory stops the loop.
                if (!IsDirectory(directoryInfo.FullName))
                {
                    LogManager.LogError("GetFilesInDirectory path is not directory : ", directoryInfo.FullName);
                    // A break, not a continue: for [d1, missing, d2] only d1's files are returned,
                    // with no way for the caller to tell that d2 was skipped.
                    break;
                }

                if (!directoryInfo.Exists && pattern.Trim() == string.Empty)
                {
                    continue;
                }

                try
                {
                    FileInfo[] fls = directoryInfo.GetFiles(pattern);
                    foreach (FileInfo fl in fls)
                    {
                        files.Add(fl.FullName);
                    }
                }
                catch (Exception e)
                {
                    LogManager.LogException(e);
                }

                // Non-recursive mode moves on to the next directory after its direct matches.
                if (!recursive)
                {
                    continue;
                }

                DirectoryInfo[] dirs = directoryInfo.GetDirectories();
                foreach (DirectoryInfo dir in dirs)
                {
                    // Subfolders are walked with the single-directory overload. If the input has
                    // overlapping entries such as /s and /s/x, files under /s/x are listed twice.
                    files.AddRange(GetFilesInDirectory(dir, pattern, true));
                }
            }

            // Entries come in input order, each directory's tree complete before the next begins.
            return files;
        }

        /// <summary>
        /// 获取目录下所有一组格式获取的文件
        /// </summary>
        /// <param name="dirName">要搜索的目录</param>
        /// <param name="pattern">格式</param>
        /// <param name="recursive">是否递归搜索</param>
        /// <returns>所有按照指定格式获取的文件</returns>
        public static List<string> GetMultiFilesInDirectory(string dirName, string[] patterns, bool recursive = true)
        {
            // A missing path or a file path logs an error and returns an empty list.
            if (!IsDirectory(dirName))
            {
                LogManager.LogError("GetMultiFilesInDirectory path is not directory : ", dirName);
                return new List<string>();
            }

            return GetMultiFilesInDirectory(new DirectoryInfo(dirName), patterns, recursive);
        }

        /// <summary>
        /// 获取目录下所有一组格式获取的文件
        /// </summary>
        /// <param name="directoryInfo">要搜索的目录</param>
        /// <param name="pattern">格式</param>
        /// <param name="recursive">是否递归搜索</param>
        /// <returns>所有按照指定格式获取的文件</returns>
        public static List<string> GetMultiFilesInDirectory(DirectoryInfo directoryInfo, string[] patterns, bool recursive = true)
        {
            // Rechecked for callers that pass a DirectoryInfo directly.
            if (!IsDirectory(directoryInfo.FullName))
            {
                LogManager.LogError("GetMultiFilesInDirectory path is not directory : ", directoryInfo.FullName);
                return new List<string>();
            }

            List<string> files = new List<string>();

            // A null patterns array throws here. An empty array gives an empty list.
            foreach (var item in patterns)
            {
                // A full search per pattern, with results grouped by pattern. A file that matches
                // two patterns, such as *.png and a*, appears twice, and the tree is walked once
                // per pattern.
                files.AddRange(GetFilesInDirectory(directoryInfo, item, recursive));
            }

            return files;
        }

        /// <summary>
        /// 删除目录下按照指定格式获取的文件
        /// </summary>
        /// <param name="dirName">要搜索的目录</param>
        /// <param name="pattern">格式</param>
        /// <param name="recursive">是否递归删除</param>
        public static void DeleteFilesInDirectory(string dirName, string pattern, bool recursive = true)
        {
            // A missing path or a file path logs an error and deletes nothing.
            if (!IsDirectory(dirName))
            {
                LogManager.LogError("DeleteFilesInDirectory path is not directory : ", dirName);
                return;
            }

            DeleteFilesInDirectory(new DirectoryInfo(dirName), pattern, recursive);
        }

        /// <summary>
        /// 删除目录下按照指定格式获取的文件
        /// </summary>
        /// <param name="directoryInfo">要删除的目录</param>
        /// <param name="pattern">格式</param>
        /// <param name="isRecursion">是否递归删除</param>
        public static void DeleteFilesInDirectory(DirectoryInfo directoryInfo, string pattern, bool isRecursion = true)
        {
            // Rechecked because this overload calls itself for each subfolder and can be called
            // directly.
            if (!IsDirectory(directoryInfo.FullName))
            {
                LogManager.LogError("DeleteFilesInDirectory path is not directory : ", directoryInfo.FullName);
                return;
            }

            // An empty or whitespace-only pattern deletes nothing and stops the walk. A null
            // pattern throws when Trim is called on it.
            if (!directoryInfo.Exists || pattern.Trim() == string.Empty)
            {
                return;
            }

            try
            {
                // Only files matching the pattern are deleted; folders are kept, even if they end
                // up empty.
                FileInfo[] fls = directoryInfo.GetFiles(pattern);
                foreach (FileInfo fl in fls)
                {
                    fl.Delete();
                }
            }
            catch (Exception e)
            {
                // The try covers the whole loop, so one failing delete ends this folder's pass.
                // Its remaining matches stay in place, but subfolders are still visited below.
                LogManager.LogException(e);
            }

            if (!isRecursion)
            {
                return;
            }

            // GetDirectories is outside the try, so a failure while listing subfolders is thrown
            // to the caller.
            DirectoryInfo[] dirs = directoryInfo.GetDirectories();
            foreach (DirectoryInfo dir in dirs)
            {
                // Recurses with the flag forced to true, so every depth is cleaned.
                DeleteFilesInDirectory(dir, pattern, true);
            }
        }

        /// <summary>
        /// 是否是目录
        /// </summary>
        /// <param name="path">路径</param>
        /// <returns>true:是目录;false:不是目录</returns>
        public static bool IsDirectory(string path)
        {
            // Directory.Exists is false for a file path, a missing path or null, so the attribute
            // read only happens for existing folders, and a file never reaches File.GetAttributes.
            return Directory.Exists(path) && (File.GetAttributes(path) & FileAttributes.Directory) == FileAttributes.Directory;
        }

        /// <summary>
        /// 目录是否为空
        /// </summary>
        /// <param name="path">目录路径</param>
        /// <returns>true,表示为非目录或者目录为空;false,表示目录非空</returns>
        public static bool IsEmptyDirectory(string path)
        {
            // A missing path or a file counts as empty, so this returns true for it as well.
            if (!IsDirectory(path))
            {
                return true;
            }

            // Counts files at every depth, so a folder holding only empty subfolders is reported
            // as empty.
            return GetFilesInDirectory(path).Count <= 0;
        }

        /// <summary>
        /// 获取相对路径
        /// </summary>
        /// <param name="fromPath">基路径</param>
        /// <param name="toPath">目标路径</param>
        /// <returns>两个路径之间的相对路径</returns>
        public static string MakeRelativePath(string fromPath, string toPath)
        {
            // Either argument null or empty gives an empty string.
            if (string.IsNullOrEmpty(fromPath) || string.IsNullOrEmpty(toPath))
            {
                return string.Empty;
            }

            // GetFullPath resolves relative input against the process working directory, so both
            // arguments should be given the same way for the URIs to share a root.
            string fPath = Path.GetFullPath(fromPath);
            // A base that is a file, or that does not exist, is replaced by its parent folder.
            // Base /a/x.txt with target /a/b/y.txt therefore measures from /a and gives b/y.txt.
            if (!IsDirectory(fPath))
            {
                fPath = Path.GetDirectoryName(fPath);
            }

            // The target gets the same treatment: a file, or a missing path, is cut to its folder,
            // and its name is added back at the end.
            string tPath = Path.GetFullPath(toPath);
            if (!IsDirectory(tPath))
            {
                tPath = Path.GetDirectoryName(tPath);
            }

            // GetDirectoryName returns null for a root such as / or C:\, which makes the result
            // empty.
            if (fPath == null || tPath == null)
            {
                return string.Empty;
            }

            string relativePath = string.Empty;
            // When both resolve to the same directory, the target sits directly in the base
            // folder, so only its name is returned: base /a with target /a/f.txt gives f.txt. When
            // the target is the base folder itself, the result is that folder's own name; /a/b
            // against /a/b gives b.
            if (new Uri(fPath) == new Uri(tPath))
            {
                relativePath = Path.GetFileName(toPath);
            }
            else
            {
                // MakeRelativeUri treats a last segment without a trailing slash as a file and
                // drops it. Appending . gives /a/b/., which the Uri normalizes to /a/b/, so base
                // /a/b with target /a/b/c gives c rather than b/c.
                fPath = CombinePath(fPath, ".");
                Uri from = new Uri(fPath);
                Uri to = new Uri(tPath);
                // MakeRelativeUri escapes characters such as spaces, so my%20dir is turned back
                // into my dir here.
                relativePath = Uri.UnescapeDataString(from.MakeRelativeUri(to).ToString());
                // The URI form uses forward slashes, and this switches them to the platform
                // separator. On Windows the result holds backslashes until CombinePath below turns
                // them back for a file target.
                relativePath = relativePath.Replace(Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar);
                // Tests the original target, not tPath. A file target, or one that does not exist,
                // was cut to its folder earlier, so its file name is added back: base /a with
                // /a/x/y.txt gives x/y.txt, and base /a/b with /a/c/f.txt gives ../c/f.txt.
                if (!IsDirectory(toPath))
                {
                    // CombinePath also changes backslashes to slashes, so file results use forward
                    // slashes on every platform. Directory results keep the platform separator
                    // from the step above.
                    relativePath = CombinePath(relativePath, Path.GetFileName(toPath));
                }
            }

            return relativePath;
        }

        /// <summary>
        /// 合并路径
        /// </summary>
        /// <param name="paths">要合并的路径集合</param>
        /// <returns>合并后的路径</returns>
        public static string CombinePath(params string[] paths)
        {
            // No arguments logs an error and returns empty. A null array throws when Length is
            // read, and a null element throws at its Replace.
            if (paths.Length == 0)
            {
                LogManager.LogError("CombinePath paths is empty");
                return string.Empty;
            }

            // Only backslashes are normalized. Everything else is kept as given, so ../ and ./
            // segments and doubled slashes pass through unresolved.
            string result = paths[0].Replace("\\", "/");
            StringBuilder builder = new StringBuilder();
            string separator = "/";
            // After this the first part always ends in exactly one added slash, even when it is
            // empty. CombinePath("", "x") therefore gives /x, a path that starts at the root.
            if (!result.EndsWith(separator))
            {
                result = result + separator;
            }
            builder.Append(result);
            // A single argument never enters the loop, so CombinePath("Bytes") returns Bytes/ with
            // the trailing slash.
            for (int i = 1, iMax = paths.Length; i < iMax; i++)
            {
                string part = paths[i].Replace("\\", "/");
                // Only one leading slash is removed, so //b is appended as /b and shows up as a
                // doubled slash in the result.
                if (part.StartsWith("/"))
                {
                    part = part.Substring(1);
                }
                // Every part except the last ends with exactly one separator. The last part is
                // appended as given, which is how Prefab/ and Link/ keep a trailing slash while
                // plain names get none.
                if (i != iMax - 1)
                {
                    // A part already ending in a slash is trimmed and re-terminated, which leaves
                    // it unchanged. An empty middle part becomes a lone slash, so CombinePath("a",
                    // "", "b") gives a//b.
                    if (part.EndsWith("/"))
                    {
                        part = part.Substring(0, part.Length - 1) + separator;
                    }
                    else
                    {
                        part = part + separator;
                    }
                }
                // C:\game, /data/ and x.bytes become C:/game/, data/ and x.bytes, which join to
                // C:/game/data/x.bytes.
                builder.Append(part);
            }

            return builder.ToString();
        }

        /// <summary>
        /// 返回一个路径而不使用它的扩展名
        /// </summary>
        /// <param name="path">完整路径</param>
        /// <returns>返回一个路径而不使用它的扩展名</returns>
        public static string GetPathWithoutExtension(string path)
        {
            // Null or empty input is returned as it came.
            if (string.IsNullOrEmpty(path))
            {
                return path;
            }
            // Uses the last dot in the whole string, not just in the file name. a/b.c/d.txt gives
            // a/b.c/d, but a.b/c, which has no extension, gives a, and .hidden gives an empty
            // string.
            int dotIndex = path.LastIndexOf('.');
            if (dotIndex < 0 || dotIndex >= path.Length)
            {
                return path;
            }
            // Everything before the dot; the dot itself is dropped.
            return path.Substring(0, dotIndex);
        }

        /// <summary>
        /// 获取文件扩展名，不包含 “.”
        /// </summary>
        /// <param name="name">文件名，可以是全路径</param>
        /// <returns>文件扩展名</returns>
        public static string GetExtensionWithoutPoint(string name)
        {
            // Path.GetExtension takes the text from the last dot of the file name, so x/y.tar.gz
            // gives .gz. A name without an extension gives an empty string, and a null name gives
            // null.
            string extension = Path.GetExtension(name);

            // An empty or null extension is returned as it is, so a missing extension comes back
            // as an empty string and null input comes back as null.
            if (string.IsNullOrEmpty(extension))
            {
                return extension;
            }

            if (extension[0] != '.')
            {
                return extension;
            }
            // Drops the leading dot: .gz becomes gz.
            return extension.Substring(1);
        }

        /// <summary>
        /// 获取文件扩展名，包含 “.”
        /// </summary>
        /// <param name="name">文件名，可以是全路径</param>
        /// <returns>文件扩展名</returns>
        public static string GetExtensionWithPoint(string name)
        {
            // Null or empty input is returned as it came.
            if (string.IsNullOrEmpty(name))
            {
                return name;
            }

            // Path.GetExtension already includes the dot, so y.tar.gz gives .gz and README gives
            // an empty string.
            string extension = Path.GetExtension(name);

            if (!string.IsNullOrEmpty(extension) && !extension.StartsWith("."))
            {
                return StringUtils.LinkText(".", extension);
            }

            // The result keeps its dot, or is empty when the name has no extension.
            return extension;
        }

        /// <summary>
        /// 路径字符串转File或Bundle键
        /// </summary>
        public static string PathToNameString(string pathString)
        {
            return pathString.Replace("/", "_").Replace("\\", "_").Trim().ToLower();
        }

        /// <summary>
        /// 删除Unity资源目录，为了使Unity自动刷新
        /// </summary>
        /// <param name="path">目录路径</param>
        public static void DeleteUnityDirectory(string path)
        {
            // Unity keeps a ".meta" file beside each folder, so it is removed too. "Assets/Foo"
            // gives "Assets/Foo.meta", and "Assets/a.b" gives "Assets/a.b.meta".
            DirectoryDelete(path);
            // Runs whether or not DirectoryDelete found the folder, so the .meta file is handled
            // even when the directory was already gone.
            FileUtils.FileDelete(path + ".meta");
        }

        /// <summary>
        /// 获取此 DirectoryInfo 实例的子目录
        /// </summary>
        /// <param name="path">完整路径</param>
        public static DirectoryInfo[] GetChildDirectorys(string path)
        {
            // Only immediate subfolders are returned. Unlike the helpers above, nothing is checked
            // first, so a missing path makes DirectoryInfo.GetDirectories throw
            // DirectoryNotFoundException.
            return new DirectoryInfo(path).GetDirectories();
        }

        /// <summary>
        /// 设置服务器列表名字
        /// </summary>
        /// <param name="serverList">服务器列表名字</param>
        public static void SetServerList(string serverList)
        {
            // The name has to be set before the path below, because the path is rebuilt from it.
            ServerListFileName = serverList;
            // Rebuilds the path in the archive folder, e.g. name list2.json gives
            // <persistent>/archive/list2.json. The file itself is not created or moved.
            ServerListFilePath = CombinePath(ArchivePath, ServerListFileName);
        }

        #endregion Static

        #endregion Properties

        #endregion Methods
    }
}
