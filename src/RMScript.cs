/*
 * Builds a map from a scenario file and sets up trigger-driven enemy spawn camps. Main reads the
 * player level and turns it into a tier, loads the scenario named by the scenarioFile variable,
 * places its objects, publishes the tier as a quest variable, and then has PostInitSetup create
 * fifteen camps. Each camp built by Core_MakeCampAtLoc or Core_MakeCampInArea has an optional
 * factory unit, a spawn trigger that deploys units at the camp, an optional move trigger that
 * sends them to a target, and an optional delayed start trigger. Both builders read and advance
 * m_CurrentCampIndex, which gives each camp's armies, triggers and groupings a distinct number in
 * their names.
 */
using System.Collections.Generic;
public partial class RMScript : RandomMap {
    /// <summary>
    /// Places one factory unit inside spawnArea and builds the camp's triggers around where it
    /// lands. Returns the spawn trigger ID, or -1 when the area is null or the factory unit is
    /// empty; in that case nothing is created and the camp index is not advanced.
    /// </summary>
    int Core_MakeCampInArea(int playerID, string strFactoryUnit, string strDeployUnit, float nStartDelay, float nSpawnInterval, string strTargetLoc, bool bForceArmy, Class cSpawnerClass, Area spawnArea, float nEdgeDist, float nClassDist, string strCampGrouping, float offsetX, float offsetZ, bool bRotate, string strReqQuestVar, int MaintainCount, int nPredefinedArmyID) {
        if (spawnArea == null || string.IsNullOrEmpty(strFactoryUnit))
        {
            return -1;
        }
        float locX = 0;
        float locZ = 0;
        string campPrefix = "UtilsCA_CAMPA_";
        string requireHomeCity = "true";
        string effectLoc = null;
        int armyMoveTrigger = -1;
        int respawnTrigger = -1;
        int loopTrigger = -1;
        // An existing army ID is reused as given; -1 creates a new deploy army, named
        // UtilsCA_CAMPA_1001_ARMY_DEPLOY for the first camp.
        int deployArmy = nPredefinedArmyID;
        if (deployArmy == -1) {
            deployArmy = CreateArmy(playerID, campPrefix + m_CurrentCampIndex + "_ARMY_DEPLOY");
        }
        ObjectDef factoryDef = new ObjectDef(campPrefix + m_CurrentCampIndex + "_FACTORY");
        factoryDef.AddItem(strFactoryUnit, 1, 0.0f);
        factoryDef.AddToClass(cSpawnerClass);
        // Each constraint is added only for a positive distance; zero or a negative value leaves
        // it out.
        if (nEdgeDist > 0) {
            Constraint edgeConstraint = new EdgeDistanceConstraint(campPrefix + m_CurrentCampIndex + "_EDGE", spawnArea, nEdgeDist);
            factoryDef.AddConstraint(edgeConstraint);
        }        
        if (nClassDist > 0) {
            Constraint classConstraint = new ClassDistanceConstraint(campPrefix + m_CurrentCampIndex + "_CLASS", cSpawnerClass, nClassDist);
            factoryDef.AddConstraint(classConstraint);
        }
        factoryDef.PlaceInArea(playerID, spawnArea, 1);
        // The factory's actual placed position, not a requested one, becomes the spawn point, so
        // the deploy location and the distance check below follow wherever placement put it.
        GetUnitPosition(factoryDef.GetUnitPlacedOfPlayer(playerID), out locX, out locZ);
        effectLoc = GetTriggerLocationString(locX, locZ);
        // The spawn army holds only the factory, which lets the spawn trigger require that the
        // factory is still within 10 of the spawn point.
        int spawnArmy = RandomMap.CreateArmy(playerID, campPrefix + m_CurrentCampIndex + "_ARMY_SPAWN");
        RandomMap.AddUnitsToArmy(playerID, spawnArmy, (int) factoryDef.mID);
        // The offsets are in meters and are added to the factory position before
        // UtilsAH_AddGrouping converts it to map fractions.
        if (!string.IsNullOrEmpty(strCampGrouping)) {
            UtilsAH_AddGrouping(playerID, strCampGrouping, locX + offsetX, locZ + offsetZ, campPrefix, m_CurrentCampIndex, bRotate);
        }
        if (!string.IsNullOrEmpty(strTargetLoc)) {
            if (bForceArmy) {
                // With bForceArmy, a LOOP trigger repeats the move order to the deploy army on a
                // 19 second timer, and its ID is handed to the move effect below.
                loopTrigger = CreateTrigger(campPrefix + m_CurrentCampIndex + "_TRIGGER_LOOP", false, false, true);
                TriggerCondition_Timer(19.0f);
                TriggerEffect_ArmyMove(playerID, deployArmy, strTargetLoc, "true");
            }
            // The condition and effect calls take no trigger ID, so they belong to the trigger
            // created just before them; moving a block would attach its calls to a different
            // trigger.
            armyMoveTrigger = CreateTrigger(campPrefix + m_CurrentCampIndex + "_TRIGGER_MOVE", false, false);
            TriggerEffect_ArmyMove(playerID, deployArmy, strTargetLoc, "true", loopTrigger);
        }
        // The spawn trigger is gated by the spawn interval timer, the factory still being near the
        // spawn point, fewer than MaintainCount deploy units when MaintainCount is positive, the
        // optional quest variable still being 0, the population cap and ATTACK_COMPLETE still
        // being 0.
        respawnTrigger = CreateTrigger(campPrefix + m_CurrentCampIndex + "_TRIGGER_SPAWN", true, false, true);
        TriggerCondition_Timer(nSpawnInterval);
        if (spawnArmy > -1) {
            TriggerCondition_ArmyDistanceToPoint(playerID, spawnArmy, effectLoc, "<", 10.0f);
        }
        if (MaintainCount > 0) {
            TriggerCondition_PlayerUnitCount(playerID, strDeployUnit, "<", MaintainCount);
        }
        if (!string.IsNullOrEmpty(strReqQuestVar)) {
            TriggerCondition_QuestVarCheck(strReqQuestVar, "==", 0);
        }
        // Spawning stops while the player holds m_MaxPopAllowed or more population.
        TriggerCondition_PlayerPopulation(playerID, "<", m_MaxPopAllowed);
        TriggerCondition_QuestVarCheck("ATTACK_COMPLETE", "==", 0);
        // Each firing deploys strDeployUnit at the factory's spot, with a count argument of 1,
        // into the deploy army.
        TriggerEffect_ArmyDeploy(playerID, deployArmy, strDeployUnit, effectLoc, 1, requireHomeCity);
        if (armyMoveTrigger > -1) {
            TriggerEffect_FireEvent(armyMoveTrigger);
        }
        // With a start delay, the spawn trigger is switched off and a START trigger fires it after
        // nStartDelay seconds. SetTriggerActive must run before this CreateTrigger so that it
        // applies to the spawn trigger.
        if (nStartDelay > 0) {
            SetTriggerActive(false);
            CreateTrigger(campPrefix + m_CurrentCampIndex + "_TRIGGER_START", true, false);
            TriggerCondition_Timer(nStartDelay);
            TriggerEffect_FireEvent(respawnTrigger);
        }
        // The index is advanced only after every name for this camp has been built, so the next
        // camp gets fresh names.
        m_CurrentCampIndex = m_CurrentCampIndex + 1;
        return respawnTrigger;
    }

