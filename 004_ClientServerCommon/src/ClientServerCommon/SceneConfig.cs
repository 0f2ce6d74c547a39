/*
 * Loads scenes into two indexes that are filled together in one pass: one keyed by ID for direct
 * lookup, and one keyed by type that holds lists in file order for counting and indexed access. A
 * scene that fails its tag check or repeats an ID goes into neither index, so both always hold the
 * same scenes. A lookup by ID returns null when the ID is absent. Indexed access by type throws
 * for a type that has no scenes or for an index out of range.
 */
using System.Collections.Generic;
using System.Security;

namespace ClientServerCommon
{
    /// <summary>
    /// Scenes read from &lt;SceneConfig&gt;&lt;Scene ID="hex" Type="Level" SceneName="..." SceneMusic="..."/&gt;,
    /// kept in file order per type. Level scenes are the battle maps (CombatResult.MapID), MainMenu
    /// scenes the home of the main menu (type 2), AvatarCreation scenes the backdrop of avatar creation.
    /// </summary>
    public class SceneConfig : ConfigBase
    {
        /// <summary>
        /// Registers the names that Scene.Load maps the Type attribute to; an element whose Type is
        /// none of these names keeps Unknown (0) unless the parser's fallback says otherwise.
        /// </summary>
        public class _Type : TypeNameContainer<_Type>
        {
            public const int Unknown = 0;
            public const int Level = 1;
            public const int MainMenu = 2;
            public const int AvatarCreation = 3;

            public static bool Initialize()
            {
                bool result = true;
                result &= RegisterType("Level", Level);
                result &= RegisterType("MainMenu", MainMenu);
                result &= RegisterType("AvatarCreation", AvatarCreation);
                return result;
            }
        }

        /// <summary>
        /// An empty subclass, so SceneType.Level and the other constants are the same values as
        /// _Type's.
        /// </summary>
        public class SceneType : _Type
        {
        }

        public class Scene
        {
            private int id;
            private int type;
            private string sceneName = string.Empty;
            private string sceneMusic = string.Empty;

            public int ID { get { return id; } }
            public string SceneName { get { return sceneName; } }
            public string SceneMusic { get { return sceneMusic; } }

            public static Scene Load(SecurityElement element)
            {
                if (element.Tag != "Scene")
                    return null;

                // The fields start at 0 and empty strings, and each parse call is handed that
                // start value along with the attribute.
                Scene scene = new Scene();
                scene.id = StrParser.ParseHexInt(element.Attribute("ID"), scene.id);
                scene.type = _Type.Parse(element.Attribute("Type"), scene.type);
                scene.sceneName = StrParser.ParseStr(element.Attribute("SceneName"), scene.sceneName);
                scene.sceneMusic = StrParser.ParseStr(element.Attribute("SceneMusic"), scene.sceneMusic);
                return scene;
            }

            public int Type { get { return type; } }
        }

        private Dictionary<int, Scene> id_sceneMap = new Dictionary<int, Scene>();
        private Dictionary<int, List<Scene>> type_scenesMap = new Dictionary<int, List<Scene>>();

        public SceneConfig()
            : base(LoadType.ALL)
        {
        }

        /// <summary>
        /// The first scene with an ID wins; later duplicates are dropped.
        /// </summary>
        public override void Load(SecurityElement element)
        {
            if (element.Tag != "SceneConfig" || element.Children == null)
                return;

            foreach (SecurityElement child in element.Children)
            {
                Scene scene = Scene.Load(child);
                // The duplicate check runs before either map is touched, which keeps the ID map
                // and the type lists in step.
                if (scene == null || id_sceneMap.ContainsKey(scene.ID))
                    continue;

                id_sceneMap.Add(scene.ID, scene);
                // A type's list is created only when its first scene arrives, so a type that never
                // appears has no entry and its count reads 0.
                if (!type_scenesMap.ContainsKey(scene.Type))
                    type_scenesMap.Add(scene.Type, new List<Scene>());
                type_scenesMap[scene.Type].Add(scene);
            }
        }

        public Scene GetSceneByID(int id)
        {
            Scene scene;
            return id_sceneMap.TryGetValue(id, out scene) ? scene : null;
        }

        public int GetSceneCountByType(int type)
        {
            return type_scenesMap.ContainsKey(type) ? type_scenesMap[type].Count : 0;
        }

        public Scene GetScentByIndexInType(int type, int index)
        {
            // A type with no scenes throws KeyNotFoundException here rather than returning null;
            // callers should check GetSceneCountByType first.
            return type_scenesMap[type][index];
        }
    }
}
