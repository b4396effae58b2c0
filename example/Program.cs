// Does Unity's part: builds the scene and runs 600 fixed steps, Fire1 held for the first N.
using UnityEngine;

var prefab = new GameObject();
// Engine.Step multiplies velocity by 1 - 30 * 0.02 = 0.4 each step, so a speed of 5 becomes 2,
// then 0.8.
prefab.AddComponent<Rigidbody>().drag = 30;
prefab.AddComponent<FireNode>();
var nozzle = new GameObject();
nozzle.AddComponent<fire>().projectile = prefab;
// A 90-degree yaw, so TransformDirection turns forward (0, 0, 1) into about (1, 0, 0).
nozzle.transform.Rotate(0, 90, 0);
Engine.Add(nozzle);
int held = args.Length > 0 ? int.Parse(args[0]) : 10;
var last = "";
Input.held.Add("Fire1");
for (int step = 0; step < 600; step++)
{
    if (step == held) Input.held.Remove("Fire1");
    Engine.Step();
    var flames = Engine.scene.FindAll(o => o != nozzle);
    var counts = $"{flames.Count} flames, {flames.Count(f => f.rigidbody == null)} frozen";
    // A line is printed only when the counts change, so velocity changes alone add no line.
    if (counts == last) continue;
    last = counts;
    var moving = flames.LastOrDefault()?.rigidbody is Rigidbody r ? $", newest moving {r.velocity}" : "";
    Console.WriteLine($"{Time.time:F2} s: {counts}{moving}");
}
