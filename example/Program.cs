// Does the engine's part for one run of the script: takes map variables as name=value arguments,
// creates RMScript, calls Main() and prints what the engine stand-in kept.
using System;
using System.Linq;

var script = new RMScript();
foreach (string arg in args) {
    string[] pair = arg.Split('=', 2);
    RandomMap.State.Variables[pair[0]] = pair[1];
}
script.Main();

EngineState s = RandomMap.State;
Console.WriteLine("Status texts: " + string.Join(", ", s.StatusTexts.Select(text => "\"" + text + "\"")));
Console.WriteLine("Terrain: " + s.Terrain);
foreach (PlacedObject o in s.Objects)
    Console.WriteLine($"Object {o.ID}: {o.Unit} {o.Name} player {o.Player} at {o.X},{o.Z}{(o.Rotate ? " rotated" : "")} classes [{string.Join(", ", o.Classes.Select(c => c.Name))}]");
foreach (Army a in s.Armies)
    Console.WriteLine($"Army {a.ID}: {a.Name} player {a.Player} units [{string.Join(", ", a.Units)}]");
foreach (var q in s.QuestVars)
    Console.WriteLine($"Quest var {q.Key} = {q.Value}");
foreach (Trigger t in s.Triggers) {
    Console.WriteLine($"Trigger {t.ID}: {t.Name} flags [{string.Join(", ", t.Flags)}] active {t.Active} priority {t.Priority}");
    foreach (Call c in t.Conditions) Console.WriteLine("  if " + c);
    foreach (Call c in t.Effects) Console.WriteLine("  do " + c);
}