    /// <summary>
    /// Works like Core_MakeCampInArea, but the camp is anchored at a point given in map fractions
    /// and the factory is optional. With a factory, the factory is placed near that point within
    /// the given distances and extra constraints. Without one, the point itself is the spawn
    /// location and spawnArmy stays -1, so the factory-distance condition is left out.
    /// </summary>
    int Core_MakeCampAtLoc(int playerID, string strFactoryUnit, string strDeployUnit, float nStartDelay, float nSpawnInterval, string strTargetLoc, bool bForceArmy, Class cSpawnerClass, float locX, float locZ, string strCampGrouping, float offsetX, float offsetZ, bool bRotate, string strReqQuestVar, int MaintainCount, List<Constraint> factoryConstraints, float minFactoryDistance, float maxFactoryDistance, float nLoopDelay, int nPredefinedArmyID) {
        float spawnLocX = 0;
        float spawnLocZ = 0;
        string campPrefix = "UtilsCA_CAMPL_";
        string requireHomeCity = "true";
        string effectLoc = null;
        int loopTrigger = -1;
        int armyMoveTrigger = -1;
        int respawnTrigger = -1;
        int spawnArmy = -1;
        int deployArmy = nPredefinedArmyID;
        if (deployArmy == -1) {
            deployArmy = RandomMap.CreateArmy(playerID, campPrefix + m_CurrentCampIndex + "_ARMY_DEPLOY");
        }
        if (!string.IsNullOrEmpty(strFactoryUnit)) {
            ObjectDef factoryDef = new ObjectDef(campPrefix + m_CurrentCampIndex + "_FACTORY");
            factoryDef.AddItem(strFactoryUnit, 1, 0.0f);
            // Minimum and maximum distances are passed through unchanged; UtilsCA_MakeCampAtLoc
            // passes 0 for both.
            factoryDef.SetMinDistance(minFactoryDistance);
            factoryDef.SetMaxDistance(maxFactoryDistance);
            factoryDef.AddToClass(cSpawnerClass);
            if (factoryConstraints != null) {
                foreach (Constraint constraint in factoryConstraints)
                {
                    factoryDef.AddConstraint(constraint);
                }
            }
            factoryDef.PlaceAtLoc(playerID, locX, locZ, 1);
            
            GetUnitPosition(factoryDef.GetUnitPlacedOfPlayer(playerID), out spawnLocX, out spawnLocZ);
            effectLoc = GetTriggerLocationString(spawnLocX, spawnLocZ);
            spawnArmy = RandomMap.CreateArmy(playerID, campPrefix + m_CurrentCampIndex + "_ARMY_SPAWN");
            RandomMap.AddUnitsToArmy(playerID, spawnArmy, (int) factoryDef.mID);            
        } else {
            // locX and locZ are map fractions, so they are turned back into meters here;
            // PostInitSetup passes XMetersToFraction(139), which comes back as 139 meters.
            spawnLocX = XFractionToMeters(locX);
            spawnLocZ = ZFractionToMeters(locZ); 
            effectLoc = GetTriggerLocationString(spawnLocX, spawnLocZ);
        }

        if (!string.IsNullOrEmpty(strCampGrouping)) {
            UtilsAH_AddGrouping(playerID, strCampGrouping, spawnLocX + offsetX, spawnLocZ + offsetZ, campPrefix, m_CurrentCampIndex, bRotate);
        }
        if (!string.IsNullOrEmpty(strTargetLoc)) {
            if (bForceArmy) {
                loopTrigger = CreateTrigger(campPrefix + m_CurrentCampIndex + "_TRIGGER_LOOP", false, false, true);
                // The loop delay comes from the caller; UtilsCA_MakeCampAtLoc passes 0 but also
                // passes false for bForceArmy, so it never reaches this line.
                TriggerCondition_Timer(nLoopDelay);
                TriggerEffect_ArmyMove(playerID, deployArmy, strTargetLoc, "true");
            }
            armyMoveTrigger = CreateTrigger(campPrefix + m_CurrentCampIndex + "_TRIGGER_MOVE", false, false);
            TriggerEffect_ArmyMove(playerID, deployArmy, strTargetLoc, "true", loopTrigger);
        }
        respawnTrigger = CreateTrigger(campPrefix + m_CurrentCampIndex + "_TRIGGER_SPAWN", true, false, true);
        // Spawn intervals of 5 seconds or less raise this trigger's priority to 4; longer
        // intervals keep whatever priority CreateTrigger gave it.
        if (nSpawnInterval <= 5.0f) {
                RandomMap.SetTriggerPriority(4);
        }
        TriggerCondition_Timer(nSpawnInterval);
        if (spawnArmy > -1) {
            TriggerCondition_ArmyDistanceToPoint(playerID, spawnArmy, effectLoc, "<", 10.0f);
        }
        if (MaintainCount > 0) {
            TriggerCondition_PlayerUnitCount(playerID, strDeployUnit, "<", MaintainCount);
        }
        if (!string.IsNullOrEmpty(strReqQuestVar))
            TriggerCondition_QuestVarCheck(strReqQuestVar, "==", 0);

        TriggerCondition_PlayerPopulation(playerID, "<", m_MaxPopAllowed);
        TriggerCondition_QuestVarCheck("ATTACK_COMPLETE", "==", 0);
        TriggerEffect_ArmyDeploy(playerID, deployArmy, strDeployUnit, effectLoc, 1, requireHomeCity);
        // Each spawn also fires the MOVE trigger, which sends the new units toward the target.
        if (armyMoveTrigger > -1) {
            TriggerEffect_FireEvent(armyMoveTrigger);
        }
        if (nStartDelay > 0) {
            SetTriggerActive(false);
            CreateTrigger(campPrefix + m_CurrentCampIndex + "_TRIGGER_START", true, false);
            TriggerCondition_Timer(nStartDelay);
            TriggerEffect_FireEvent(respawnTrigger);
        }
        m_CurrentCampIndex++;
        // The spawn trigger's ID is returned. A spawn trigger is always created, so this is never -1.
        return respawnTrigger;
    }

