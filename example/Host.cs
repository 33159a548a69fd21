// The example host: it plays the engine's part. It builds in code the objects that each scene's
// scripts use, registers the builders with the stand-in's frame loop, and reads the player's input
// as commands from standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>
/// Scene builders that stand in for saved scenes: each one creates, in code, the named objects a
/// scene's scripts look up and fills the scripts' fields. Every object made through Obj joins
/// Engine.objects, which Engine.Load has just emptied, so a builder's objects make up the whole
/// scene.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Engine.Load finds builders only in this table, so it must be filled before the first load,
	/// as Main does. The level is registered under two names, so either name builds the same
	/// objects, and registering a name again replaces its builder.
	/// </summary>
	public static void Register()
	{
		Engine.scenes["Menu"] = Menu;
		Engine.scenes["Loading"] = Loading;
		Engine.scenes["Jet Plane (2 Axis)"] = Level;
		Engine.scenes["demo"] = Level;
	}

	/// <summary>
	/// The GameObject constructor adds the object to Engine.objects, and that is what places it in
	/// the scene. An object made inactive is skipped by the frame loop and by Physics.Raycast until
	/// something activates it.
	/// </summary>
	static GameObject Obj(string name, bool on = true, float x = 0, float y = 0, float z = 0)
	{
		GameObject obj = new GameObject(name);
		obj.SetActive(on);
		obj.transform.position = new Vector3(x, y, z);
		return obj;
	}

	/// <summary>
	/// Returns the component rather than the object, so callers can set the script's fields at once
	/// and still reach the object through gameObject.
	/// </summary>
	static T Part<T>(string name, bool on = true) where T : Component, new() => Obj(name, on).AddComponent<T>();

	static GameObject Solid(GameObject obj)
	{
		obj.AddComponent<Collider>();
		return obj;
	}

	static void Menu()
	{
		Selectmanage menu = Part<Selectmanage>("Menu");
		menu.panel1 = Obj("Main Panel");
		menu.panel2 = Obj("Level Panel", false);
		menu.panelExit = Obj("Exit Panel", false);
		menu.loading_Label = Obj("Loading Label", false);
		menu.SplashImag = Obj("Splash");
		menu.ngui_Obj = Obj("UI Root", false);
		menu.ubtt = Enumerable.Range(1, 5).Select(level => Part<UIButton>("Level " + level)).ToArray();
	}

	static void Loading()
	{
		Part<LoadingScript>("Loading").slider = Part<UISlider>("Progress").gameObject;
	}

	static void Level()
	{
		// The player starts inactive, so none of its scripts run until something activates it. Its
		// collider lies 0.5 above the wheels, so a ray cast down from a wheel never counts it as
		// ahead.
		GameObject player = Solid(Obj("Player", false, 0, 1, 6));
		player.tag = "Player";
		player.AddComponent<FlightSystem>();
		player.AddComponent<WeaponController>();
		fire_Controller fire = player.AddComponent<fire_Controller>();
		fire.bullet_sprite = Part<UISprite>("Bullet Gauge");
		fire.napamBlt_sprit = Part<UISprite>("Bomb Gauge");
		player.AddComponent<joyRotationSkillScript>();
		MakeskidMark skid = player.AddComponent<MakeskidMark>();
		skid.skidmarks = Part<Skidmarks>("Skidmarks");
		// For a ray cast straight down from this wheel at (-2, 0.5, 6), the Runway at the origin
		// is 0.5 ahead. Objects placed higher give a negative distance, and Physics.Raycast passes
		// over them.
		skid.leftSkidmarkPos = Obj("Left Wheel", true, -2, 0.5f, 6).transform;
		skid.rightSkidmarkPos = Obj("Right Wheel", true, 2, 0.5f, 6).transform;
		skid.middle_mark = Obj("Middle Wheel", true, 0, 0.5f, 8).transform;

		GameLogicScript logic = Part<GameLogicScript>("GameLogic");
		logic.Player = player;
		logic.maincamera = Obj("Main Camera", false);
		logic.window_panel = Obj("Window Panel");
		logic.b_Obj = Obj("Briefing");
		logic.sun_light = Part<Light>("Sun");
		logic.bright_sky = new Material { name = "Bright Sky" };
		logic.brifing_label = Part<UILabel>("Briefing Label");
		logic.timeUILabel = Part<UILabel>("Time Label");
		logic.return_brifing_Obj = Obj("Return Briefing", false);
		logic.ussa_riruck = Obj("Takeoff Runway");
		logic.ussa_chang = Obj("Landing Runway", false);

		// The wheels' floor sits at the origin. WheelsOnTheFloorLaySkidMarksInTheirOwnTrails
		// clears its Floor tag to stop the marks.
		Solid(Obj("Runway")).tag = "Floor";
		foreach (string button in new[] { "Button - Bullet", "Button - bomb", "Button - Missile" })
			Part<UIButton>(button);

		// The zones lie above the wheels, where their rays never reach.
		Solid(Obj("Takeoff Zone", true, 0, 50, 100)).AddComponent<RiRuckFlagScript>();
		Solid(Obj("Landing Briefing Zone", true, 0, 50, 2000)).AddComponent<changBrifingScript>();
		Solid(Obj("Landing Wheel Zone", true, 0, 50, 2500)).AddComponent<landingOpenWeelScript>();
		Solid(Obj("Level 1 Exit Zone", true, 0, 50, 1000)).AddComponent<level1brifingScript>();

		MissileAlamScript alarm = Part<MissileAlamScript>("Missile Alarm");
		alarm.gameObject.AddComponent<AudioSource>();
		alarm.player = player;
		alarm.Alam_Obj = Obj("Missile Warning", false);
		alarm.alam_sound = new[] { new AudioClip { name = "alarm" } };
		Solid(Obj("bullet_rocket_Enenmy(Clone)", true, 0, 200, 500));

		Obj("Missile", true, 0, 300, 300).AddComponent<MissileDownScript>();
		Obj("Bomb", true, 0, 400, 300).AddComponent<bombdownscript>();

		SpeedMachine speed = Part<SpeedMachine>("Speed Needle");
		speed.speed_slider = Part<UISlider>("Throttle");
		speed.speed_label = Part<UILabel>("Speed Label");
		Part<fireInpCenterScript>("Crosshair");
		Part<fireInpWScript>("Marker");

		jamsuhamGo submarine = Part<jamsuhamGo>("Submarine");
		submarine.jamsuDo = Solid(Obj("Submarine Hull", true, 300, 0, 800));
		submarine.canon = Obj("Cannon");
		submarine.waterSplash = Obj("Splash Water");
		submarine.countuptimefalg = true;
	}
}

