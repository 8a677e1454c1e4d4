// The host's part, as the game's scene and its prefabs would do it: builds one object for each
// script, makes the calls the game's other scripts make, then runs frames and prints what happened.
using System;
using UnityEngine;

// The screen and camera sizes go in before any script is added, because GameObject.Add calls a
// script's Awake at once and its Start runs on the first RunFrame; ScriptTests expects these same
// values to bring the camera size to 960.
Screen.width = 1080;
Screen.height = 1920;
Camera.main.orthographicSize = 888;

// Objects that a script shows get a SpriteRenderer, since the renderer property gives the first
// Renderer on the object, or null if there is none.
GameObject Make(string name, float x, float y, bool sprite)
{
	GameObject g = new GameObject(name);
	g.transform.position = new Vector3(x, y, 0);
	if (sprite) g.AddComponent<SpriteRenderer>();
	return g;
}

CamScript cam = Make("Main Camera", 0, 0, false).AddComponent<CamScript>();

GameObject creature = Make("creature", 512, 0, false);
// Scale 0 is the same start as in the growth test, which expects 0.005 after one frame.
creature.transform.localScale = new Vector3(0, 0, 1);
animalScript animal = creature.AddComponent<animalScript>();
animal.mytype = 3;
foreach (string part in new[] { "body", "tail", "head" }) {
	GameObject p = Make(part, 512, 0, true);
	p.AddComponent<animator>();
	// The parent setter keeps the world position, so each part at (512, 0) under the creature at
	// (512, 0) ends with localPosition (0, 0, 0).
	p.transform.parent = creature.transform;
}
animal.moveto(640, 900, -5);

GameObject sparkle = Make("sparkle", 0, 0, true);
GameObject plopp = Make("plopp", 0, 0, true);
ballscript ball = Make("ball", 576, 448, true).AddComponent<ballscript>();
ball.sparkle = sparkle;
ball.plopp = plopp;
ball.initiate(3, 2);
// sparkle and plopp are assigned before gotten, because the tests expect a collected ball to make
// clones of them, named sparkle(Clone) and plopp(Clone).
ball.gotten = true;
ballscript food = Make("food", 64, 64, true).AddComponent<ballscript>();
food.moveto(3, 5);
ghostscript ghost = Make("ghost", 0, 0, true).AddComponent<ghostscript>();
ghost.moveto(2, 4);

boltanimator bolt = Make("bolt", 300, 300, true).AddComponent<boltanimator>();
bolt.bolt = new Sprite[8];
for (int i = 0; i < 8; i++) bolt.bolt[i] = new Sprite();
bolt.setup(false, 300, 300, 5);

GameObject beam1 = Make("beam1", 0, 0, true);
beam1.AddComponent<beam1>();
GameObject beam2 = Make("beam2", 0, 0, true);
beam2.AddComponent<beam2>();
GameObject beam3 = Make("beam3", 0, 0, true);
beam3.AddComponent<beam3>();
GameObject net = Make("net", 0, 0, true);
net.AddComponent<dragnet>();
GameObject mover = Make("particles", 64, 512, false);
ParticleEmitter emitter = mover.AddComponent<ParticleEmitter>();
mover.AddComponent<dude>().x = 1;
GameObject spin = Make("spin", 540, 960, true);
spin.AddComponent<rotationscript>();
Make("window", 0, 0, false).AddComponent<window>();
Make("placeholders", 0, 0, false).AddComponent<NewBehaviourScript>().gameObject.AddComponent<trailscript>();

for (int frame = 1; frame <= 300; frame++) {
	// The release at (125, 1825) in y-up screen points becomes 95 from the top inside GUI.Button;
	// only frame 150 sees it, since RunFrame resets Input.released at its end.
	if (frame == 150) Input.Release(0, 125, Screen.height - 95);
	GameObject.RunFrame();
	if (frame != 1 && frame != 100 && frame != 300) continue;
	animator body = (animator)creature.transform.FindChild("body").GetComponent("animator");
	Console.WriteLine("frame " + frame + ": camera size " + Camera.main.orthographicSize + ", hei " + cam.hei + ", wei " + cam.wei);
	Console.WriteLine("  creature " + creature.transform.position + " scale " + creature.transform.localScale.x + " animate " + body.animate + " body move " + body.what);
	Console.WriteLine("  ball " + ball.transform.position + " killme " + ball.killme + " shown " + ball.renderer.enabled);
	Console.WriteLine("  food " + food.transform.position + ", ghost " + ghost.transform.position);
	// Array.IndexOf gives -1 when the renderer shows no sprite from this array.
	Console.WriteLine("  bolt " + bolt.transform.position + " sprite " + Array.IndexOf(bolt.bolt, ((SpriteRenderer)bolt.renderer).sprite));
	Console.WriteLine("  beams z " + beam1.transform.rotation.z + "/" + beam2.transform.rotation.z + "/" + beam3.transform.rotation.z + " scale " + beam1.transform.localScale.y + "/" + beam2.transform.localScale.x + ", net z " + net.transform.rotation.z);
	Console.WriteLine("  particles " + mover.transform.position + " emit " + emitter.emit + ", spin scale " + spin.transform.localScale.x + " z " + spin.transform.rotation.z);
	Console.WriteLine("  buttons: " + string.Join(", ", GUI.shown));
}
