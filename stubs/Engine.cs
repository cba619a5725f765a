// Stand-in for the game engine that compiles and hosts this random map script. The real engine is
// not on these machines, so this one only records what the script asks of it, for a run or a test
// to read back from RandomMap.State: it makes no terrain, renders nothing, searches no constraint
// and runs no trigger. A new script (a RandomMap) starts from an empty state.
//
// The scenario file that InitializeFromScenario reads is this stand-in's own plain text format: one
// entry a line, words split by spaces, '#' starts a comment, positions in meters.
//   size <x> <z>                      the map's size
//   area <name> <x> <z>               a named area at that position
//   object <unit> <player> <x> <z>    an external object, placed by PlaceExternalObjects
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

public class Class {
    public readonly string Name;
    public Class(string name) { Name = name; }
}

public class Constraint {
    public readonly string Name;
    public Constraint(string name) { Name = name; }
}

public class EdgeDistanceConstraint : Constraint {
    public readonly Area Area;
    public readonly float Distance;
    public EdgeDistanceConstraint(string name, Area area, float distance) : base(name) { Area = area; Distance = distance; }
}

public class ClassDistanceConstraint : Constraint {
    public readonly Class Class;
    public readonly float Distance;
    public ClassDistanceConstraint(string name, Class cClass, float distance) : base(name) { Class = cClass; Distance = distance; }
}

public class Area {
    public readonly string Name;
    public readonly float X, Z;
    public Area(string name, float x, float z) { Name = name; X = x; Z = z; }
}

// The script only declares collections of these; nothing of theirs is called.
public class TerrainData { }
public class TerrainPickerRegionType { }
public class AnimalCollective { }

// A unit or a grouping put on the map, at a position in meters.
public class PlacedObject {
    public int ID, Player;
    public string Unit, Name;
    public float X, Z;
    public bool Rotate;
    public List<Class> Classes;
}

public class Army {
    public int ID, Player;
    public string Name;
    public List<int> Units = new();
}

// One TriggerCondition_* or TriggerEffect_* call, with all its arguments.
public class Call {
    public readonly string Name;
    public readonly object[] Args;
    public Call(string name, object[] args) { Name = name; Args = args; }
    public override string ToString() => Name + "(" + string.Join(", ", Args.Select(a => Convert.ToString(a, CultureInfo.InvariantCulture))) + ")";
}

public class Trigger {
    public int ID, Priority;
    public string Name;
    public bool[] Flags;
    public bool Active;
    public List<Call> Conditions = new(), Effects = new();
}

public class EngineState {
    public Dictionary<string, string> Variables = new();
    public List<string> StatusTexts = new();
    public string Terrain, Scenario;
    public bool SkipBeautify;
    public float SizeX, SizeZ;
    public List<Area> Areas = new();
    public List<PlacedObject> ScenarioObjects = new();
    public List<PlacedObject> Objects = new();
    public List<ObjectDef> ObjectDefs = new();
    public List<Army> Armies = new();
    public Dictionary<string, int> QuestVars = new();
    public List<Trigger> Triggers = new();

    public int Place(string unit, string name, int player, float x, float z, List<Class> classes, bool rotate = false) {
        Objects.Add(new PlacedObject { ID = Objects.Count, Unit = unit, Name = name, Player = player, X = x, Z = z, Classes = classes, Rotate = rotate });
        return Objects.Count - 1;
    }
}

public class ObjectDef {
    public readonly int mID;
    public readonly string Name;
    public readonly List<(string Unit, int Count)> Items = new();
    public readonly List<Class> Classes = new();
    public readonly List<Constraint> Constraints = new();
    public readonly List<int> Placed = new();
    public float MinDistance, MaxDistance;

    public ObjectDef(string name) {
        Name = name;
        mID = RandomMap.State.ObjectDefs.Count;
        RandomMap.State.ObjectDefs.Add(this);
    }

    public void AddItem(string unit, int count, float clusterDistance) => Items.Add((unit, count));
    public void AddToClass(Class cClass) => Classes.Add(cClass);
    public void AddConstraint(Constraint constraint) => Constraints.Add(constraint);
    public void SetMinDistance(float distance) => MinDistance = distance;
    public void SetMaxDistance(float distance) => MaxDistance = distance;

    // Each item goes to the location plus the min distance to the east.
    public void PlaceAtLoc(int player, float xFraction, float zFraction, int count) =>
        Place(player, RandomMap.XFractionToMeters(xFraction) + MinDistance, RandomMap.ZFractionToMeters(zFraction), count);

    public void PlaceInArea(int player, Area area, int count) => Place(player, area.X, area.Z, count);

    public int GetUnitPlacedOfPlayer(int player) => Placed.FirstOrDefault(id => RandomMap.State.Objects[id].Player == player, -1);

    void Place(int player, float x, float z, int count) {
        for (int i = 0; i < count; i++)
            foreach (var item in Items)
                for (int j = 0; j < item.Count; j++)
                    Placed.Add(RandomMap.State.Place(item.Unit, Name, player, x, z, Classes));
    }
}

