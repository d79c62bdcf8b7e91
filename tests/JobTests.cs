/*
 * Checks the scene's scripts from outside by feeding the example's commands to Scene.Run and
 * reading back what show prints. xUnit makes a new instance per test, so the constructor rebuilds
 * the scene each time, and parallel runs are off because the scene lives in static fields. Values
 * are compared as exact strings where F's rounding fixes them, and with tolerances elsewhere.
 */
using System;
using System.Globalization;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One test a job of shared/JOBS.md, through the example's scene and commands, then the rules they rest on.
public class JobTests {

	public JobTests(){
		Scene.Build(640, 1120);
	}

	/// <summary>
	/// Any reply, such as the usage text, fails the test.
	/// </summary>
	static void Run(params string[] lines){
		foreach(string l in lines) Assert.Equal("", Scene.Run(l));
	}

	// The value of KEY in what `show NAME` prints.
	static string Get(string name, string key){
		// Relies on show printing space-separated key=value words; First throws if the key is
		// absent.
		return Scene.Run("show " + name).Split(' ').First(w => w.StartsWith(key + "=")).Substring(key.Length + 1);
	}

	static float[] Nums(string name, string key){
		return Get(name, key).Split(',').Select(v => float.Parse(v, CultureInfo.InvariantCulture)).ToArray();
	}

	static void InRange(float v, float min, float max){
		Assert.True(v >= min && v <= max, v + " not in " + min + "…" + max);
	}

	[Fact]
	public void BurstsStartFromTheLauncherEachTap(){
		// Each tuple is a launcher, its balls' name prefix, their count and whether its sound
		// plays. Each of the two taps must leave every ball at the launcher, dynamic, with a
		// velocity inside the inclusive ranges.
		foreach(var b in new[] { ("AmeSpawner", "ame", 5, "True"), ("GroupBallLauncher", "tr", 7, "True"), ("hosiT", "hosi", 5, "False"), ("kamiT", "kami", 5, "False") }){
			for(int tap = 0; tap < 2; tap++){
				Run("tap " + b.Item1);
				Assert.Equal(b.Item4, Get(b.Item1, "playing"));
				for(int i = 0; i < b.Item3; i++){
					string n = b.Item2 + i;
					Assert.Equal(Get(b.Item1, "pos"), Get(n, "pos"));
					Assert.Equal("False", Get(n, "kinematic"));
					float[] v = Nums(n, "vel");
					InRange(v[0], -3, 2.98f);
					InRange(v[1], 6, 8.98f);
				}
			}
		}
	}

	[Fact]
	public void BallLauncherThrowsOneBall(){
		Run("tap BallLauncher");
		Assert.Equal("True", Get("BallLauncher", "playing"));
		// Start positions all differ, so exactly one ball should share the launcher's position.
		var hs = Enumerable.Range(1, 13).Select(i => "h" + i).Where(h => Get(h, "pos") == Get("BallLauncher", "pos")).ToArray();
		Assert.Single(hs);
		float[] v = Nums(hs[0], "vel");
		InRange(v[0], -3, 2.98f);
		Assert.Equal(8, v[1], 2);
	}

	[Fact]
	public void JumpLauncherJumps(){
		Run("tap JumpLauncher");
		Assert.Equal("True", Get("JumpLauncher", "playing"));
		Assert.Contains(Get("JumpLauncher", "vel"), new[] { "0,8", "3,8", "-3,8" });
	}

