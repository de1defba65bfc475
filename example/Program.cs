// Does the engine's part: builds the scene, calls Start once, then runs one frame for each line of standard input.
using System;
using UnityEngine;

public class Program {
	public CameraRotation cameraRotation = new CameraRotation();
	public FixSize fixSize = new FixSize();
	public Rotate rotate = new Rotate();
	/// <summary>
	/// Holds the previous frame's touch, or null when there was none, so the first frame of a touch
	/// gets a zero delta.
	/// </summary>
	private Vector2? lastTouch;

	public Program() {
		Screen.width = 1280;
		Screen.height = 720;
		rotate.Open = new AnimationClip { name = "Open", length = 2 };
		rotate.objects = new Transform[2];
		rotate.pivot = new Transform[2];
		rotate._rotationSpeed = new float[2];
		for (int i = 0; i < 2; i++) {
			// Parents sit at x 0 and 4, with each pivot 1 further on z. Frame reads back the Open
			// clip registered here by name.
			rotate.objects[i] = new Transform { parent = new Transform { position = new Vector3(i * 4, 0, 0) }, animation = new Animation() };
			rotate.objects[i].animation.AddClip(rotate.Open, "Open");
			rotate.pivot[i] = new Transform { position = new Vector3(i * 4, 0, 1) };
		}
		foreach (MonoBehaviour script in Scripts)
			script.SendMessage("Start");
	}

	/// <summary>
	/// Start and Update reach the scripts in the order given here.
	/// </summary>
	private MonoBehaviour[] Scripts { get { return new MonoBehaviour[] { cameraRotation, fixSize, rotate }; } }

	public string Frame(string line) {
		Vector2? touch = null;
		// Cleared every frame, so a press holds for only its own line.
		GUI.pointer = null;
		// A line holds ';'-separated commands such as "tilt LandscapeLeft; touch 100 120". Unknown
		// words are skipped, and a later touch in the same line replaces an earlier one.
		foreach (string part in line.Split(';')) {
			string[] words = part.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				continue;
			if (words[0] == "tilt")
				Input.deviceOrientation = Enum.Parse<DeviceOrientation>(words[1]);
			else if (words[0] == "touch")
				touch = new Vector2(float.Parse(words[1]), float.Parse(words[2]));
			else if (words[0] == "press")
				GUI.pointer = new Vector2(float.Parse(words[1]), float.Parse(words[2]));
		}
		// A touch at (90, 100) after one at (100, 100) gives a delta of (-10, 0).
		Input.touches = touch is Vector2 t ? new[] { new Touch { position = t, deltaPosition = lastTouch is Vector2 last ? t - last : new Vector2() } } : new Touch[0];
		lastTouch = touch;
		Time.deltaTime = 0.1f;

		foreach (MonoBehaviour script in Scripts)
			script.SendMessage("Update");
		string state = $"{Screen.orientation} scale {fixSize.transform.localScale} {rotate.Swipe}";
		foreach (Transform o in rotate.objects) {
			AnimationState open = o.animation["Open"];
			if (open.enabled)
				open.time = Math.Clamp(open.time + open.speed * Time.deltaTime, 0, open.length);
			state += $" | parent {o.parent.position} Open {open.time:F2} speed {open.speed} weight {open.weight}";
		}
		// OnGUI runs after Update and after the state is read, so a press changes the scale only
		// in the next frame.
		fixSize.SendMessage("OnGUI");
		return state;
	}

	static void Main() {
		Program program = new Program();
		string line;
		while ((line = Console.ReadLine()) != null)
			Console.WriteLine(program.Frame(line));
	}
}