public abstract class RandomMap {
    public static EngineState State = new();

    protected RandomMap() { State = new EngineState(); }

    public abstract void Main();

    public static string VariableGet(string name, string defaultValue) => State.Variables.GetValueOrDefault(name, defaultValue);
    public static void SetStatusText(string text, float progress) => State.StatusTexts.Add(text);
    public static void GetTerrain(string name) => State.Terrain = name;
    public static void SetSkipBeautify(bool skip) => State.SkipBeautify = skip;

    public static void InitializeFromScenario(string file) {
        State.Scenario = file;
        foreach (string line in File.ReadAllLines(file)) {
            string[] w = line.Split('#')[0].Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0) continue;
            switch (w[0]) {
                case "size": State.SizeX = Number(w[1]); State.SizeZ = Number(w[2]); break;
                case "area": State.Areas.Add(new Area(w[1], Number(w[2]), Number(w[3]))); break;
                case "object": State.ScenarioObjects.Add(new PlacedObject { Unit = w[1], Player = int.Parse(w[2]), X = Number(w[3]), Z = Number(w[4]) }); break;
                default: throw new InvalidDataException(file + ": unknown entry: " + line);
            }
        }
    }

    static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

    public static void PlaceExternalObjects(Class cClass, float distance) {
        foreach (PlacedObject o in State.ScenarioObjects)
            State.Place(o.Unit, "scenario", o.Player, o.X, o.Z, new List<Class> { cClass });
    }

    public static float XFractionToMeters(float fraction) => fraction * State.SizeX;
    public static float ZFractionToMeters(float fraction) => fraction * State.SizeZ;
    public static float XMetersToFraction(float meters) => meters / State.SizeX;
    public static float ZMetersToFraction(float meters) => meters / State.SizeZ;
    public static string GetTriggerLocationString(float x, float z) => FormattableString.Invariant($"{x},{z}");

    public static void GetUnitPosition(int unitID, out float x, out float z) {
        x = State.Objects[unitID].X;
        z = State.Objects[unitID].Z;
    }

    public static Area FindArea(string name) => State.Areas.Find(a => a.Name == name);

    public static void GetAreaPosition(Area area, out float x, out float z) {
        x = area.X;
        z = area.Z;
    }

    public static void PlaceGrouping(int player, string grouping, string name, float xFraction, float zFraction, bool rotate) =>
        State.Place(grouping, name, player, XFractionToMeters(xFraction), ZFractionToMeters(zFraction), new List<Class>(), rotate);

    public static int CreateArmy(int player, string name) {
        State.Armies.Add(new Army { ID = State.Armies.Count, Player = player, Name = name });
        return State.Armies.Count - 1;
    }

    public static void AddUnitsToArmy(int player, int army, int objectDefID) => State.Armies[army].Units.AddRange(State.ObjectDefs[objectDefID].Placed);

    public static void QuestVarSet(string name, int value) => State.QuestVars[name] = value;

    // A new trigger becomes the current one, to which the calls below apply.
    public static int CreateTrigger(string name, bool active, bool flag2, bool loop = false) {
        State.Triggers.Add(new Trigger { ID = State.Triggers.Count, Name = name, Flags = new[] { active, flag2, loop }, Active = active });
        return State.Triggers.Count - 1;
    }

    static Trigger Current => State.Triggers[^1];
    static void Condition(string name, params object[] args) => Current.Conditions.Add(new Call(name, args));
    static void Effect(string name, params object[] args) => Current.Effects.Add(new Call(name, args));

    public static void SetTriggerActive(bool active) => Current.Active = active;
    public static void SetTriggerPriority(int priority) => Current.Priority = priority;
    public static void TriggerCondition_Timer(float seconds) => Condition("Timer", seconds);
    public static void TriggerCondition_ArmyDistanceToPoint(int player, int army, string loc, string op, float distance) => Condition("ArmyDistanceToPoint", player, army, loc, op, distance);
    public static void TriggerCondition_PlayerUnitCount(int player, string unit, string op, int count) => Condition("PlayerUnitCount", player, unit, op, count);
    public static void TriggerCondition_QuestVarCheck(string name, string op, int value) => Condition("QuestVarCheck", name, op, value);
    public static void TriggerCondition_PlayerPopulation(int player, string op, int population) => Condition("PlayerPopulation", player, op, population);
    public static void TriggerEffect_ArmyMove(int player, int army, string loc, string flag, int triggerID = -1) => Effect("ArmyMove", player, army, loc, flag, triggerID);
    public static void TriggerEffect_ArmyDeploy(int player, int army, string unit, string loc, int count, string requireHomeCity) => Effect("ArmyDeploy", player, army, unit, loc, count, requireHomeCity);
    public static void TriggerEffect_FireEvent(int triggerID) => Effect("FireEvent", triggerID);
}
