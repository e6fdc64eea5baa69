// The host's part: plays a scene with the three scripts.
using UnityEngine;

var cam = new GameObject().AddComponent<SkiCam>();
cam.target = new GameObject().transform;
cam.showNo = 1;
var uv = new GameObject { renderer = new Renderer() }.AddComponent<UVMove>();
new GameObject().AddComponent<ClearRagdolls>().maxRagdolls = 2;
// Five tagged players; only the first has gravity turned off.
for (int i = 0; i < 5; i++) new GameObject { tag = "Player", rigidbody = new Rigidbody { useGravity = i > 0 } };
// F12 counts as pressed in the first frame only, since each frame clears Input.down after the
// scripts run.
Input.down.Add(KeyCode.F12);
for (int f = 1; f <= 160; f++) {
	cam.target.position.z += 0.1f;
	Application.Frame(1 / 30f);
	Vector3 p = cam.transform.position;
	// Reports at frames 40, 80, 120 and 160.
	if (f % 40 == 0) Console.WriteLine($"{Time.time:F2}s: camera {p.x:F2} {p.y:F2} {p.z:F2}, offset {uv.renderer.material[uv.texname].x:F3}, {GameObject.FindGameObjectsWithTag("Player").Length} players");
}
