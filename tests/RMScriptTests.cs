using System.Linq;
using System.Reflection;
using Xunit;

// The engine stand-in keeps its state in statics, so every test stays in this one class, whose
// tests xunit runs one at a time.
public class RMScriptTests {
    // The sample, copied beside the tests: 512 m a side, so that meters and map fractions convert
    // exactly, Player1 at 40,472 and two external objects.
    static readonly string Scenario = System.IO.Path.Combine(System.AppContext.BaseDirectory, "scenario.txt");

    /// <summary>
    /// The script is made before any variable is written, since a new RandomMap replaces State; a
    /// null argument leaves the variable unset, so the script's own default applies.
    /// </summary>
    static EngineState RunMain(string scenarioFile, string playerLevel) {
        var script = new RMScript();
        if (scenarioFile != null) RandomMap.State.Variables["scenarioFile"] = scenarioFile;
        if (playerLevel != null) RandomMap.State.Variables["playerLevel"] = playerLevel;
        script.Main();
        return RandomMap.State;
    }

    // A script with the scenario loaded, for calling its private camp builders by reflection.
    static RMScript LoadedScript() {
        var script = new RMScript();
        // The scenario is loaded after construction for the same reason; otherwise the new State
        // would have none of its areas or objects.
        RandomMap.InitializeFromScenario(Scenario);
        return script;
    }

    /// <summary>
    /// Looks up a non-public instance method by name; an exception thrown inside it reaches the
    /// test wrapped in a TargetInvocationException.
    /// </summary>
    static object Invoke(RMScript script, string method, params object[] args) =>
        typeof(RMScript).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(script, args);

    [Fact]
    public void Main_LoadsScenarioSetsTierAndBuildsFifteenCampsAimedAtPlayer1() {
        EngineState s = RunMain(Scenario, "32");
        Assert.Equal("Done.", s.StatusTexts.Last());
        Assert.All(s.Objects, o => Assert.Equal("questTargets", Assert.Single(o.Classes).Name));
        Assert.Equal(2, s.Objects.Count);
        // Level 32 gives tier 2; the theory below checks that 5 and 99 end at 0 and 4.
        Assert.Equal(2, s.QuestVars["GT_PlayerTier"]);
        // Fifteen camps with three triggers each, created MOVE, SPAWN, START, so camp 4 owns
        // triggers 12, 13 and 14, named UtilsCA_CAMPL_1005_TRIGGER_*.
        Assert.Equal(45, s.Triggers.Count);
        for (int camp = 0; camp < 15; camp++) {
            Trigger move = s.Triggers[3 * camp], spawn = s.Triggers[3 * camp + 1], start = s.Triggers[3 * camp + 2];
            string prefix = "UtilsCA_CAMPL_" + (1001 + camp) + "_TRIGGER_";
            Assert.Equal(new[] { prefix + "MOVE", prefix + "SPAWN", prefix + "START" }, new[] { move.Name, spawn.Name, start.Name });
            int player = camp < 9 ? 5 : 4;
            // Camps 0 to 8 are player 5's and 9 to 14 player 4's; camp 6, for example, starts
            // after 360 s and respawns every 60 s.
            int delay = camp < 4 ? 30 : camp < 9 ? 360 : 600, interval = camp < 4 ? 40 : 60;
            // The army index equals the camp number, 40,472 is the Player1 area, and -1 is
            // ArmyMove's default triggerID, so no LOOP trigger is named.
            Assert.Equal($"ArmyMove({player}, {camp}, 40,472, true, -1)", move.Effects.Single().ToString());
            // Flags keep CreateTrigger's arguments, so the trigger was created active and looping;
            // Active is false, so the script switched it off after creating it.
            Assert.Equal(new[] { true, false, true }, spawn.Flags);
            Assert.False(spawn.Active);
            Assert.Equal(0, spawn.Priority);
            Assert.Equal($"Timer({interval})", spawn.Conditions[0].ToString());
            // Only camps from 4 on add a unit-count condition.
            Assert.Equal(camp >= 4, spawn.Conditions.Any(c => c.Name == "PlayerUnitCount"));
            Assert.StartsWith($"ArmyDeploy({player}, {camp}, ", spawn.Effects[0].ToString());
            Assert.Equal($"FireEvent({move.ID})", spawn.Effects[1].ToString());
            Assert.Equal($"Timer({delay}) FireEvent({spawn.ID})", $"{start.Conditions.Single()} {start.Effects.Single()}");
        }
        Assert.Equal("ArmyDeploy(5, 0, Gr_Inf_Spearman, 139,210, 1, true)", s.Triggers[1].Effects[0].ToString());
    }

    [Fact]
    public void Main_WithoutScenarioFile_FailsAndBuildsNothing() {
        EngineState s = RunMain(null, null);
        Assert.Equal("Failed to load. Invalid scenarioFile.", s.StatusTexts.Last());
        // A null Scenario shows that InitializeFromScenario was never called.
        Assert.Null(s.Scenario);
        Assert.Empty(s.Objects);
        Assert.Empty(s.Triggers);
    }

    [Theory]
    [InlineData("5", 0)]
    [InlineData("99", 4)]
    public void Main_KeepsThePlayerTierWithinItsRange(string playerLevel, int tier) {
        Assert.Equal(tier, RunMain(Scenario, playerLevel).QuestVars["GT_PlayerTier"]);
    }

