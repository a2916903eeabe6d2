// The start: builds what the scenes would hold, runs a frame, then reads lines (see README.md).
using System;
using System.Linq;
using System.Numerics;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		// Resetting static state lets repeated runs in one process, as in the tests, start clean.
		GameObject.all.Clear();
		Application.quit = false;
		PhoneAds.interstitials.Clear();
		// Tagged MainCamera so Camera.main finds it; its motion effect starts off and is printed
		// as blur.
		new GameObject("camera", typeof(Camera), typeof(AmplifyMotionEffect), typeof(AmplifyMotionCamera)) { tag = "MainCamera" }.GetComponent<AmplifyMotionEffect>().enabled = false;
		new GameObject("ads", typeof(Ads));
		new GameObject("nos", typeof(UISprite));
		var gui = new GameObject("gui", typeof(GUIManager)).GetComponent<GUIManager>();
		// Only mainMenu starts active, and the printout names the first active panel.
		gui.panels = new[] { "mainMenu", "carSelect", "levelSelect", "levelDetails" }.Select(n => new GameObject(n) { activeSelf = n == "mainMenu" }).ToArray();
		var car = new GameObject("car", typeof(Rigidbody), typeof(CarControllerV2), typeof(CarExtras));
		var extras = car.GetComponent<CarExtras>();
		extras.nos = new GameObject("flame") { activeSelf = false };
		var ground = new GameObject("ground", typeof(Collider)) { tag = "Road" };
		Engine.Frame(0.02f);
		// Stops at the end of input or once Application.Quit has been called.
		for (string line; !Application.quit && (line = Console.ReadLine()) != null; )
		{
			var frames = 1;
			// A number is seconds of play at 0.02 s a frame, so 4 gives 200 frames; every other
			// line still runs one frame.
			if (float.TryParse(line, out var seconds))
				frames = (int)Math.Round(seconds / 0.02f);
			else if (Enum.TryParse(line, out KeyCode key))
				Input.key = key;
			else if (line == "Terrain" || line == "Road")
				ground.tag = line;
			else
				foreach (var script in new MonoBehaviour[] { gui, extras })
					script.GetType().GetMethod(line)?.Invoke(script, null);
			// The key is cleared after each frame, so it reads as pressed in the first frame only.
			for (; frames > 0; frames--, Input.key = null)
				Engine.Frame(0.02f);
			// speed is the velocity along the car's forward axis.
			Console.WriteLine($"panel={gui.panels.FirstOrDefault(p => p.activeSelf)?.name} nos={GameObject.Find("nos").GetComponent<UISprite>().fillAmount:0.00} flame={extras.nos.activeSelf} speed={Vector3.Dot(car.GetComponent<Rigidbody>().velocity, car.transform.forward):0} drift={car.GetComponent<CarControllerV2>().driftMode} blur={Camera.main.GetComponent<AmplifyMotionEffect>().enabled} banner={PhoneAds.banner} interstitials={PhoneAds.interstitials.Count} url={Application.url}");
		}
	}
}
