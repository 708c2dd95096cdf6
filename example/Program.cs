// Does the Unity engine's part for the scripts of src/: puts the scripts named on a player, plays frames
// with the keys typed and reports the contacts typed. The commands are in README.md.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

// Each played frame advances Time by this much, so 50 frames make one second of game time.
const float frameSeconds = 0.02f;

var player = new GameObject("Player");
player.AddComponent(typeof(CharacterController));
// Each argument must name a type in the assembly that holds EnemyController; an unknown name
// throws before any command is read.
var scripts = args.Select(name =>
    player.AddComponent(typeof(EnemyController).Assembly.GetType(name) ?? throw new ArgumentException("no script " + name))).ToList();
// These three children are the frames whose activeSelf the output reports as 1 or 0, in child
// order.
for (int i = 0; i < 3; i++) new GameObject("Frame" + i).transform.SetParent(player.transform);
SceneManager.MoveGameObjectToScene(player, SceneManager.GetActiveScene());

// The prefab stays out of the scene; it fills each GameObject field left empty.
var enemy = new GameObject("Enemy") { tag = "Enemy" };
enemy.AddComponent(typeof(EnemyController));
foreach (var (script, field) in Inspector())
    if (field.FieldType == typeof(GameObject) && field.GetValue(script) == null) field.SetValue(script, enemy);

// Holds the roots that already got Start, so each object, clones included, gets it once, on the
// first frame it is a root.
var started = new HashSet<GameObject>();
string line;
while ((line = Console.ReadLine()) != null)
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0) continue;
    if (words[0] == "set")
    {
        // For "set rotation 10 20 30" a Vector3 field takes the first three numbers; any other
        // field takes only the first, so "set count 3" gives an int field 3 through
        // Convert.ChangeType.
        var numbers = words[2..].Select(word => float.Parse(word, CultureInfo.InvariantCulture)).ToArray();
        // Every script's field of that name is set; a name with no match sets nothing.
        foreach (var (script, field) in Inspector().Where(found => found.field.Name == words[1]))
            field.SetValue(script, field.FieldType == typeof(Vector3)
                ? new Vector3(numbers[0], numbers[1], numbers[2])
                : Convert.ChangeType(numbers[0], field.FieldType));
    }
    else if (words[0] == "hit" || words[0] == "leave")
    {
        var other = new GameObject(words[1]) { tag = words[1] };
        player.SendMessage(words[0] == "hit" ? "OnCollisionEnter" : "OnCollisionExit", new Collision { gameObject = other });
    }
    else
    {
        // A first word that is not a whole number makes int.Parse throw and ends the program; "0"
        // plays no frame but still prints.
        for (int frame = int.Parse(words[0]); frame > 0; frame--)
        {
            Input.Hold(words[1..]);
            Time.Advance(frameSeconds);
            var scene = SceneManager.GetActiveScene().GetRootGameObjects();
            // The roots are read once per frame, so a clone made during this frame's Update gets
            // its Start and Update only on the next frame.
            foreach (var go in scene) if (started.Add(go)) go.SendMessage("Start");
            foreach (var go in scene) if (go.activeSelf) go.SendMessage("Update");
        }
        // Releasing every key after the command makes a key named again in the next command go
        // down again.
        Input.Hold();
    }
    foreach (var go in SceneManager.GetActiveScene().GetRootGameObjects())
    {
        var frames = Enumerable.Range(0, go.transform.childCount).Select(i => go.transform.GetChild(i).gameObject.activeSelf ? '1' : '0');
        Console.WriteLine($"{go.name} position {go.transform.position} angles {go.transform.eulerAngles}"
            + (go == player ? " frames " + string.Concat(frames) : ""));
    }
}

// The fields that the inspector shows: public or [SerializeField].
IEnumerable<(Component script, FieldInfo field)> Inspector() =>
    scripts.SelectMany(script => script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
        .Where(field => field.IsPublic || field.IsDefined(typeof(SerializeField)))
        .Select(field => (script, field)));
