// The start. Unity can't run here, so this plays its part for one scene: each script named on the
// command line is put on an object with its references filled (Scene), then Start and the frames
// run through the engine stand-in, one frame of 0.1 s after each line read from standard input:
//   a public method's name      presses that button on the first script that has it
//   wait N                      lets N seconds of frames pass
//   OnMouseDown, OnTriggerStay usuario ...
//                               sends that message, with a collider of that tag, to the scripts
//   gps LAT LON, tilt X         set the device's GPS position and tilt
//   pref KEY VALUE              sets a saved value that a scene outside src/ would have written
// After each line it prints what the screen shows.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

const float Step = 0.1f;
Type[] types = typeof(gerenciador).Assembly.GetTypes().Concat(typeof(Vuforia.TrackableBehaviour).Assembly.GetTypes()).ToArray();
var scripts = new List<MonoBehaviour>();
foreach (string name in args)
{
	Type script = types.FirstOrDefault(t => t.Name == name && typeof(MonoBehaviour).IsAssignableFrom(t));
	if (script == null)
	{
		Console.Error.WriteLine("no script named " + name);
		return 1;
	}
	scripts.Add(Scene.Add(script));
}
// The first report lists every object that is on.
var shown = Scene.Made.ToDictionary(g => g, g => false);
Host.Frame(Step);
Report();

string line;
while ((line = Console.ReadLine()) != null)
{
	string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (words.Length == 0)
	{
		continue;
	}
	Console.WriteLine("> " + line);
	try
	{
		Do(words);
	}
	catch (Exception e)
	{
		Console.WriteLine("  error: " + (e.InnerException ?? e).Message);
	}
	Host.Frame(Step);
	Report();
}
return 0;

void Do(string[] words)
{
	float Number(int i) => float.Parse(words[i], CultureInfo.InvariantCulture);
	switch (words[0])
	{
		case "wait":
			for (int i = (int)Math.Round(Number(1) / Step); i > 0; i--)
			{
				Host.Frame(Step);
			}
			return;
		case "gps":
			Input.location.lastData = new LocationInfo { latitude = Number(1), longitude = Number(2) };
			return;
		case "tilt":
			Input.acceleration = new Vector3(Number(1), 0, 0);
			return;
		case "pref":
			if (int.TryParse(words[2], out int value))
			{
				PlayerPrefs.SetInt(words[1], value);
			}
			else
			{
				PlayerPrefs.SetString(words[1], string.Join(" ", words.Skip(2)));
			}
			return;
	}
	foreach (MonoBehaviour script in scripts)
	{
		MethodInfo button = script.GetType().GetMethod(words[0], BindingFlags.Public | BindingFlags.Instance, Type.EmptyTypes);
		if (button != null)
		{
			button.Invoke(script, null);
			return;
		}
	}
	Collider other = null;
	if (words.Length > 1)
	{
		other = new GameObject("other") { tag = words[1] }.AddComponent<Collider>();
	}
	if (!scripts.Any(s => s.GetType().GetMethod(words[0], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) != null))
	{
		Console.WriteLine("  no button or message named " + words[0]);
	}
	foreach (MonoBehaviour script in scripts)
	{
		script.gameObject.SendMessage(words[0], other);
	}
}

void Report()
{
	var texts = UnityEngine.Object.FindObjectsOfType(typeof(Text)).Cast<Text>().Select(t => t.gameObject.name + " \"" + t.text + "\"");
	Console.WriteLine("  texts: " + string.Join(", ", texts));
	var switched = Scene.Made.Where(g => shown[g] != g.activeSelf).ToList();
	foreach (bool on in new[] { true, false })
	{
		if (switched.Any(g => g.activeSelf == on))
		{
			Console.WriteLine((on ? "  on: " : "  off: ") + string.Join(", ", switched.Where(g => g.activeSelf == on).Select(g => g.name)));
		}
	}
	switched.ForEach(g => shown[g] = g.activeSelf);
	foreach (string played in Host.Played.Distinct())
	{
		Console.WriteLine("  played: " + played);
	}
	foreach (string label in Host.Labels)
	{
		Console.WriteLine("  label: " + label);
	}
	foreach (string logged in Host.Log)
	{
		Console.WriteLine("  log: " + logged?.Split('\n')[0]);
	}
	if (Host.SceneAsked != null)
	{
		Console.WriteLine("  scene asked: " + Host.SceneAsked);
	}
	Host.Played.Clear();
	Host.Log.Clear();
	Host.SceneAsked = null;
}
