using System.Collections.Generic;
using BELLENO.Core.Localisation;
using Unity.Entities;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
    /// <summary>
    /// The lookup hub of the personal goals: the settings, texts and icons they show, and the
    /// component tables of the simulation they read.
    /// </summary>
    public class JALTETORManager
    {
        public static JALTETORManager Instance { get; set; } = new JALTETORManager();

        /// <summary> Seconds before a character's first personal goal. </summary>
        public static float FirstBreakGoal;

        public static readonly ECRoomLookup ECRoom = new ECRoomLookup();
        public static readonly ECMainRoomSpace ECMainRoomSpace = new ECMainRoomSpace();
        public static readonly WorldTables ECWorld = new WorldTables();
        public static readonly SimulationSingleton ECSimulationSingleton = new SimulationSingleton();
        public static readonly ECEntitySet ECGroupState0 = new ECEntitySet();
        public static readonly ECEntitySet ECEnumeratorQualificationManagementAvailable = new ECEntitySet();
        public static readonly GOOSEPathAgent GOOSEPathAgent = new GOOSEPathAgent();
        public static RoomDefinition OfficeRoomDefinition;
        public static string IconOverlaySpriteAtlasReference;

        public NetworkMode NetworkMode;
        public PersonalGoalDefinition OfficeRoomDescription;
        public PersonalGoal_RoomDefinition SupervisorTrainingRoomDefinition;
        public AssetReferenceAtlasedSprite GoodsExtensionBUYIconSprite;
        public AssetReferenceAtlasedSprite GoodsExtensionTRAINIconSprite;
        public LocalisedString RoomGoalUpgradeTitleI2 = new LocalisedString();
        public LocalisedString RoomGoalPrestigeTitleI2 = new LocalisedString();
        public LocalisedString RoomGoalUpgradeWantsI2 = new LocalisedString();
        public LocalisedString RoomGoalPrestigeWantsI2 = new LocalisedString();
        public LocalisedString RoomGoalUpgradeDescriptionI2 = new LocalisedString();
        public LocalisedString RoomGoalPrestigeDescriptionI2 = new LocalisedString();
        public LocalisedString RoomGoalUpgradeLabelI2 = new LocalisedString();
        public LocalisedString RoomGoalPrestigeLabelI2 = new LocalisedString();
        public CollectiveState ECEvangelistCollectiveStateComputed = new CollectiveState();
        public QualificationRequirements QualificationRequirementsMapping = new QualificationRequirements();
        public SheetSeed CharacterSheetSeed = new SheetSeed();
        public int NumSupervisorTrainingsInProgress;
        public int NumSupervisorTrainingsMax;
        public List<GoodsModel> ReferenceGoodsModelList = new List<GoodsModel>();
        public MoneyManagement MoneyManagementInstance = new MoneyManagement();

        /// <summary> The world-wide tables. </summary>
        public class WorldTables
        {
            public ECMainRoomSpace ECMainRoomSpace => JALTETORManager.ECMainRoomSpace;
        }

        /// <summary> The simulation's singleton: the world entity it runs. </summary>
        public class SimulationSingleton
        {
            public Entity ManagedWorldUnsafe;
        }

        /// <summary> The campus's computed prestige state. </summary>
        public class CollectiveState
        {
            public int Level;
        }

        /// <summary> Which qualification a supervisor training needs, and at what stage. </summary>
        public class QualificationRequirements
        {
            public MappingData Data = new MappingData();

            public class MappingData
            {
                public List<Entry> Entries = new List<Entry>();
            }

            public class Entry
            {
                public QualificationDefinition SupervisorQualification;
                public QualificationDefinition ExpectedQualification;
                public int RequiredStage;
            }
        }

        /// <summary> The tables characters are seeded from. </summary>
        public class SheetSeed
        {
            public SeedTables Seed = new SeedTables();

            public class SeedTables
            {
                public ECBufferLookup<ECCurrentQualification> ECCurrentQualification = new ECBufferLookup<ECCurrentQualification>();
            }
        }

        /// <summary> A goods model on sale, by its ID. </summary>
        public class GoodsModel
        {
            public int ModelID;
            public ModelData Data = new ModelData();
            public PriceInfo BuyInfo = new PriceInfo();

            public class ModelData
            {
                public LocalisedString ModelNameText = new LocalisedString();
            }

            public class PriceInfo
            {
                public int Cost;
                public int Kudosh;
            }
        }

        /// <summary> The campus money rules. </summary>
        public class MoneyManagement
        {
            /// <summary> The tax added to prices, as a fraction (0.2 for 20%). </summary>
            public float TaxRate;

            public int ApplyTaxation(int cost) => (int)System.Math.Round(cost * (1f + TaxRate));
        }
    }
}