    /// <summary>
    /// Builds a location camp with no grouping, no forced looping move, no extra factory
    /// constraints, zero factory distances and a new deploy army.
    /// </summary>
    int UtilsCA_MakeCampAtLoc(int playerID, string strFactoryUnit, string strDeployUnit, float nStartDelay, float nSpawnInterval, string strTargetLoc, Class cSpawnerClass, float locX, float locZ, string strReqQuestVar, int MaintainCount) {
        return Core_MakeCampAtLoc(playerID, strFactoryUnit, strDeployUnit, nStartDelay, nSpawnInterval, strTargetLoc, false, cSpawnerClass, locX, locZ, null, 0, 0, false, strReqQuestVar, MaintainCount, null, 0, 0, 0, -1);
    }

    /// <summary>
    /// Looks up the named area and returns its position as a trigger location string, which the
    /// camps use as their move target.
    /// </summary>
    string UtilsAH_ConvertAreaToTriggerString(string strAreaName) {
        float locX = 0;
        float locZ = 0;
        RandomMap.GetAreaPosition(RandomMap.FindArea(strAreaName), out locX, out locZ);
        return GetTriggerLocationString(locX, locZ);
    }

    // locX and locZ are in meters; the grouping is placed in map fractions.
    void UtilsAH_AddGrouping(int playerID, string strGrouping, float locX, float locZ, string strPrefix, int nIndex, bool bRotate) {
        // The grouping's name joins the prefix and index, such as UtilsCA_CAMPL_1001_GROUPING.
        RandomMap.PlaceGrouping(playerID, strGrouping, strPrefix + nIndex + "_GROUPING", XMetersToFraction(locX), ZMetersToFraction(locZ), bRotate);
    }