/// <summary>
/// Reads commands from standard input, one per line, and runs each against the loaded scene until
/// input ends or a script quits the application.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		Scenes.Register();
		Engine.Load(args.Length > 0 ? args[0] : "Menu");
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			// A word is either a quoted run, kept without its quotes and with its spaces, or a run
			// of non-space characters. For example, send "Menu" levelselect "Level 3" gives send,
			// Menu, levelselect and Level 3.
			string[] words = Regex.Matches(line, "\"([^\"]*)\"|(\\S+)").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Value).ToArray();
			if (words.Length == 0 || words[0].StartsWith("#"))
				continue;
			// A failing command prints its name and the error, and the loop goes on. Too few words
			// surface here as an index error. A script's own exception arrives unwrapped, because
			// Engine.Call invokes with DoNotWrapExceptions.
			try
			{
				Run(words);
			}
			catch (Exception e)
			{
				Console.WriteLine(words[0] + ": " + e.Message);
			}
		}
	}

	static GameObject Named(string name) => Engine.Find(name) ?? throw new ArgumentException("no object named " + name);

	static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

	static void Run(string[] w)
	{
		switch (w[0])
		{
			case "frames":
				// Stops early once a frame sets Engine.quit; a count of zero or less runs no
				// frame.
				for (int i = int.Parse(w[1]); i > 0 && !Engine.quit; i--)
					Engine.Frame();
				break;
			case "send":
				Send(Named(w[1]), w[2], w.Length > 3 ? Named(w[3]) : null);
				break;
			case "set":
				// Only public static fields are found by name. Convert.ChangeType parses the text
				// to the field's type, so set brifing_end_flag true stores a bool.
				FieldInfo field = typeof(GlovalScripts).GetField(w[1]) ?? throw new ArgumentException("no GlovalScripts field " + w[1]);
				field.SetValue(null, Convert.ChangeType(w[2], field.FieldType, CultureInfo.InvariantCulture));
				break;
			// UISlider clamps into 0..1, so slide Throttle 2 stores 1.
			case "slide":
				(Named(w[1]).GetComponent<UISlider>() ?? throw new ArgumentException(w[1] + " has no slider")).value = Number(w[2]);
				break;
			case "mouse":
				Input.mousePosition = new Vector3(Number(w[1]), Input.mousePosition.y, 0);
				break;
			case "move":
				Named(w[1]).transform.position = new Vector3(Number(w[2]), Number(w[3]), Number(w[4]));
				break;
			// Loads at once through Engine.Load, dropping every object of the current scene. An
			// async load, by contrast, completes inside a later frame.
			case "load":
				Application.LoadLevel(w[1]);
				break;
			// With a name, only that object is described. The closing line lists each
			// GlovalScripts field whose value differs from its type's default instance, so fields
			// left at 0 or false stay out.
			case "show":
				foreach (GameObject obj in w.Length > 1 ? new List<GameObject> { Named(w[1]) } : Engine.objects)
					Console.WriteLine(Describe(obj));
				Console.WriteLine("scene " + Engine.sceneName + ", timeScale " + Time.timeScale + ", set: " + string.Join(" ",
					typeof(GlovalScripts).GetFields().Where(f => !Equals(f.GetValue(null), Activator.CreateInstance(f.FieldType))).Select(f => f.Name + "=" + f.GetValue(null))));
				break;
			default:
				throw new ArgumentException("unknown command");
		}
	}

	/// <summary>Sends METHOD to the object, with ARG's component of the type the method takes.</summary>
	static void Send(GameObject target, string methodName, GameObject arg)
	{
		// The method is looked up on the components in the order they were added, and the first
		// one that has it supplies the parameter type. SendMessage then calls the name on every
		// component that has it, all with the same value.
		MethodInfo method = target.GetComponents().Select(c => Engine.Method(c.GetType(), methodName)).FirstOrDefault(m => m != null)
			?? throw new ArgumentException(target.name + " has no " + methodName);
		ParameterInfo[] parameters = method.GetParameters();
		object value = null;
		// A value is passed only when the method takes a parameter and an argument object was
		// named; otherwise the method gets null. For example, send Player Fire_start_shoot_func
		// "Button - Bullet" passes that object's UIButton when the parameter type is UIButton.
		if (parameters.Length > 0 && arg != null)
			value = arg.GetComponent(parameters[0].ParameterType) ?? throw new ArgumentException(arg.name + " has no " + parameters[0].ParameterType.Name);
		target.SendMessage(methodName, value);
	}

	static string Describe(GameObject obj)
	{
		List<string> parts = new List<string> { obj.name, obj.activeSelf ? "on" : "off", obj.transform.position.ToString(), "rot " + obj.transform.localEulerAngles };
		foreach (Component c in obj.GetComponents())
		{
			// Only the first matching type counts for a component, other components add nothing,
			// and an AudioSource appears only after it has played a clip. The skid part lists the
			// last three marks at most: with 7 marks the range starts at 4 and shows 4, 5 and 6;
			// with 2 it starts at 0 and shows both.
			if (c is UILabel label)
				parts.Add("label \"" + label.text.Replace("\n", "\\n") + "\"");
			else if (c is UISprite sprite)
				parts.Add("fill " + sprite.fillAmount.ToString("0.###", CultureInfo.InvariantCulture));
			else if (c is UISlider slider)
				parts.Add("slider " + slider.value.ToString("0.###", CultureInfo.InvariantCulture));
			else if (c is Collider collider)
				parts.Add("collider " + (collider.enabled ? "on" : "off"));
			else if (c is WeaponController weapons)
				parts.Add("rounds gun " + weapons.launched[0] + " bomb " + weapons.launched[1] + " missile " + weapons.launched[2]);
			else if (c is Skidmarks skid)
				parts.Add("skid marks " + skid.marks.Count + string.Concat(Enumerable.Range(Math.Max(0, skid.marks.Count - 3), Math.Min(3, skid.marks.Count)).Select(i => ", " + i + " joins " + skid.marks[i].lastIndex)));
			else if (c is AudioSource audio && audio.played.Count > 0)
				parts.Add("sounds " + string.Join(" ", audio.played));
		}
		return string.Join(" | ", parts);
	}
}