	[Fact]
	public void BusLaunchMoverSendsF1AndComesBack(){
		Run("step 1");
		Assert.Equal(new[] { 2.01f, 2.006f }, Nums("BusLaunchMover", "pos"), (a, b) => Math.Abs(a - b) < 0.01);
		Run("tap BusLaunchMover", "step 1");
		Assert.Equal("True", Get("BusLaunchMover", "playing"));
		Assert.Equal("False", Get("BusLaunchMover", "shown"));
		Assert.Equal("False", Get("BusLaunchMover", "clickable"));
		float[] bus = Nums("Bus", "pos");
		Assert.Equal("True", Get("f1", "shown"));
		// f1 appears 24.6 right of and 5 above the Bus, and is 0.4 less to the right a step later;
		// 200 steps after the tap it is hidden again.
		Assert.Equal(new[] { bus[0] + 24.6f, bus[1] + 5 }, Nums("f1", "pos"), (a, b) => Math.Abs(a - b) < 0.01);
		Run("step 1");
		Assert.Equal(bus[0] + 24.2f, Nums("f1", "pos")[0], 2);
		Run("step 198");
		Assert.Equal("False", Get("f1", "shown"));
		Assert.Equal("True", Get("BusLaunchMover", "shown"));
		Assert.Equal("True", Get("BusLaunchMover", "clickable"));
	}

	[Fact]
	public void GrowingMoverGrowsThenSnapsBack(){
		Run("tap GrowingMover", "step 1");
		// Scale holds at 2 for 11 steps, then grows 0.2 a step: 2.2 at step 12, and 2.2 + 107 ×
		// 0.2 = 23.6 at step 119.
		Assert.Equal("2,2", Get("GrowingMover", "scale"));
		Run("step 10");
		Assert.Equal("2,2", Get("GrowingMover", "scale"));
		Run("step 1");
		Assert.Equal("2.2,2.2", Get("GrowingMover", "scale"));
		Run("step 107");
		Assert.Equal(23.6f, Nums("GrowingMover", "scale")[0], 1);
		Run("step 1");
		Assert.Equal("2,2", Get("GrowingMover", "scale"));
	}

	[Fact]
	public void PulsingSpinnerSpinsAndPulses(){
		Run("tap PulsingSpinner");
		float min = 9, max = 0;
		// 90 after 30 steps means 3 a step, so 120 steps make 360, which the stub's Rotate keeps
		// as 0; the break keeps the final reset out of min and max.
		for(int i = 1; i <= 120; i++){
			Run("step 1");
			if(i == 30) Assert.Equal("90", Get("PulsingSpinner", "rot"));
			if(i == 120) break;
			float s = Nums("PulsingSpinner", "scale")[0];
			min = Math.Min(min, s);
			max = Math.Max(max, s);
		}
		Assert.Equal(1.9f, min, 2);
		Assert.Equal(3.4f, max, 2);
		Assert.Equal("0", Get("PulsingSpinner", "rot"));
		Assert.Equal("2,2", Get("PulsingSpinner", "scale"));
	}

	[Fact]
	public void ReverseSpinMoverTurnsOnceBackwards(){
		Run("tap ReverseSpinMover", "step 30");
		// 270 after 30 steps is 90 degrees backwards, wrapped into 0 to 360.
		Assert.Equal("270", Get("ReverseSpinMover", "rot"));
		Run("step 90");
		Assert.Equal("0", Get("ReverseSpinMover", "rot"));
		Run("step 5");
		Assert.Equal("0", Get("ReverseSpinMover", "rot"));
	}

	[Fact]
	public void StepScaleMoversFlip(){
		int[] from = { 12, 24, 38, 48, 60, 72, 84, 96, 108, 120 };
		Run("tap StepScaleMover", "tap StepScaleMoverAlt");
		for(int i = 1; i <= 120; i++){
			Run("step 1");
			// from holds the steps at which the x scale flips; an odd count passed gives -2, as at
			// step 38, the third flip.
			string want = (from.Count(f => i >= f) % 2 == 1 ? "-2" : "2") + ",2";
			if(i == 120) want = "2,2";
			Assert.Equal(want, Get("StepScaleMover", "scale"));
			Assert.Equal(want, Get("StepScaleMoverAlt", "scale"));
		}
	}

	[Fact]
	public void WarpWrapsAtBothEdges(){
		Run("move Warp 330 0", "step 1");
		Assert.Equal("-95,0", Get("Warp", "pos"));
		Run("move Warp -100 0", "step 1");
		Assert.Equal("324,0", Get("Warp", "pos"));
		Run("move Warp 100 0", "step 1");
		Assert.Equal("100,0", Get("Warp", "pos"));
	}