    void UtilsGT_PreInit() {
        // A missing playerLevel variable falls back to the starting level; a value that is not an
        // integer makes int.Parse throw. After clamping to 20 to 40 and dividing by 5 levels per
        // tier, level 33 gives (33 - 20) / 5 = 2, and level 40 gives the top tier of 4.
        int playerLevel = int.Parse(RandomMap.VariableGet("playerLevel", _gtStartingPlayerLevel.ToString()));
        playerLevel = System.Math.Clamp(playerLevel, _gtStartingPlayerLevel, _gtMaxPlayerLevel);
        // The tier ranges from 0 to 4, the same count as the five entries in each _gtNugget array.
        _gtCurrentTier = (playerLevel - _gtStartingPlayerLevel) / _gtLevelsPerTier;
    }

    void UtilsGT_Init() {
        // Publishes the tier computed by UtilsGT_PreInit, so it must run after that method.
        RandomMap.QuestVarSet(_gtPlayerTier, _gtCurrentTier);
    }
    
    /// <summary>
    /// The tier is computed before anything else, then the scenario is loaded, its objects are
    /// placed, the tier is published and the camps are built last. An empty scenarioFile stops
    /// setup early with a failure status, and no camps are made.
    /// </summary>
    public override void Main() 
    {
        UtilsGT_PreInit();
        RandomMap.SetStatusText("", 0.01f);
        string scenarioFile = RandomMap.VariableGet("scenarioFile", "");
        if (string.IsNullOrEmpty(scenarioFile)) {
            RandomMap.SetStatusText("Failed to load. Invalid scenarioFile.", 1.0f);
            return;
        }
        // The default terrain is requested before the scenario is loaded.
        GetTerrain(m_DefaultTerrain);
        RandomMap.InitializeFromScenario(scenarioFile);
        RandomMap.SetSkipBeautify(true);
        // The quest target class is also passed to PostInitSetup as the camps' spawner class.
        // Every camp there has no factory unit, so it is never added to that class.
        Class questTargetClass = new Class("questTargets");
        Constraint questTargetConstraint = new ClassDistanceConstraint("quest target constraint", questTargetClass, 30.0f);
        PlaceExternalObjects(questTargetClass, 0.0f);
        UtilsGT_Init();
        FinishMapVisuals();
        PostInitSetup(questTargetClass);
        RandomMap.SetStatusText("Done.", 1.0f);
    }

