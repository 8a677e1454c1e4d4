using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The frame loop runs over every live object, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ScriptTests
{
	/// <summary>
	/// Each RunFrame is 1/60 second of stub time, so 60 frames make one second.
	/// </summary>
	static void Frames(int n)
	{
		for (int i = 0; i < n; i++) GameObject.RunFrame();
	}

	static GameObject Make(string name, float x, float y)
	{
		GameObject g = new GameObject(name);
		g.transform.position = new Vector3(x, y, 0);
		g.AddComponent<SpriteRenderer>();
		return g;
	}

	/// <summary>
	/// The parts are parented before animalScript is added, so its Awake already sees them. A scale
	/// of 0 starts the grow-in, and 0.8 is the size the growth test expects it to reach.
	/// </summary>
	static animalScript Creature(int type, float scale)
	{
		GameObject g = Make("creature", 512, 0);
		g.transform.localScale = new Vector3(scale, scale, 1);
		foreach (string name in new[] { "body", "tail", "head" }) {
			GameObject part = Make(name, 512, 0);
			part.AddComponent<animator>();
			part.transform.parent = g.transform;
		}
		animalScript a = g.AddComponent<animalScript>();
		a.mytype = type;
		return a;
	}

	static animator Part(Component c, string name)
	{
		return (animator)c.transform.FindChild(name).GetComponent("animator");
	}

	static int[] Moves(animalScript a)
	{
		return new[] { Part(a, "body").what, Part(a, "tail").what, Part(a, "head").what };
	}

	[Fact]
	public void CameraFitsATallScreenAndLeavesAWideOneAlone()
	{
		Screen.width = 1080;
		Screen.height = 1920;
		Camera.main.orthographicSize = 888;
		CamScript cam = new GameObject("camera").AddComponent<CamScript>();
		// At 1080 × 1920 the size goes from 888 to 960, so hei must be 960 / 888, about 1.081.
		Assert.Equal(960, Camera.main.orthographicSize, 0.01);
		Assert.Equal(888 * cam.hei, Camera.main.orthographicSize, 0.01);
		Assert.Equal(0.0375, cam.wei, 0.0001);

		Screen.height = 1776;
		Camera.main.orthographicSize = 888;
		cam = new GameObject("camera").AddComponent<CamScript>();
		Assert.Equal(888, Camera.main.orthographicSize);
		Assert.Equal(1, cam.hei);
		Assert.Equal(0, cam.wei);
	}

	[Fact]
	public void CreatureGrowsInThenStartsItsParts()
	{
		animalScript a = Creature(3, 0);
		Frames(1);
		// The range 0.8 to 0.806 is wider than one 0.005 step, which leaves room for the last step
		// to pass 0.8.
		Assert.Equal(0.005f, a.transform.localScale.x, 0.0001f);
		Frames(100);
		Assert.False(Part(a, "body").animate);
		Frames(100);
		Assert.InRange(a.transform.localScale.x, 0.8f, 0.806f);
		Assert.Equal(a.transform.localScale.x, a.transform.localScale.y);
		Assert.True(Part(a, "body").animate && Part(a, "tail").animate && Part(a, "head").animate);
	}

	[Fact]
	public void CreatureEndsExactlyOnItsSpotByEitherPath()
	{
		animalScript high = Creature(3, 0.8f);
		animalScript low = Creature(3, 0.8f);
		high.moveto(640, 900, -5);
		low.moveto(300, 700, 2);
		Frames(59);
		// Assert.Equal on Vector3 uses field-by-field struct equality, so the creature must land
		// exactly on the point and must not get there one frame early.
		Assert.NotEqual(new Vector3(640, 900, -5), high.transform.position);
		Frames(1);
		Assert.Equal(new Vector3(640, 900, -5), high.transform.position);
		Assert.Equal(new Vector3(300, 700, 2), low.transform.position);
	}

	[Fact]
	public void CreatureDancesOnlyWhatItsTypeAllows()
	{
		animalScript[] all = new animalScript[20];
		for (int i = 0; i < 20; i++) {
			all[i] = Creature(8, 0.8f);
			all[i].moveto(640, 900, -5);
		}
		Frames(2);
		foreach (animalScript a in all)
			Assert.Equal(new[] { 6, 0, 0 }, Moves(a));
	}

	[Fact]
	public void CreatureTypeNinePlaysDanceTenAndTypeSevenNever()
	{
		animalScript[] nine = new animalScript[150], seven = new animalScript[150];
		for (int i = 0; i < 150; i++) {
			nine[i] = Creature(9, 0.8f);
			seven[i] = Creature(7, 0.8f);
			nine[i].moveto(640, 900, -5);
			seven[i].moveto(640, 900, -5);
		}
		Frames(2);
		// Contains needs at least one of the 150 type-nine creatures to draw {4, 6, 1}, and
		// DoesNotContain forbids that draw for every type-seven one.
		Assert.Contains(new[] { 4, 6, 1 }, nine.Select(Moves));
		Assert.DoesNotContain(new[] { 4, 6, 1 }, seven.Select(Moves));
	}

	[Fact]
	public void CreatureFliesOffAndShrinksOrJustStops()
	{
		animalScript a = Creature(3, 0.8f);
		animalScript b = Creature(3, 0.8f);
		b.transform.position = new Vector3(100, 200, 0);
		Frames(1);
		Assert.True(Part(a, "head").animate);
		// a is sent off to (700, 1400) and b is stopped where it stands; after 60 frames a is
		// expected at z -5, though the call gives no z.
		a.nigger(700, 1400);
		b.gigger();
		Frames(60);
		Assert.Equal(new Vector3(700, 1400, -5), a.transform.position);
		Assert.False(Part(a, "body").animate || Part(a, "tail").animate || Part(a, "head").animate);
		Assert.False(a.getme);
		Frames(100);
		Assert.True(a.getme);
		Assert.True(a.transform.localScale.x <= 0.01f && a.transform.localScale.y <= 0.01f);
		Assert.Equal(new Vector3(100, 200, 0), b.transform.position);
		Assert.False(Part(b, "body").animate || Part(b, "tail").animate || Part(b, "head").animate);
	}

	[Fact]
	public void EachAnimatorMoveStaysInItsBoundsAndIsPutBack()
	{
		// Move i drives the value at index i. rotation.z is the raw quaternion field, not degrees,
		// and the parts have no parent, so localPosition is the world position.
		Func<Transform, float>[] value = {
			t => t.rotation.z, t => t.localPosition.x, t => t.localPosition.y,
			t => t.localPosition.x, t => t.localScale.x, t => t.localPosition.y };
		float[] low = { -0.32f, -36, -26, -85, 0.55f, -40 };
		float[] high = { 0.32f, 36, 51, 85, 1.35f, 40 };
		float[] rest = { 0, 0, 0, 0, 1, 0 };
		animator[] parts = new animator[6];
		for (int i = 0; i < 6; i++) {
			parts[i] = Make("part", 0, 0).AddComponent<animator>();
			parts[i].what = i;
			parts[i].animate = true;
			parts[i].kickit(false);
		}
		float[] before = new float[6];
		// Each value must change on every one of the 200 frames and stay within its move's bounds.
		for (int frame = 0; frame < 200; frame++) {
			for (int i = 0; i < 6; i++) before[i] = value[i](parts[i].transform);
			Frames(1);
			for (int i = 0; i < 6; i++) {
				Assert.NotEqual(before[i], value[i](parts[i].transform));
				Assert.InRange(value[i](parts[i].transform), low[i], high[i]);
			}
		}
		for (int i = 0; i < 6; i++) {
			parts[i].kickit(true);
			Assert.Equal(rest[i], value[i](parts[i].transform));
		}
		Assert.Equal(1, parts[4].transform.localScale.y);
		Assert.Equal(0, parts[4].transform.rotation.z);
	}

	[Fact]
	public void BallFallsToItsRowAndStops()
	{
		ballscript ball = Make("ball", 576, 1216).AddComponent<ballscript>();
		ball.initiate(2, 1);
		Frames(1);
		// One frame moves the ball from 1216 to 1200, a 16-point step, so the 896 points down to
		// 320 take 56 frames, and the remaining frames check that it stays there.
		Assert.Equal(1200, ball.transform.position.y);
		Frames(99);
		Assert.Equal(new Vector3(576, 320, 0), ball.transform.position);
	}

	[Fact]
	public void FoodSlidesToTheCentreOfItsCell()
	{
		ballscript food = Make("food", 64, 1216).AddComponent<ballscript>();
		ballscript other = Make("food", 1024, 64).AddComponent<ballscript>();
		food.moveto(5, 3);
		other.moveto(2, 5);
		Frames(1);
		// Both axes step 16 in the first frame, from (64, 1216) to (80, 1200); x then needs 40
		// steps and y 48 to reach (704, 448).
		Assert.Equal(new Vector3(80, 1200, 0), food.transform.position);
		Assert.Equal(new Vector3(1008, 80, 0), other.transform.position);
		Frames(99);
		Assert.Equal(new Vector3(704, 448, 0), food.transform.position);
		Assert.Equal(new Vector3(320, 704, 0), other.transform.position);
	}

	[Fact]
	public void CollectedBallFliesUpAndPops()
	{
		ballscript ball = Make("ball", 576, 448).AddComponent<ballscript>();
		ball.sparkle = Make("sparkle", 0, 0);
		ball.plopp = Make("plopp", 0, 0);
		ball.initiate(3, 1);
		ball.gotten = true;
		Frames(1);
		Assert.Equal(-3, ball.transform.position.z);
		Assert.Equal(1.2f, ball.transform.localScale.y);
		Assert.NotNull(ball.transform.FindChild("sparkle(Clone)"));
		Assert.Equal("fx", ball.renderer.sortingLayerName);
		Frames(70);
		// mysparkle is private, so reflection reads it; by this point it should hold the plopp
		// clone, and the hidden ball should be asking to go through killme.
		GameObject pop = (GameObject)typeof(ballscript).GetField("mysparkle", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ball);
		Assert.Null(ball.transform.FindChild("sparkle(Clone)"));
		Assert.Equal("plopp(Clone)", pop.name);
		Assert.Equal("fx", pop.renderer.sortingLayerName);
		Assert.False(ball.renderer.enabled);
		Assert.True(ball.killme);
		// Calling initiate again shows the ball, so a popped ball can be reused.
		ball.initiate(3, 1);
		Assert.True(ball.renderer.enabled);
	}

	[Fact]
	public void BallShrinksOrPulsesThenAsksToGo()
	{
		ballscript shrink = Make("ball", 0, 64).AddComponent<ballscript>();
		ballscript pulse = Make("ball", 0, 64).AddComponent<ballscript>();
		shrink.minsk = true;
		pulse.expand = true;
		Frames(10);
		Assert.True(shrink.killme);
		Assert.True(shrink.transform.localScale.x < 0.8f);
		Assert.True(pulse.transform.localScale.x > 1.9f);
		Assert.Equal(1, pulse.transform.localScale.y);
		Assert.False(pulse.killme);
		float tallest = 0;
		// The height is sampled every frame because only its peak, above 2.9, is checked.
		for (int i = 0; i < 100; i++) {
			Frames(1);
			tallest = Math.Max(tallest, pulse.transform.localScale.y);
		}
		Assert.True(tallest > 2.9f);
		Assert.True(pulse.transform.localScale.x < 1.1f && pulse.transform.localScale.y < 1.1f);
		Assert.True(pulse.killme);
	}

	[Fact]
	public void GhostSlidesToItsCellThenFliesOffAndPops()
	{
		ghostscript ghost = Make("ghost", 512, 0).AddComponent<ghostscript>();
		ghost.sparkle = Make("sparkle", 0, 0);
		ghost.plopp = Make("plopp", 0, 0);
		ghost.moveto(2, 4);
		Frames(1);
		// One step of 16 per axis takes the ghost from (512, 0) to (496, 16); x needs 16 steps and
		// y 32 to reach (256, 512), both within 40 frames.
		Assert.Equal(new Vector3(496, 16, 0), ghost.transform.position);
		Frames(39);
		Assert.Equal(new Vector3(256, 512, 0), ghost.transform.position);
		ghost.gotten = true;
		Frames(100);
		Assert.Equal(-5, ghost.transform.position.z);
		Assert.NotNull(ghost.transform.FindChild("sparkle(Clone)"));
		Assert.True(ghost.renderer.enabled);
		Frames(20);
		GameObject pop = (GameObject)typeof(ghostscript).GetField("mysparkle", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ghost);
		Assert.Null(ghost.transform.FindChild("sparkle(Clone)"));
		Assert.Equal("plopp(Clone)", pop.name);
		Assert.Equal("fx", pop.renderer.sortingLayerName);
		Assert.True(pop.transform.position.y > 1380 + 64);
		Assert.Equal(-5, pop.transform.position.z);
		Assert.False(ghost.renderer.enabled);
		// moveto shows the ghost again and lets a later gotten make a new sparkle within one
		// frame.
		ghost.moveto(2, 4);
		Assert.True(ghost.renderer.enabled);
		Frames(60);
		ghost.gotten = true;
		Frames(1);
		Assert.NotNull(ghost.transform.FindChild("sparkle(Clone)"));
	}

	[Fact]
	public void BoltCirclesStepsToItsDestinyAndSlides()
	{
		Sprite[] sprites = new Sprite[10];
		for (int i = 0; i < 10; i++) sprites[i] = new Sprite();
		boltanimator idle = Make("bolt", 300, 300).AddComponent<boltanimator>();
		boltanimator it = Make("bolt", 300, 300).AddComponent<boltanimator>();
		boltanimator slide = Make("bolt", 300, 300).AddComponent<boltanimator>();
		foreach (boltanimator b in new[] { idle, it, slide }) b.bolt = sprites;
		idle.setup(false, 300, 300, 5);
		it.setup(true, 300, 300, 0);
		slide.setup(false, 300, 300, 5);
		it.destiny = new Vector2(396, 236);
		slide.moveto(350, 200);
		for (int i = 0; i < 20; i++) {
			Frames(1);
			float dx = idle.transform.position.x - 300, dy = idle.transform.position.y - 300;
			// The idle bolt must stay exactly 10 from (300, 300) and show only sprites 0 to 7,
			// though the array holds 10.
			Assert.Equal(10, Math.Sqrt(dx * dx + dy * dy), 0.001);
			Assert.InRange(Array.IndexOf(sprites, ((SpriteRenderer)idle.renderer).sprite), 0, 7);
			if (i > 0) continue;
			// it steps 32 per axis, so y reaches 236 after two frames and x reaches 396 after
			// three; slide steps 16 per axis and still must end exactly on (350, 200), though 50
			// and 100 are not multiples of 16.
			Assert.Equal(new Vector3(332, 268, 0), it.transform.position);
			Assert.Equal(new Vector3(316, 284, 0), slide.transform.position);
		}
		Assert.Equal(new Vector3(396, 236, 0), it.transform.position);
		Assert.Equal(new Vector3(350, 200, 0), slide.transform.position);
		// The release must send the stepping bolt back to (300, 300) within three frames.
		Input.Release(0, 900, 900);
		Frames(3);
		Assert.Equal(new Vector3(300, 300, 0), it.transform.position);
	}

	[Fact]
	public void BeamsFlickerWithinTheirValues()
	{
		GameObject one = Make("beam", 0, 0), two = Make("beam", 0, 0), three = Make("beam", 0, 0);
		one.AddComponent<beam1>();
		two.AddComponent<beam2>();
		three.AddComponent<beam3>();
		for (int i = 0; i < 50; i++) {
			Frames(1);
			foreach (GameObject g in new[] { one, two, three })
				Assert.Contains(g.transform.rotation.z, new[] { 0f, 180f });
			Assert.InRange(one.transform.localScale.y, -2, 1);
			Assert.InRange(two.transform.localScale.x, -2, 1);
			Assert.Equal(1, one.transform.localScale.x);
			Assert.Equal(1, two.transform.localScale.y);
			Assert.Equal(new Vector3(1, 1, 1), three.transform.localScale);
		}
	}

	[Fact]
	public void NetSwingsBackPastItsBounds()
	{
		GameObject net = Make("net", 0, 0);
		net.AddComponent<dragnet>();
		float least = 0, most = 0;
		for (int i = 0; i < 100; i++) {
			Frames(1);
			least = Math.Min(least, net.transform.rotation.z);
			most = Math.Max(most, net.transform.rotation.z);
		}
		Assert.InRange(most, 0.3f, 0.321f);
		Assert.InRange(least, -0.321f, -0.3f);
	}

	[Fact]
	public void ParticleMoverRunsUntilItLeavesTheArea()
	{
		GameObject g = Make("particles", 64, 512);
		ParticleEmitter emitter = g.AddComponent<ParticleEmitter>();
		dude d = g.AddComponent<dude>();
		d.x = 1;
		d.y = 1;
		Frames(1);
		// With x = 1 and y = 1 the mover goes 64 per frame; eight steps reach (576, 1024), where
		// it must stop and switch the emitter off.
		Assert.Equal(new Vector3(128, 576, 0), g.transform.position);
		Assert.True(emitter.emit);
		Frames(20);
		Assert.Equal(new Vector3(576, 1024, 0), g.transform.position);
		Assert.False(emitter.emit);
	}

	[Fact]
	public void SpinGrowsUntilPastSixty()
	{
		GameObject g = Make("spin", 0, 0);
		g.AddComponent<rotationscript>();
		Frames(1);
		Assert.Equal(1.04f, g.transform.localScale.y);
		// -sin(3°) is the z of a -6 degree turn about z, because Euler uses half the angle.
		Assert.Equal(-Math.Sin(3 * Math.PI / 180), g.transform.rotation.z, 0.0001);
		Frames(150);
		Vector3 end = g.transform.localScale;
		// Growing by 1.04 a frame passes 60 after about 105 frames; 62.4 is 60 × 1.04, which
		// allows one step past 60, and the next five frames must leave the scale unchanged.
		Assert.InRange(end.x, 60, 62.4f);
		Frames(5);
		Assert.Equal(end, g.transform.localScale);
	}

	[Fact]
	public void ContinueShowsUntilClicked()
	{
		Screen.height = 1920;
		new GameObject("window").AddComponent<window>();
		Frames(1);
		Assert.Contains("Continue", GUI.shown);
		// GUI.Button flips y, so 1920 - 95 is 95 from the top; x 300 misses the Continue button
		// and x 125 hits it.
		Input.Release(0, 300, 1920 - 95);
		Frames(2);
		Assert.Contains("Continue", GUI.shown);
		Input.Release(0, 125, 1920 - 95);
		// The button is still drawn and listed in the frame that sees the click, so a second frame
		// is needed to see it gone.
		Frames(1);
		Frames(1);
		Assert.DoesNotContain("Continue", GUI.shown);
	}
}
