// The example host's two scenes, built from the game's classes as the editor would wire them.
// Blank placeholders stand for art: a clip or a texture is a name. Objects stand 5 units apart at
// height 1; those that start hidden are marked so.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each new GameObject is passed to Host.Add by its constructor, so it joins the scene at once and
/// later lines in the same method, such as the name lookups through Find, can already reach objects
/// made earlier.
/// </summary>
static class Scenes
{
	/// <summary>
	/// Objects are born active, so hidden: true turns them off through SetActive(false), which
	/// prints a "hidden:" line for each one; visible objects print nothing here. Every object
	/// stands at y 1.
	/// </summary>
	static GameObject Make (string name, float x = 0, float z = 0, string tag = "Untagged", bool hidden = false)
	{
		GameObject o = new GameObject (name) { tag = tag };
		o.transform.position = new Vector3 (x, 1, z);
		o.SetActive (!hidden);
		return o;
	}

	/// <summary>
	/// Adds a Collider with the given radius and trigger flag and returns the same object, so it
	/// can wrap Make inline, as in Solid(Make("door", 5, 35)).
	/// </summary>
	static GameObject Solid (GameObject o, float radius = 0.5f, bool trigger = false)
	{
		Collider c = o.AddComponent<Collider> ();
		c.radius = radius;
		c.isTrigger = trigger;
		return o;
	}

	/// <summary>
	/// The clip carries only its name, which is what the sound lines print.
	/// </summary>
	static AudioClip Clip (string name)
	{
		return new AudioClip { name = name };
	}

	/// <summary>
	/// Reads xz as x,z pairs and makes one object per pair, numbered from 1: Points("enemyspawn",
	/// 0, -20, 10, -20, -10, -20) gives enemyspawn1 at (0, 1, -20), enemyspawn2 at (10, 1, -20) and
	/// enemyspawn3 at (-10, 1, -20). An odd last value is dropped by the integer division.
	/// </summary>
	static GameObject[] Points (string name, params float[] xz)
	{
		return Enumerable.Range (0, xz.Length / 2).Select (i => Make (name + (i + 1), xz[2 * i], xz[2 * i + 1])).ToArray ();
	}

	/// <summary>
	/// Returns the Transform rather than the object so the player's camera can be parented; callers
	/// that need the object take .gameObject.
	/// </summary>
	static Transform Camera (string name, float x, float z, bool hidden)
	{
		GameObject o = Make (name, x, z, hidden: hidden);
		o.AddComponent<UnityEngine.Camera> ();
		return o.transform;
	}

	/// <summary>Scene 0: the main menu, and the ad plug-in's demo buttons.</summary>
	public static void Menu ()
	{
		GameObject canvas = Make ("Canvas");
		canvas.AddComponent<AudioSource> ();
		MainMenu menu = Make ("menu").AddComponent<MainMenu> ();
		menu.main = Make ("main");
		menu.options = Make ("options", hidden: true);
		menu.back = Make ("back", hidden: true);
		menu.selectday = Make ("selectday", hidden: true);
		menu.twitter = Make ("twitter");
		menu.instcanvas = Make ("instcanvas", hidden: true);
		menu.loadingprogress = Make ("loadingprogress", hidden: true);
		menu.taptocont = Make ("taptocont", hidden: true);
		menu.camera = Camera ("menucamera", 0, -10, false).gameObject;
		menu.notebookpoint = Make ("notebookpoint", 0, -2);
		menu.instrpoint = Make ("instrpoint", 3, -2);
		// The Canvas made first carries the menu scene's only AudioSource.
		menu.canvasobj = canvas;
		menu.click = Clip ("click");
		// The plug-in scripts record themselves as the static instance in Awake, so their _get
		// calls give null until these objects have woken.
		Make ("admob").AddComponent<AdmobVNTIS> ();
		Make ("admobinterstitial").AddComponent<AdmobVNTIS_Interstitial> ();
		// The five banner targets and the interstitial target stand in a row at z 5, x 0 to 25 in
		// steps of 5, each with a collider of the default radius 0.5.
		Solid (Make ("showBanner", 0, 5)).AddComponent<clickToShowBanner> ();
		Solid (Make ("hideBanner", 5, 5)).AddComponent<clickToHideBanner> ();
		Solid (Make ("margin", 10, 5)).AddComponent<clickToShowMargin> ();
		Solid (Make ("rules", 15, 5)).AddComponent<clickToShowRules> ();
		Solid (Make ("marginAlign", 20, 5)).AddComponent<clickToShowMarginAndThenAlign> ();
		Solid (Make ("interstitial", 25, 5)).AddComponent<clicktoloadinterstitial> ();
	}

