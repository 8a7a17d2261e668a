// Does the host's part that a Unity scene would: builds one parking level from the real scripts and
// sets their fields. Textures, clips and skins are blank placeholders with names; GUI buttons and touch
// buttons sit at fixed places of the 800 x 480 layout.
using UnityEngine;

/// <summary>
/// The constructor only creates objects and sets fields; every GameObject made here joins Host's
/// scene, but no script's Awake, Start or Update runs until Host.Frame is called.
/// </summary>
public class ParkingLevel
{
	// GUI buttons (centres, GUI pixels from the top left).
	public static readonly Vector2 InfoButton = new Vector2(400, 240), DoorButton = new Vector2(700, 400),
		HintButton = new Vector2(150, 100), Hint2Button = new Vector2(150, 200), CounterButton = new Vector2(700, 40),
		MenuButton = new Vector2(250, 300), RetryButton = new Vector2(400, 300), NextButton = new Vector2(550, 300),
		ResumeButton = new Vector2(400, 200);

	// Touch buttons (screen pixels).
	public static readonly Rect AcceleratorRect = new Rect(680, 20, 100, 100), BrakeRect = new Rect(560, 20, 100, 100),
		GearRect = new Rect(20, 20, 80, 80), PauseRect = new Rect(740, 420, 50, 50);

	public readonly An man;
	public readonly GameStart start;
	public readonly GameButton pause;
	public readonly GameMenu menu;
	public readonly Hbar bar;
	public readonly GameObject FowardGui, Street, Gear, SH, Mains, CamOff, W, L, K, Fin, Fin2, Coun, PauseGui, Spot;
	public readonly GameObject[] corners;
	public readonly GUITexture accelerator, brake, gear;

	public ParkingLevel(int level)
	{
		// Set before any frame, because Level1.Start copies levelgo on the first Host.Frame;
		// ParkingLevel(1) gives Level1.level 1.
		Menu1.levelgo = level;
		new GameObject("Level").AddComponent<Level1>();
		DesInFo info = new GameObject("Info").AddComponent<DesInFo>();
		// Program clicks at InfoButton, so this position and that click must stay the same point.
		info.Button1Pos = InfoButton;
		start = Audible<GameStart>("GameStart");
		start.countdown3 = Asset<Texture2D>("countdown3");
		start.countdown2 = Asset<Texture2D>("countdown2");
		start.CollectSound = Asset<AudioClip>("CollectSound");
		start.Button1Pos = new Vector2(400, 120);
		start.Button1Size = new Vector2(120, 120);

		man = Audible<An>("Man");
		// Added so that man.animation, which looks the component up, is not null; Program prints
		// its playing clip.
		man.gameObject.AddComponent<Animation>();
		man.Button1Pos = DoorButton;
		// The chained assignment gives all three buttons the same 100 x 60 size.
		man.Button1Size = man.ButtonMMSize = man.ButtonMM2Size = new Vector2(100, 60);
		man.ButtonMMPos = HintButton;
		man.ButtonMM2Pos = Hint2Button;
		man.FowardGui = FowardGui = new GameObject("FowardGui");
		man.Street = Street = new GameObject("Street");
		man.Gear = Gear = new GameObject("Gear");
		man.SH = SH = new GameObject("SH");
		man.Mains = Mains = new GameObject("Mains");
		man.CamOff = CamOff = new GameObject("CamOff");
		man.W = W = Hidden("W");
		man.L = L = Hidden("L");
		man.K = K = Hidden("K");
		man.Fin = Fin = new GameObject("Fin");
		man.Fin2 = Fin2 = new GameObject("Fin2");
		man.WoSound = Asset<AudioClip>("WoSound");
		man.BoSound = Asset<AudioClip>("BoSound");
		man.NoSound = Asset<AudioClip>("NoSound");
		man.DeadSound = Asset<AudioClip>("DeadSound");
		man.CrackSound = Asset<AudioClip>("CrackSound");

		accelerator = TouchButton("Accelerator", AcceleratorRect);
		// The script gets the GUITexture on its own object; the brake below is wired the same way.
		accelerator.gameObject.AddComponent<Foward>().StopButton = accelerator;
		FowardChange fc = accelerator.gameObject.AddComponent<FowardChange>();
		fc.C1 = Asset<Texture2D>("C1");
		fc.C2 = Asset<Texture2D>("C2");
		brake = TouchButton("Brake", BrakeRect);
		brake.gameObject.AddComponent<Brake>().StopButton = brake;
		BrakeChange bc = brake.gameObject.AddComponent<BrakeChange>();
		// New placeholders: their names match the accelerator's, but Object equality compares
		// references, so they are different objects.
		bc.C1 = Asset<Texture2D>("C1");
		bc.C2 = Asset<Texture2D>("C2");
		gear = TouchButton("Gear button", GearRect);
		gear.gameObject.AddComponent<GearChange>().CButton = gear;

		pause = Audible<GameButton>("Pause");
		pause.RetryButton = TouchButton("Pause button", PauseRect);
		pause.PauseGui = PauseGui = Hidden("PauseGui");
		pause.PauseSound = Asset<AudioClip>("PauseSound");
		menu = Menu();
		bar = new GameObject("Damage bar").AddComponent<Hbar>();
		bar.progressBarEmpty = Asset<Texture2D>("progressBarEmpty");
		bar.progressBarEmpty2 = Asset<Texture2D>("progressBarEmpty2");
		bar.progressBarFull = Asset<Texture2D>("progressBarFull");

		Coun = new GameObject("Coun");
		// Coun starts active; ParkCoundown on it adds up seconds only in frames where Coun is
		// active, because Host runs components of active objects only.
		Coun.AddComponent<ParkCoundown>();
		new GameObject("Countdown").AddComponent<GoCoundown>().Coun = Coun;
		// The car carries tag Car and its four corners become its children; this order is the
		// order in which Corners messages them.
		GameObject car = new GameObject("Car") { tag = "Car" };
		corners = new[] { Corner<ParkLd>(car), Corner<ParkRd>(car), Corner<ParkRup>(car), Corner<ParkLup>(car) };
		// Tagged Park because each corner script compares other.tag with Park; the Collider is
		// what Corners passes as other.
		Spot = new GameObject("Spot") { tag = "Park" };
		Spot.AddComponent<Collider>();
	}

