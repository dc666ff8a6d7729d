using System.Collections;
using System.Collections.Generic;
using BELLENO.Core;

namespace JALTETOR
{
    /// <summary>
    /// One run of a game mode: its config, its metagame state and the campaigns it can load.
    /// </summary>
    public class GameSession
    {
        public GameModeConfig GameModeConfig { get; }
        public MetaGameState MetaState { get; } = new MetaGameState();
        public Dictionary<string, Campaign> Campaigns { get; } = new Dictionary<string, Campaign>();

        /// <summary>
        /// Set once the session's game mode has been replaced by another.
        /// </summary>
        public bool Destroyed { get; set; }

        public AttributeValue CampusReputation;

        public MarketingManager MarketingManager { get; set; }

        public State SessionData { get; } = new State();

        /// <summary>
        /// What is going on in the session: the room event running now, or null.
        /// </summary>
        public class State
        {
            public object ActiveRoomEvent;
        }

        public GameSession(GameModeConfig gameModeConfig)
        {
            GameModeConfig = gameModeConfig;
        }

        /// <summary>
        /// The session's metagame state, stepped each late update.
        /// </summary>
        public class MetaGameState
        {
            /// <summary> The state of the session made last. </summary>
            public static MetaGameState Instance { get; private set; }

            /// <summary> The metagame's feature values by key. </summary>
            public Dictionary<string, float> ActiveGenome { get; } = new Dictionary<string, float>();

            public MetaGameState()
            {
                Instance = this;
            }

            public int UpdateCount { get; private set; }

            public void Update(object context, object data)
            {
                UpdateCount++;
            }
        }

        /// <summary>
        /// A campaign of a content pack: its levels and remixes.
        /// </summary>
        public class Campaign
        {
            public string name;
            public string Resource;
            public bool selectableFrontEnd = true;
            public bool baseLandmarksDisabled;
            public List<Level> levelConfigs = new List<Level>();
            public List<Remix> remixData = new List<Remix>();
            public RemixSet Remixes = new RemixSet();

            public bool IsValid() => !string.IsNullOrEmpty(name);

            public bool SelectableFrontEnd() => selectableFrontEnd;
        }

        /// <summary>
        /// A level of a campaign and whether its runtime resources are loaded.
        /// </summary>
        public class Level
        {
            public LevelConfig Config;
            public bool Loaded { get; private set; }

            public IEnumerator LoadAllRuntimeResources(List<string> branchPaths, bool metagameOnly)
            {
                Loaded = true;
                yield break;
            }

            public void Unload()
            {
                if (Loaded && Config != null)
                    Config.UnloadAssets();
                Loaded = false;
            }
        }

        /// <summary>
        /// A remix of a campaign; its content is released when the DLC is unloaded.
        /// </summary>
        public class Remix
        {
            public bool Loaded = true;

            public void DLCUnload()
            {
                Loaded = false;
            }
        }

        /// <summary>
        /// The remixes of a campaign and the metagame loader that sets them up.
        /// </summary>
        public class RemixSet
        {
            private readonly MetagameLoader _loader = new MetagameLoader();

            public MetagameLoader GetMetagameLoader() => _loader;
        }

        public class MetagameLoader
        {
            public bool BaseLandmarksDisabled { get; private set; }

            public void OnRemixSetup(bool baseLandmarksDisabled)
            {
                BaseLandmarksDisabled = baseLandmarksDisabled;
            }
        }
    }
}