	[Fact]
	public void WarpBusMovesOneSceneAWrap(){
		// The stub's GetInteger gives 0 for a parameter never set.
		Assert.Contains(Get("Bus", "BusInt"), new[] { "0", "1", "2" });
		foreach(string level in new[] { "s2", "s3", "s4", "s1" }){
			// The new level shows after one step because step ends each frame with EndFrame.
			Run("move Bus 330 0", "step 1");
			Assert.Equal("-95,0", Get("Bus", "pos"));
			Assert.Equal(level, Get("Bus", "level"));
		}
	}

	[Fact]
	public void WarpBusLeftWrapKeepsTheLevel(){
		Run("move Bus -100 0", "step 1");
		Assert.Equal("324,0", Get("Bus", "pos"));
		Assert.Equal("s1", Get("Bus", "level"));
	}

	[Fact]
	public void WheelTogglesCycleTheMotors(){
		for(int k = 1; k <= 4; k++){
			foreach(var t in new[] { ("Left", new[] { "500", "-200", "200", "500" }), ("Right", new[] { "-500", "200", "-200", "-500" }) }){
				string n = "WheelMotorToggle" + t.Item1 + k;
				for(int i = 0; i < 4; i++){
					Run("tap " + n);
					Assert.Equal(t.Item2[i], Get(n + "F", "motor"));
					Assert.Equal(t.Item2[i], Get(n + "R", "motor"));
					// No step runs between taps, so the y velocity adds up: 0.8 after one tap, 3.2
					// after four.
					Assert.Equal(0.8f * (i + 1), Nums(n, "vel")[1], 2);
				}
				Assert.Equal("True", Get(n, "playing"));
			}
		}
	}

	[Fact]
	public void CameraLetterboxesAndRemovesItself(){
		foreach(var s in new[] { (1920, 1080, "0.34,0,0.32,1"), (720, 1600, "0,0.11,1,0.79"), (640, 1120, "0,0,1,1") }){
			Scene.Build(s.Item1, s.Item2);
			// The rects fit a 640:1120 view: 1080 × 640 / 1120 ≈ 617 of 1920 pixels gives width
			// 0.32 and x 0.34. An empty scripts list means the camera script removed itself.
			Assert.Equal(s.Item3, Get("camera", "rect"));
			Assert.Equal("", Get("camera", "scripts"));
		}
	}

	[Fact]
	public void HHitLiftsOnlyForTheBus(){
		string before = Scene.Run("show h3");
		Assert.Equal("", Scene.Run("hit h3 f1"));
		// A hit from anything but the Bus must change nothing printed.
		Assert.Equal(before, Scene.Run("show h3"));
		float y = Nums("h3", "pos")[1];
		Run("hit h3 Bus");
		Assert.Equal(y + 10, Nums("h3", "pos")[1], 2);
		Assert.Equal("True", Get("h3", "kinematic"));
		Assert.Equal("True", Get("h3", "playing"));
	}

	[Fact]
	public void MoversTurnAtTheirBounds(){
		string[] names = { "BusLaunchMover", "GrowingMover", "PulsingSpinner", "ReverseSpinMover" };
		float[][] start = names.Select(n => Nums(n, "pos")).ToArray();
		float[][] bounds = { new[] { -8f, 8, -1, 1 }, new[] { -5f, 5, -2, 2 }, new[] { -4f, 4, -1, 1 }, new[] { -10f, 8, -1, 1 } };
		for(int i = 0; i < 2500; i++){
			Run("step 1");
			// i is 801 after the 802nd step; each mover's offset from its start must stay in
			// bounds with 0.1 slack.
			if(i == 801) Assert.Equal("-2,2", Get("BusLaunchMover", "scale"));
			for(int k = 0; k < names.Length; k++){
				float[] p = Nums(names[k], "pos");
				InRange(p[0] - start[k][0], bounds[k][0] - 0.1f, bounds[k][1] + 0.1f);
				InRange(p[1] - start[k][1], bounds[k][2] - 0.1f, bounds[k][3] + 0.1f);
			}
		}
		Assert.Equal("2,2", Get("BusLaunchMover", "scale"));
	}
}