	/// <summary>
	/// Scene 1, the house. Rows run along x: litter spots at z 10 and 15, appliances at 25, the bin,
	/// doors and the rest at 35, can spots at 45 and 50, the scares at 60; the enemy's spawn points
	/// lie 20 units behind the player's start.
	/// </summary>
	public static void House ()
	{
		// Kvest, DayEnd, Zatemnenie, NoiseLevel and ActivatePB share this one object, so
		// GetComponent on it reaches any of them; noise.manager and monster.manager point back at
		// it. Both day numbers are set to 1 together.
		GameObject manager = Make ("Manager", 0, -5, "Manager");
		Kvest kvest = manager.AddComponent<Kvest> ();
		DayEnd dayend = manager.AddComponent<DayEnd> ();
		Zatemnenie fade = manager.AddComponent<Zatemnenie> ();
		NoiseLevel noise = manager.AddComponent<NoiseLevel> ();
		ActivatePB apb = manager.AddComponent<ActivatePB> ();
		apb.DayNumber = 1;
		dayend.DayNumber = 1;

		kvest.textobj = Make ("count");
		kvest.textobj.AddComponent<Text> ();
		kvest.rukaonmusor = Make ("litterIcon", hidden: true);
		// Eight groups of two spots, group g at x = 5g - 25: group 1 is litterspot1_1 at (-20, 1,
		// 10) and litterspot1_2 at (-20, 1, 15); group 8 sits at x 15.
		GameObject[][] litter = Enumerable.Range (1, 8).Select (g => Points ("litterspot" + g + "_", g * 5 - 25, 10, g * 5 - 25, 15)).ToArray ();
		kvest.trashspawnpoint1 = litter[0];
		kvest.trashspawnpoint2 = litter[1];
		kvest.trashspawnpoint3 = litter[2];
		kvest.trashspawnpoint4 = litter[3];
		kvest.trashspawnpoint5 = litter[4];
		kvest.trashspawnpoint6 = litter[5];
		kvest.trashspawnpoint7 = litter[6];
		kvest.trashspawnpoint8 = litter[7];
		// The litter prefab comes from Host.Prefab rather than Make and gets its tag and bin
		// script before any copy exists; Instantiate clones components, so each copy carries
		// OnMouseKvest with the same clips.
		kvest.musorprefab = Solid (Host.Prefab ("musor"), 0.3f);
		kvest.musorprefab.tag = "musor";
		Binned (kvest.musorprefab);

		dayend.bell = Make ("bell", hidden: true);
		dayend.ticktock = Make ("ticktock", hidden: true);
		dayend.textobj = Make ("message");
		dayend.textobj.AddComponent<Text> ();
		dayend.joystick = Make ("joystick");
		fade.fadetexture = new Texture { name = "black" };
		// The noise bar starts empty (fillAmount 0 against the default 1), so Status shows
		// noisebar 0.00.
		noise.myimage = Make ("noisebar").AddComponent<Image> ();
		noise.myimage.fillAmount = 0;
		noise.maindoor = Make ("maindoor");
		noise.maindoor.AddComponent<Animator> ();
		noise.manager = manager;

		// The monster stands at (0, 1, -10); DayEnd holds the same object through monsterobj.
		GameObject monsterobj = Make ("monster", 0, -10);
		Monster monster = monsterobj.AddComponent<Monster> ();
		monster.manager = manager;
		monster.monsterobj = Make ("monsterface", hidden: true);
		monster.gameover = Make ("gameover", hidden: true);
		dayend.monsterobj = monsterobj;

		Make ("sounds", 0, -5, "sounds").AddComponent<AudioSource> ();

		// Ten appliances in a row at z 25, appliance i at x = 5i - 20: tea at -20, tualet at -15,
		// tv at 0, piano at 20, radio at 25. Each gets a loop clip named name + "loop", an off
		// clip, Noise_Level 25 and a hidden name + "sound" object at its own spot.
		string[] pribors = { "tea", "tualet", "mobilephone", "record", "tv", "Printer", "pilesos", "xolodilnik", "piano", "radio" };
		for (int i = 0; i < pribors.Length; i++)
		{
			GameObject pribor = Solid (Make (pribors[i], i * 5 - 20, 25, "pribor"));
			pribor.AddComponent<AudioSource> ().clip = Clip (pribors[i] + "loop");
			NaOBJ naobj = pribor.AddComponent<NaOBJ> ();
			naobj.Noise_Level = 25;
			naobj.OffSound = Clip (pribors[i] + "off");
			naobj.MainSound = Make (pribors[i] + "sound", i * 5 - 20, 25, hidden: true);
		}
		// This Find throws when a name is missing, unlike Program's; turning off the tea's and
		// xolodilnik's sources prints a "sound off:" line through Switched, since each AudioSource
		// starts enabled.
		GameObject tea = Find ("tea");
		tea.audio.enabled = false;
		// The extra parts stand at their appliance's x: tea steam at -20, water and splash at
		// tualet's -15, tvnoise at tv's 0, pianolid at piano's 20.
		tea.GetComponent<NaOBJ> ().teaparticle = Make ("teasteam", -20, 25).AddComponent<ParticleSystem> ();
		Find ("tualet").GetComponent<NaOBJ> ().waterparticle = Make ("water", -15, 25).AddComponent<ParticleSystem> ();
		Find ("tualet").GetComponent<NaOBJ> ().brizgiparticle = Make ("splash", -15, 25).AddComponent<ParticleSystem> ();
		Find ("record").AddComponent<RecordPlayer> ();
		Find ("tv").GetComponent<NaOBJ> ().tvnoise = Make ("tvnoise", 0, 25, hidden: true);
		Find ("xolodilnik").AddComponent<Animation> ();
		Find ("xolodilnik").audio.enabled = false;
		Find ("piano").GetComponent<NaOBJ> ().pianoplane = Make ("pianolid", 20, 25);
		Find ("pianolid").AddComponent<Animator> ();

		// The bin at (0, 1, 35) gets the same OnMouseKvest setup as the litter prefab.
		Binned (Solid (Make ("trash", 0, 35, "trash")));

		// The can prefab is tagged energy; its spot groups follow the litter layout, x = 5g - 25,
		// at z 45 and 50.
		GameObject banka = Solid (Host.Prefab ("banka"), 0.3f);
		banka.tag = "energy";
		Energetic energetic = banka.AddComponent<Energetic> ();
		energetic.openbanka = Clip ("openbanka");
		energetic.drinksound = Clip ("drinksound");
		GameObject[][] cans = Enumerable.Range (1, 8).Select (g => Points ("canspot" + g + "_", g * 5 - 25, 45, g * 5 - 25, 50)).ToArray ();

		// Along z 35 from x 5: the door, then cupboard, drawer and drawer2 at x 10, 15 and 20,
		// tagged yashikdver, yashik and yashik_new.
		GameObject door = Solid (Make ("door", 5, 35));
		door.AddComponent<Animator> ();
		door.AddComponent<OnMouse> ().creak = Clip ("doorcreak");
		Drawer ("cupboard", 10, "yashikdver");
		Drawer ("drawer", 15, "yashik");
		Drawer ("drawer2", 20, "yashik_new");

		// The notebook's pose point is half a unit nearer at z 34.5 and its hidden camera at z 36;
		// deatheffect repeats that layout at x -10, and both share DayEnd's joystick object.
		Notebook_OnMouse notebook = Solid (Make ("notebook", -5, 35, "notebook")).AddComponent<Notebook_OnMouse> ();
		notebook.notebookpos = Make ("notebookpos", -5, 34.5f).transform;
		notebook.newcamera = Camera ("notebookcamera", -5, 36, true).gameObject;
		notebook.joystick = dayend.joystick;
		DeathEffect effect = Solid (Make ("deatheffect", -10, 35)).AddComponent<DeathEffect> ();
		effect.notebookpos = Make ("effectpos", -10, 34.5f).transform;
		effect.newcamera = Camera ("effectcamera", -10, 36, true).gameObject;
		effect.joystick = dayend.joystick;

		// Two trigger zones of radius 1.5 at z 60: divanroom at x 30 with the mannequin prefab and
		// sound, creak at x -30 with two creak clips.
		GameObject divanroom = Solid (Make ("divanroom", 30, 60), 1.5f, true);
		divanroom.AddComponent<AudioSource> ();
		ScreemerManager screemer = divanroom.AddComponent<ScreemerManager> ();
		screemer.maneken = Host.Prefab ("mannequin");
		screemer.manekensound = Clip ("mannequinsound");
		GameObject creak = Solid (Make ("creak", -30, 60), 1.5f, true);
		creak.AddComponent<AudioSource> ();
		creak.AddComponent<Creak> ().sounds = new[] { Clip ("creak1"), Clip ("creak2") };

		// The enemy's camera sits on the enemy object itself; its three spawns are at z -20, and
		// the spawner's three scenario points at z -30, x -5, 0 and 5.
		GameObject enemyobj = Solid (Make ("enemy", 0, -20));
		Enemy enemy = enemyobj.AddComponent<Enemy> ();
		enemy.enemycamera = enemyobj.AddComponent<UnityEngine.Camera> ();
		enemy.spawns = Points ("enemyspawn", 0, -20, 10, -20, -10, -20);
		testka spawner = Make ("spawner", 0, -30).AddComponent<testka> ();
		spawner.scenarios = Points ("scenario", -5, -30, 0, -30, 5, -30).Select (p => p.transform).ToArray ();
		spawner.enemies = new[] { Host.Prefab ("ghost") };

		// The kettle and the fridge have playernear set from the start, and the kettle steam is
		// started at once.
		GameObject kettle = Make ("kettle", -15, 35);
		TeaOnMouse teaonmouse = kettle.AddComponent<TeaOnMouse> ();
		teaonmouse.playernear = true;
		teaonmouse.particle = Make ("kettlesteam", -15, 35);
		teaonmouse.particle.AddComponent<ParticleSystem> ().Play ();
		kettle.AddComponent<AudioSource> ().clip = Clip ("kettleloop");
		GameObject fridge = Make ("fridge", -20, 35);
		fridge.AddComponent<XolodilnikOnMouse> ().playernear = true;
		fridge.AddComponent<AudioSource> ().clip = Clip ("fridgeloop");

		// canspot9_1 at (25, 1, 45) is a lone extra can spot beside the crate; it becomes
		// kitchenposition9 as a one-element array.
		GameObject crateSpot = Make ("canspot9_1", 25, 45);
		Solid (Make ("crate", 25, 45)).AddComponent<OnColEnter> ();

		// The player is made last, at (0, 1, 0); SetParent keeps the camera's world position,
		// which equals the player's, and from then on the camera moves with the player.
		GameObject player = Make ("Player", 0, 0, "Player");
		player.AddComponent<CharacterController> ();
		player.AddComponent<AudioSource> ();
		Interactive interactive = player.AddComponent<Interactive> ();
		interactive.rukatexture = new Texture { name = "hand" };
		Transform eye = Camera ("playercamera", 0, 0, false);
		eye.SetParent (player.transform);
		interactive.camera = eye.GetComponent<UnityEngine.Camera> ();
		Energy energy = player.AddComponent<Energy> ();
		energy.player = player;
		energy.banka = banka;
		energy.kitchenposition = cans[0];
		energy.kitchenposition2 = cans[1];
		energy.kitchenposition3 = cans[2];
		energy.kitchenposition4 = cans[3];
		energy.kitchenposition5 = cans[4];
		energy.kitchenposition6 = cans[5];
		energy.kitchenposition7 = cans[6];
		energy.kitchenposition8 = cans[7];
		energy.kitchenposition9 = new[] { crateSpot };
		player.AddComponent<FirstPersonExample> ();

		// These links are set only now because the notebook, the death effect and the enemy were
		// built before the player and its camera existed.
		notebook.camera = eye;
		effect.camera = eye;
		enemy.player = player.transform;
	}

	/// <summary>
	/// First throws InvalidOperationException when no object has the name, so a wrong name stops
	/// the scene from building.
	/// </summary>
	static GameObject Find (string name)
	{
		return Host.Objects.First (o => o.name == name);
	}

	/// <summary>
	/// Used for the litter prefab and the bin alike, with the same bin and pick clips.
	/// </summary>
	static void Binned (GameObject o)
	{
		OnMouseKvest kvest = o.AddComponent<OnMouseKvest> ();
		kvest.musorsound = Clip ("binsound");
		kvest.pickmusor = Clip ("picksound");
	}

	/// <summary>
	/// A solid object at z 35 with the given tag, its drawer script and creak and drawer clips.
	/// </summary>
	static void Drawer (string name, float x, string tag)
	{
		OnMouseNew drawer = Solid (Make (name, x, 35, tag)).AddComponent<OnMouseNew> ();
		drawer.creak1 = Clip ("creak");
		drawer.drawler1 = Clip ("drawersound");
	}
}