	// What physics would deliver: the car's corners entering (or leaving) the parking spot.
	public void Corners(string message)
	{
		// SendMessage finds the corner script's method of that name taking a Collider;
		// OnTriggerEnter sets its flag true, OnTriggerExit sets it false, and the flags keep that
		// value until the next message.
		foreach (GameObject corner in corners) corner.SendMessage(message, Spot.GetComponent<Collider>());
	}

	// The pause and result menu, as both levels have it.
	public static GameMenu Menu()
	{
		GameMenu menu = new GameObject("Menu").AddComponent<GameMenu>();
		menu.MenuGui = Asset<Texture2D>("MenuGui");
		menu.RetryGui = Asset<Texture2D>("RetryGui");
		menu.NextGui = Asset<Texture2D>("NextGui");
		menu.ResumeGui = Asset<Texture2D>("ResumeGui");
		menu.Button5Pos = CounterButton;
		menu.Button5Size = new Vector2(120, 40);
		menu.Button1Size = menu.Button2Size = new Vector2(140, 60);
		menu.Button1Pos = MenuButton;
		menu.Button2Pos = RetryButton;
		menu.Button3Pos = NextButton;
		menu.Button4Pos = ResumeButton;
		return menu;
	}

	public static T Asset<T>(string name) where T : Object, new()
	{
		// A placeholder holding only a name; two calls with one name give two distinct objects.
		return new T { name = name };
	}

	static T Audible<T>(string name) where T : Component, new()
	{
		GameObject gameObject = new GameObject(name);
		// The AudioSource comes first, so the script's audio property finds a source before its
		// Awake or Start runs on the first frame.
		gameObject.AddComponent<AudioSource>();
		return gameObject.AddComponent<T>();
	}

	static GameObject Hidden(string name)
	{
		// Inactive objects are left out of Host.Frame's live components and of
		// FindGameObjectsWithTag until something sets active.
		return new GameObject(name) { active = false };
	}

	static GUITexture TouchButton(string name, Rect rect)
	{
		GUITexture button = new GameObject(name).AddComponent<GUITexture>();
		// pixelInset is the rectangle HitTest checks, in screen pixels: AcceleratorRect (680, 20,
		// 100, 100) contains the point (730, 70) that Program holds.
		button.pixelInset = rect;
		return button;
	}

	static GameObject Corner<T>(GameObject car) where T : Component, new()
	{
		// Named after the script, as in ParkLd.
		GameObject corner = new GameObject(typeof(T).Name);
		corner.AddComponent<T>();
		// Parented to the car, so SendMessageUpwards from a corner reaches the car and
		// SetActiveRecursively on the car reaches the corners.
		corner.transform.parent = car.transform;
		return corner;
	}
}