    void FinishMapVisuals()
    {
    }

    void PostInitSetup(Class cSpawnerClass) {
        // Every camp sends its units toward the position of the area named Player1.
        string majorAttackLocation = UtilsAH_ConvertAreaToTriggerString("Player1");
        // All fifteen camps have no factory, so each spawns at its own point, given in meters and
        // turned into fractions. Attack player camps start after 30 or 360 seconds, and trickle
        // player camps start after 600 seconds. Each camp stops once its FACTORYnn_ISDEAD quest
        // variable becomes nonzero. A MaintainCount of -1 means no unit cap, while 7 or 11 caps
        // how many of that unit type the player may have before spawning pauses. With the index
        // starting at 1001, these camps are numbered 1001 through 1015.
        UtilsCA_MakeCampAtLoc(m_EnemyAttackPlayerID, null, "Gr_Inf_Spearman", 30.0f, 40.0f, majorAttackLocation, cSpawnerClass, XMetersToFraction(139), ZMetersToFraction(210), "FACTORY01_ISDEAD", -1);
        UtilsCA_MakeCampAtLoc(m_EnemyAttackPlayerID, null, "Gr_Cav_Sarissophoroi", 30.0f, 40.0f, majorAttackLocation, cSpawnerClass, XMetersToFraction(136), ZMetersToFraction(205), "FACTORY02_ISDEAD", -1);
        UtilsCA_MakeCampAtLoc(m_EnemyAttackPlayerID, null, "Gr_Inf_Spearman", 30.0f, 40.0f, majorAttackLocation, cSpawnerClass, XMetersToFraction(141), ZMetersToFraction(204), "FACTORY03_ISDEAD", -1);
        UtilsCA_MakeCampAtLoc(m_EnemyAttackPlayerID, null, "Gr_Arc_Toxotai", 30.0f, 40.0f, majorAttackLocation, cSpawnerClass, XMetersToFraction(147), ZMetersToFraction(205), "FACTORY04_ISDEAD", -1);
        UtilsCA_MakeCampAtLoc(m_EnemyAttackPlayerID, null, "Gr_Cav_Sarissophoroi", 360.0f, 60.0f, majorAttackLocation, cSpawnerClass, XMetersToFraction(318), ZMetersToFraction(151), "FACTORY05_ISDEAD", 7);
        UtilsCA_MakeCampAtLoc(m_EnemyAttackPlayerID, null, "Gr_Inf_Spearman", 360.0f, 60.0f, majorAttackLocation, cSpawnerClass, XMetersToFraction(229), ZMetersToFraction(138), "FACTORY06_ISDEAD", 11);
        UtilsCA_MakeCampAtLoc(m_EnemyAttackPlayerID, null, "Gr_Inf_Spearman", 360.0f, 60.0f, majorAttackLocation, cSpawnerClass, XMetersToFraction(234), ZMetersToFraction(131), "FACTORY07_ISDEAD", 11);
        UtilsCA_MakeCampAtLoc(m_EnemyAttackPlayerID, null, "Gr_Arc_Toxotai", 360.0f, 60.0f, majorAttackLocation, cSpawnerClass, XMetersToFraction(245), ZMetersToFraction(92), "FACTORY08_ISDEAD", 11);
        UtilsCA_MakeCampAtLoc(m_EnemyAttackPlayerID, null, "Gr_Arc_Toxotai", 360.0f, 60.0f, majorAttackLocation, cSpawnerClass, XMetersToFraction(259), ZMetersToFraction(86), "FACTORY09_ISDEAD", 11);
        UtilsCA_MakeCampAtLoc(m_EnemyTricklePlayerID, null, "Gr_Inf_Spearman", 600.0f, 60.0f, majorAttackLocation, cSpawnerClass, XMetersToFraction(374), ZMetersToFraction(88), "FACTORY10_ISDEAD", 11);
        UtilsCA_MakeCampAtLoc(m_EnemyTricklePlayerID, null, "Gr_Inf_Hoplite", 600.0f, 60.0f, majorAttackLocation, cSpawnerClass, XMetersToFraction(385), ZMetersToFraction(91), "FACTORY11_ISDEAD", 11);
        UtilsCA_MakeCampAtLoc(m_EnemyTricklePlayerID, null, "Gr_Arc_Toxotai", 600.0f, 60.0f, majorAttackLocation, cSpawnerClass, XMetersToFraction(392), ZMetersToFraction(83), "FACTORY12_ISDEAD", 11);
        UtilsCA_MakeCampAtLoc(m_EnemyTricklePlayerID, null, "Gr_Cav_Sarissophoroi", 600.0f, 60.0f, majorAttackLocation, cSpawnerClass, XMetersToFraction(391), ZMetersToFraction(58), "FACTORY13_ISDEAD", 7);
        UtilsCA_MakeCampAtLoc(m_EnemyTricklePlayerID, null, "Gr_Inf_Spearman", 600.0f, 60.0f, majorAttackLocation, cSpawnerClass, XMetersToFraction(391), ZMetersToFraction(47), "FACTORY14_ISDEAD", 11);
        UtilsCA_MakeCampAtLoc(m_EnemyTricklePlayerID, null, "Gr_Arc_Toxotai", 600.0f, 60.0f, majorAttackLocation, cSpawnerClass, XMetersToFraction(363), ZMetersToFraction(40), "FACTORY15_ISDEAD", 11);
    }

