// The start: does the host's part for the scripts. It builds each scene's objects in code, runs frames and feeds them the commands read from standard input.
using System;
using System.Globalization;
using System.Linq;
using Uniblocks;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Program
{
	static void Main(string[] args)
	{
		// Invariant culture makes float.Parse in Command accept a dot as the decimal point, and
		// makes the vectors and colours that show prints use dots, whatever the machine's locale.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		// SceneBuilder must be set before LoadPendingScene runs, because that call builds the
		// scene through it.
		PlayerLoop.SceneBuilder = Build;
		// LoadScene only records the name, so the next line is needed to build the first scene
		// before any command is read; without it, the scene would appear only at the start of the
		// first frame.
		SceneManager.LoadScene(args.Length > 0 ? args[0] : "Menu");
		PlayerLoop.LoadPendingScene();
		// Each line of standard input is one command, and the loop ends at end of input.
		for (string line; (line = Console.ReadLine()) != null;)
		{
			try
			{
				Command(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
			}
			catch (Exception e)
			{
				// Methods called by reflection (the click command) throw inside a
				// TargetInvocationException, so this unwraps it to print the script's own error. A
				// failed command is reported and the next line is still read.
				e = e.InnerException ?? e;
				Console.WriteLine(e.GetType().Name + ": " + e.Message);
			}
		}
	}

	static void Command(string[] c)
	{
		if (c.Length == 0)
			return;
		// F parses argument i as a float. A missing argument throws IndexOutOfRangeException,
		// which Main catches and prints.
		float F(int i) => float.Parse(c[i]);
		switch (c[0])
		{
			case "frames":
				// "frames 3" runs three frames; zero or a negative count runs none.
				for (int i = int.Parse(c[1]); i > 0; i--)
					PlayerLoop.Frame();
				break;
			case "touch":
				// For example, "touch 0 Began 100 200" puts finger 0 down at pixel (100, 200). The
				// phase must be spelt as in TouchPhase, because Enum.Parse is case-sensitive here.
				Input.SetTouch(int.Parse(c[1]), Enum.Parse<TouchPhase>(c[2]), new Vector2(F(3), F(4)));
				break;
			case "mouse":
				// Any word other than "down" releases the button.
				Input.SetMouse(c[1] == "down", new Vector3(F(2), F(3), 0));
				break;
			case "accel":
				Input.acceleration = new Vector3(F(1), F(2), F(3));
				break;
			case "gyro":
				Input.gyro.rotationRateUnbiased = new Vector3(F(1), F(2), F(3));
				break;
			case "click":
				// "click Obj Method 2" takes the first component of the active object Obj that has
				// a public method of that name. It calls the method with the int 2, or with no
				// argument when none is given. If no component has the method, First throws.
				var target = Active(c[1]).components.First(x => x.GetType().GetMethod(c[2]) != null);
				target.GetType().GetMethod(c[2]).Invoke(target, c.Length > 3 ? new object[] { int.Parse(c[3]) } : null);
				break;
			case "press":
				// Every component of the object that handles pointer-down gets its own empty
				// event.
				foreach (var handler in Active(c[1]).components.OfType<IPointerDownHandler>())
					handler.OnPointerDown(new PointerEventData());
				break;
			case "show":
				// Searching the scene list directly also finds inactive objects, unlike Active,
				// which sees only objects active in the hierarchy.
				Show(GameObject.scene.Find(g => g.name == c[1]) ?? throw new ArgumentException("no object " + c[1]));
				break;
			case "pref":
				// Only int prefs are read; "not set" tells a missing key apart from a stored 0.
				Console.WriteLine(c[1] + " = " + (PlayerPrefs.HasKey(c[1]) ? PlayerPrefs.GetInt(c[1]).ToString() : "not set"));
				break;
			case "voxel":
				// The voxel world is static, so this reads it in any scene, even one with no
				// Engine object.
				Console.WriteLine($"voxel ({c[1]}, {c[2]}, {c[3]}) = " + Engine.GetVoxel(int.Parse(c[1]), int.Parse(c[2]), int.Parse(c[3])));
				break;
			default:
				throw new ArgumentException("unknown command " + c[0]);
		}
	}

	static GameObject Active(string name) => GameObject.Find(name) ?? throw new ArgumentException("no active object " + name);

	static void Show(GameObject g)
	{
		var t = g.transform;
		string s = $"{g.name}: active {g.activeSelf}, position {t.localPosition}, rotation {t.localEulerAngles}, scale {t.localScale}";
		// Components add their parts in their own order, and each adds at most one; a Transform
		// adds nothing.
		foreach (var component in g.components)
			s += component switch
			{
				GUIText x => ", text " + x.text,
				Text x => ", text " + x.text,
				Image x => ", sprite " + x.sprite?.name,
				Renderer x => ", material " + x.material?.name,
				GUITexture x => ", color " + x.color,
				_ => ""
			};
		// Newlines in texts become spaces, so each show prints exactly one line.
		Console.WriteLine(s.Replace("\n", " "));
	}

	/// <summary>
	/// The object joins the current scene at once. A null parent makes it a root, and passing false
	/// builds it inactive.
	/// </summary>
	static GameObject New(string name, GameObject parent = null, bool active = true)
	{
		var g = new GameObject(name);
		g.transform.parent = parent?.transform;
		g.SetActive(active);
		return g;
	}

	/// <summary>
	/// This runs as SceneBuilder after the old scene has been cleared. "Main" and "Flat" build the
	/// same objects, and an unknown name leaves the scene empty.
	/// </summary>
	static void Build(string scene)
	{
		switch (scene)
		{
			case "Menu":
				BuildMenu();
				break;
			case "Main":
			case "Flat":
				BuildMain();
				break;
			case "ExampleGUITexture":
				BuildExampleButtons();
				break;
			case "Example2":
				BuildExampleAxes();
				break;
			default:
				Console.WriteLine("no scene " + scene);
				break;
		}
	}

	static void BuildMenu()
	{
		var loadingCanvas = New("LoadingCanvas");
		var loading = New("Loading").AddComponent<Loading>();
		loading.parentcanvas = loadingCanvas;
		loading.loadingBar = New("LoadingBar", loadingCanvas);
		loading.otherCanvas = New("MenuCanvas", null, false);
		loading.EventsS = New("EventSystem", null, false);
		var menu = New("MenuUI");
		menu.AddComponent<MenuUI>();
		menu.AddComponent<CrossP>();
		New("Ads").AddComponent<Ads>();

		var character = loading.character = New("Character", null, false);
		var skin = character.AddComponent<SkinChange>();
		// Slot("Arms") gives four materials, named "Arms 0" to "Arms 3".
		Material[] Slot(string slot) => Enumerable.Range(0, 4).Select(i => new Material(slot + " " + i)).ToArray();
		(skin.arms, skin.legs, skin.torso, skin.head) = (Slot("Arms"), Slot("Legs"), Slot("Torso"), Slot("Head"));
		GameObject Part(string name)
		{
			var part = New(name, character);
			part.AddComponent<Renderer>();
			return part;
		}
		(skin.armG, skin.armG2, skin.legG, skin.legG2, skin.torsoG, skin.headG) = (Part("Arm"), Part("Arm2"), Part("Leg"), Part("Leg2"), Part("Torso"), Part("Head"));
		var saved = character.AddComponent<SkinChange2>();
		// Copies each public field of SkinChange2 from the SkinChange field of the same name. Each
		// name must exist on SkinChange, or GetField returns null and the copy throws.
		foreach (var field in typeof(SkinChange2).GetFields())
			field.SetValue(saved, typeof(SkinChange).GetField(field.Name).GetValue(skin));

		var bMenu = New("bMenu");
		var script = bMenu.AddComponent<bMenuScript>();
		script.Text = bMenu.AddComponent<GUIText>();
		script.Keys = new[] { "Jump", "Fire", "Left", "Right" };
		script.Functions = new[] { "GetTouchDown", "GetTouch", "GetTouchUp", "GetTouchState", "GetTouchUpState", "GetDoubleTouch" };
	}

	static void BuildMain()
	{
		var controller = New("FPTouchController");
		controller.AddComponent<FPTouchController>();
		controller.AddComponent<GUISettings>();

		var player = New("FPTouchPlayer");
		player.transform.position = new Vector3(0, 50, 0);
		player.AddComponent<CharacterController>().enabled = false;
		player.AddComponent<FPTController>();
		player.AddComponent<Jump>();
		player.AddComponent<KinDrop>();
		player.AddComponent<FPTMouseLook>().axes = FPTMouseLook.RotationAxes.MouseX;
		var camera = New("Camera", player);
		camera.transform.localPosition = new Vector3(0, 0.8f, 0);
		camera.AddComponent<Camera>();
		camera.AddComponent<FPTMouseLook>().axes = FPTMouseLook.RotationAxes.MouseY;
		var bob = camera.AddComponent<FPTHeadBob>();
		bob.headBobEnabled = true;
		bob.headBobDistance = new Vector2(0.05f, 0.1f);
		camera.AddComponent<BuildBreak>();

		New("ChunkLoader").AddComponent<ChunkLoaderFollow>().player = player;
		New("Engine").AddComponent<Engine>();
		New("Ads").AddComponent<Ads>();

		var ui = New("GameUI");
		var game = ui.AddComponent<GameUI>();
		ui.AddComponent<MenuUI>();
		game.inventoryG = New("Inventory", ui);
		// This makes 27 children of Inventory, named "22lock" to "48lock".
		for (int i = 22; i <= 48; i++)
			New(i + "lock", game.inventoryG);
		game.saveButton = New("SaveButton", ui);
		var selected = New("SelectedBlock", ui);
		game.selectedBlock = selected.AddComponent<Button>();
		selected.AddComponent<Image>();
		// Index i - 1 holds the sprite for block i; for example, blocks[0] is "Block 1".
		game.blocks = Enumerable.Range(1, 48).Select(i => new Sprite("Block " + i)).ToArray();

		var present = New("Present");
		var presentScript = present.AddComponent<Present>();
		presentScript.present = present;
		presentScript.inventory = game.inventoryG;
		presentScript.countDown = New("CountDown", present);
		presentScript.countDown.AddComponent<Text>();

		var jetpack = New("JetpackUI").AddComponent<JetpackUI>();
		jetpack.thisButton = New("JetpackButton", jetpack.gameObject);
		jetpack.jetpackPanel = New("JetpackPanel", jetpack.gameObject);
		jetpack.jetPack = New("JetPack", jetpack.gameObject, false);
		jetpack.jetPack.AddComponent<JetPack>();
	}

	/// <summary>
	/// The button is a 100 by 100 GUITexture whose inset starts at pixel (x, y), with a
	/// bTouchButtonGUITexture reporting the given key.
	/// </summary>
	static GameObject Button(string key, float x, float y, bool simulateTouch)
	{
		var button = New(key);
		button.AddComponent<GUITexture>().pixelInset = new Rect(x, y, 100, 100);
		var script = button.AddComponent<bTouchButtonGUITexture>();
		script.Key = key;
		script.SimulateTouch = simulateTouch;
		script.ButtonColor = true;
		return button;
	}

	static void BuildExampleButtons()
	{
		var example = New("Example");
		var info = example.AddComponent<GUIText>();
		var examples = example.AddComponent<bGUITextureExample>();
		// keys and queries pair by index; for example, the "Up2" button turns on isTouchUp2.
		string[] keys = { "Down", "Touch", "Up", "Up2", "Double" }, queries = { "isTouchDown", "isTouch", "isTouchUp", "isTouchUp2", "isDoubleTouch" };
		examples.ExampleScripts = new bTouchButtonGUITextureExample[keys.Length];
		examples.Scripts = new bTouchButtonGUITexture[keys.Length];
		for (int i = 0; i < keys.Length; i++)
		{
			// The buttons start at x = 100, 220, 340, 460 and 580, so with 100-pixel widths each
			// one is 20 pixels from the next.
			var button = Button(keys[i], 100 + 120 * i, 100, true);
			examples.Scripts[i] = button.GetComponent<bTouchButtonGUITexture>();
			var script = examples.ExampleScripts[i] = button.AddComponent<bTouchButtonGUITextureExample>();
			script.buttonkey = keys[i];
			script.guitext = button.AddComponent<GUIText>();
			script.guitext.text = "Touch Me";
			script.guitextInfo = info;
			// The field named by queries[i] must exist on the example script, or GetField returns
			// null and SetValue throws.
			typeof(bTouchButtonGUITextureExample).GetField(queries[i]).SetValue(script, true);
		}
	}

	static void BuildExampleAxes()
	{
		Button("Left", 50, 50, false);
		Button("Right", 200, 50, false);
		Button("Rotate", 650, 50, false);
		var cube = New("Cube");
		var move = cube.AddComponent<bMoveCube>();
		move.SpeedRotate = 90;
		move.text = cube.AddComponent<GUIText>();
		// Horizontal reads the Left button as its negative key and the Right button as its
		// positive key.
		cube.AddComponent<bTouchAxis>().Axes = new[] { new bTouchAxis.AxesClass { KeyAxis = "Horizontal", KeyNegative = "Left", KeyPositive = "Right" } };
	}
}
