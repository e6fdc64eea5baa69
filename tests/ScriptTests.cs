using UnityEngine;
using Xunit;

// One class: the stand-in's scene is static.
public class ScriptTests {
	/// <summary>
	/// xUnit builds a new instance for each test, so this constructor resets the shared scene,
	/// scripts, invokes, time and time scale before every one.
	/// </summary>
	public ScriptTests() => Application.NewScene();

	static void Play(int frames, float length = 0.25f) { while (frames-- > 0) Application.Frame(length); }

	[Fact]
	public void ClearRagdollsDestroysOneGravityPlayerASecond() {
		new GameObject().AddComponent<ClearRagdolls>().maxRagdolls = 2;
		var bodies = Enumerable.Range(0, 5).Select(i => new GameObject { tag = "Player", rigidbody = new Rigidbody { useGravity = i > 0 } }).ToArray();
		Play(4);
		Assert.True(bodies[1]);
		Play(1);
		Assert.False(bodies[1]);
		Play(12);
		Assert.Equal(new[] { bodies[0], bodies[3], bodies[4] }, GameObject.FindGameObjectsWithTag("Player"));
	}

	[Fact]
	public void SkiCamSlowsTimeSavesAShotOnF12AndOrbitsItsTarget() {
		var cam = new GameObject().AddComponent<SkiCam>();
		cam.showNo = 7;
		// Removes any file left by an earlier run so that only this run can make the assertion
		// pass.
		File.Delete("shot7.png");
		Play(1);
		Assert.Equal(0.75f, Time.timeScale);
		Assert.False(File.Exists("shot7.png"));
		// The key counts as pressed for the next frame only, because each frame clears Input.down
		// at its end.
		Input.down.Add(KeyCode.F12);
		cam.target = new GameObject().transform;
		cam.target.position = new Vector3(5, 0, 2);
		Play(1);
		Assert.True(File.Exists("shot7.png"));
		Assert.Equal(8, cam.showNo);
		Assert.Equal(1.125f, cam.transform.position.y);
		Play(7);
		Vector3 p = cam.transform.position;
		// The orbit angle in radians is -30 degrees per second of game time, counted from 0.25 s,
		// the time after the first frame, which ran at a time scale of 1.
		float angle = -30 * (Time.time - 0.25f) * MathF.PI / 180;
		Assert.Equal(5 - 10 * MathF.Sin(angle), p.x, 3);
		Assert.Equal(2 - 10 * MathF.Cos(angle), p.z, 3);
		Assert.Equal(MathF.Atan((p.y - 1.25f) / 10) * 180 / MathF.PI, cam.transform.eulerAngles.x, 2);
	}

	[Theory]
	[InlineData(false, true, false, 0.25f, 0f)]
	[InlineData(true, false, false, 0.75f, 0f)]
	[InlineData(false, true, true, 0f, 0.25f)]
	[InlineData(true, true, false, 0.25f, 0f)]
	public void UVMoveSwingsOrScrollsAcrossOrUpAndDown(bool around, bool wave, bool updown, float x, float y) {
		var uv = new GameObject { renderer = new Renderer() }.AddComponent<UVMove>();
		uv.scrollSpeed = 0.25f; uv.scrollLenght = 0.5f;
		uv.around = around; uv.wave = wave; uv.updown = updown;
		Play(3, 1);
		Assert.Equal(new Vector2(x, y), uv.renderer.material[uv.texname]);
	}
}