    public Dictionary<string, TerrainData> terrainList = new Dictionary<string, TerrainData>();

    public Dictionary<TerrainPickerRegionType, AnimalCollective> animalList = new Dictionary<TerrainPickerRegionType, AnimalCollective>();

    private Class playerGroupingClass = new Class("player Grouping");
    private string m_PopupTextResourceBonus = "{61954}";
    private int m_CurrentCTTriggerIndex = 1001;
    private int m_CurrentCHTriggerIndex = 1001;
    private int m_TechStatusActive = 2;
    private int m_TechStatusObtainable = 1;
    int[] m_TechData_Start = { 74, 113, 780, 833, 1916, 1420, 1576, 2364 };
    int[,] m_TechData_Age = { { 0, 1, 2 }, { 110, 111, 112 }, { 773, 774, 775 }, { 830, 831, 832 }, { 1917, 1918, 1919 }, { 1483, 1418, 1419 }, { 1573, 1574, 1575 }, { 2365, 2366, 2367 } };
    int[,] m_TechData_ChampionAge = { { 0, 1498, 1179 }, { 110, 111, 112 }, { 1777, 1499, 1181 }, { 1757, 1500, 1180 }, { 1917, 1992, 1993 }, { 1483, 1501, 1505 }, { 1744, 1646, 1648 }, { 2365, 2467, 2468 } };
    int[,] m_TechData_DummyAge = { { -1, -1, -1 }, { 442, 443, 444 }, { -1, -1, -1 }, { -1, -1, -1 }, { -1, -1, -1 }, { 1484, -1, -1 }, { -1, -1, -1 }, { -1, -1, -1 } };
    private int _gtCurrentTrackingIndex = 1001;
    private readonly int _gtLevelsPerTier = 5;
    private readonly int _gtMaxPlayerLevel = 40;
    private readonly float[] _gtNuggetHp = { 150, 180, 225, 450, 700 };
    private readonly float[] _gtNuggetMeleeDps = { 0.18f, 0.18f, 0.27f, 0.55f, 0.7f };
    private readonly float[] _gtNuggetRangedDps = { 0.15f, 0.15f, 0.27f, 0.55f, 0.7f };
    private readonly string _gtPlayerTier = "GT_PlayerTier";
    private readonly int _gtStartingPlayerLevel = 20;
    private int _gtCurrentTier = 0;

    /// <summary>
    /// The first camp number; each camp builder adds one after building a camp.
    /// </summary>
    int m_CurrentCampIndex = 1001;
    int m_CurrentGroupIndex = 1001;
    int m_CurrentForceCompleteIndex = 1;
    int m_CurrentObjectIndex = 1;
    int m_CurrentAreaIndex = 1;
    /// <summary>
    /// The population at which the camps' spawn triggers stop.
    /// </summary>
    int m_MaxPopAllowed = 180;
    /// <summary>
    /// Passed to GetTerrain in Main before the scenario is loaded.
    /// </summary>
    string m_DefaultTerrain = "Greek Inland";
    /// <summary>
    /// Player slot that owns the six camps with the 600 second start delay in PostInitSetup.
    /// </summary>
    int m_EnemyTricklePlayerID = 4;
    /// <summary>
    /// Player slot that owns the nine camps with the 30 and 360 second start delays in
    /// PostInitSetup.
    /// </summary>
    int m_EnemyAttackPlayerID = 5;
}