    [Fact]
    public void CampAtLoc_WithFactory_DeploysFromWhereTheFactoryLanded() {
        RMScript script = LoadedScript();
        var spawners = new Class("spawners");
        // Asked for at 128,256 m; the min distance of 10 puts the factory at 138,256.
        int spawnID = (int)Invoke(script, "Core_MakeCampAtLoc", 5, "Gr_Bld_Barracks", "Gr_Inf_Spearman", 0f, 5f, "40,472", true, spawners,
            0.25f, 0.5f, "Camp_Grouping", 3f, 4f, true, null, 0, null, 10f, 20f, 19f, 7);
        EngineState s = RandomMap.State;
        PlacedObject factory = s.Objects[0], grouping = s.Objects[1];
        Assert.Equal(("Gr_Bld_Barracks", 138f, 256f), (factory.Unit, factory.X, factory.Z));
        Assert.Contains(spawners, factory.Classes);
        Army spawnArmy = Assert.Single(s.Armies);
        // The spawn army holds the factory object, taken from the factory definition's placed IDs.
        Assert.Equal(new[] { factory.ID }, spawnArmy.Units);
        // In this builder, LOOP is created ahead of MOVE and SPAWN.
        Trigger loop = s.Triggers[0], move = s.Triggers[1], spawn = s.Triggers[2];
        Assert.Equal(spawnID, spawn.ID);
        Assert.Equal(4, spawn.Priority);
        Assert.Equal($"ArmyMove(5, 7, 40,472, true, {loop.ID})", move.Effects.Single().ToString());
        Assert.Equal($"ArmyDistanceToPoint(5, {spawnArmy.ID}, 138,256, <, 10)", spawn.Conditions[1].ToString());
        Assert.Equal("ArmyDeploy(5, 7, Gr_Inf_Spearman, 138,256, 1, true)", spawn.Effects[0].ToString());
        // The grouping sits at 138+3 and 256+4, offset from the factory by the 3 and 4 passed
        // after its name, and is rotated.
        Assert.Equal(("Camp_Grouping", "UtilsCA_CAMPL_1001_GROUPING", 141f, 260f, true), (grouping.Unit, grouping.Name, grouping.X, grouping.Z, grouping.Rotate));
    }

    [Fact]
    public void CampInArea_BuildsNothingWithoutAreaOrFactory_ElsePlacesFactoryUnderConstraintsAndStartsLate() {
        RMScript script = LoadedScript();
        var spawners = new Class("spawners");
        Area area = RandomMap.FindArea("Player1");
        object[] Camp(Area spawnArea, string factoryUnit) =>
            new object[] { 4, factoryUnit, "Gr_Inf_Spearman", 30f, 40f, null, false, spawners, spawnArea, 8f, 12f, null, 0f, 0f, false, null, 11, -1 };
        EngineState s = RandomMap.State;
        // A missing area or factory unit returns -1 before anything is recorded, which is why the
        // first camp that is built is still numbered 1001.
        Assert.Equal(-1, Invoke(script, "Core_MakeCampInArea", Camp(null, "Gr_Bld_Barracks")));
        Assert.Equal(-1, Invoke(script, "Core_MakeCampInArea", Camp(area, null)));
        Assert.Empty(s.ObjectDefs);
        Assert.Empty(s.Armies);
        Assert.Empty(s.Triggers);

        int spawnID = (int)Invoke(script, "Core_MakeCampInArea", Camp(area, "Gr_Bld_Barracks"));
        ObjectDef factory = Assert.Single(s.ObjectDefs);
        Assert.Equal("UtilsCA_CAMPA_1001_FACTORY", factory.Name);
        // PlaceInArea puts the factory at the area's own position, 40,472.
        Assert.Equal((40f, 472f), (s.Objects[0].X, s.Objects[0].Z));
        var edge = Assert.IsType<EdgeDistanceConstraint>(factory.Constraints[0]);
        var classDistance = Assert.IsType<ClassDistanceConstraint>(factory.Constraints[1]);
        // The factory keeps 8 m from the area's edge and 12 m from the spawners class.
        Assert.Equal((area, 8f, spawners, 12f), (edge.Area, edge.Distance, classDistance.Class, classDistance.Distance));
        Trigger spawn = s.Triggers[spawnID], start = s.Triggers.Last();
        Assert.Equal("UtilsCA_CAMPA_1001_TRIGGER_SPAWN", spawn.Name);
        Assert.Equal("PlayerUnitCount(4, Gr_Inf_Spearman, <, 11)", spawn.Conditions.Single(c => c.Name == "PlayerUnitCount").ToString());
        Assert.False(spawn.Active);
        Assert.Equal("UtilsCA_CAMPA_1001_TRIGGER_START", start.Name);
        Assert.Equal($"Timer(30) FireEvent({spawnID})", $"{start.Conditions.Single()} {start.Effects.Single()}");

        // With a target and a forced army, the MOVE trigger's ArmyMove carries the LOOP trigger's ID.
        object[] forced = Camp(area, "Gr_Bld_Barracks");
        (forced[5], forced[6]) = ("40,472", true);
        Invoke(script, "Core_MakeCampInArea", forced);
        // The MOVE trigger comes right after LOOP, and Args[4] is ArmyMove's triggerID.
        Trigger loop = s.Triggers.Single(t => t.Name == "UtilsCA_CAMPA_1002_TRIGGER_LOOP"), move = s.Triggers[loop.ID + 1];
        Assert.Equal("UtilsCA_CAMPA_1002_TRIGGER_MOVE", move.Name);
        Assert.Equal(loop.ID, move.Effects.Single().Args[4]);
    }
}
