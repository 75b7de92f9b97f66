// The start. Unity can't run here, so this plays its part for one scene. Each argument is one
// object: its components joined by + (scripts from src/ and the stand-in components a scene puts
// beside them, such as MeshRenderer, Collider or TrackableBehaviour), named NAME=A+B or after its
// first component; each script's empty references are filled (Scene). Lines read from standard
// input:
//   a public method's name      presses that button on the first script that has it; the words
//                               after it are its arguments (numbers, text or an enum's names)
//   wait N                      lets N seconds of frames pass
//   OnMouseDown, OnTriggerStay usuario ...
//                               sends that message, with a collider of that tag, to the objects
//   gps LAT LON, tilt X         set the device's GPS position and tilt
//   pref KEY VALUE              sets a saved value that a scene outside src/ would have written
//   set OBJECT.FIELD VALUE      plays the Inspector: a public field of the object's components (a
//                               number, text, true/false; a Text's or InputField's text; a
//                               GameObject's on/off), or the object's own tag, active or position
//                               X Y Z. OBJECT is an object's name or a script's on one; any
//                               script's for a static field
//   get OBJECT.FIELD            prints that value
//   destroy NAME                removes that object
//   camera FILE, camera refused puts FILE's bytes before the webcam as the next frame; refuses it
// pref, set and camera refused lines before any other line are the setup, applied before Start.
// Then Start and the frames run through the engine stand-in, one frame of 0.1 s after each line,
// and after each it prints what changed on the screen, in the scene and in the saved values.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

const float Step = 0.1f;
Type[] types = typeof(gerenciador).Assembly.GetTypes().Concat(typeof(Vuforia.TrackableBehaviour).Assembly.GetTypes())
	.Where(t => typeof(Component).IsAssignableFrom(t)).ToArray();
var placed = new List<Component>();
foreach (string arg in args)
{
	string[] named = arg.Split('=', 2);
	string[] parts = named[^1].Split('+');
	Type[] components = parts.Select(part => types.FirstOrDefault(t => t.Name == part)).ToArray();
	if (components.Contains(null))
	{
		Console.Error.WriteLine("no script or component named " + parts[Array.IndexOf(components, null)]);
		return 1;
	}
	placed.AddRange(Scene.Add(named.Length > 1 ? named[0] : parts[0], components));
}
List<MonoBehaviour> scripts = placed.OfType<MonoBehaviour>().ToList();

// The objects made for a message's collider, left out of the report.
var contacts = new HashSet<GameObject>();
// What the last report saw: each object's on/off and pose, each switch and image, the saved
// values and the screen.
var shown = new Dictionary<GameObject, bool>();
var poses = new Dictionary<GameObject, string>();
var switches = new Dictionary<Component, bool>();
var images = new Dictionary<Image, Sprite>();
var known = new Dictionary<string, object>();
ScreenOrientation screen = 0;
bool started = false;

string line;
while ((line = Console.ReadLine()) != null)
{
	string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (words.Length == 0)
	{
		continue;
	}
	bool setup = !started && (words[0] == "pref" || words[0] == "set" || line.Trim() == "camera refused");
	if (!started && !setup)
	{
		Begin();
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
	if (!setup)
	{
		Host.Frame(Step);
		Report();
	}
}
if (!started)
{
	Begin();
}
return 0;

// The scene starts after the setup. The first report lists every object that is on.
void Begin()
{
	started = true;
	foreach (GameObject g in Host.Objects)
	{
		Record(g);
		shown[g] = false;
	}
	foreach (KeyValuePair<string, object> pair in Host.Saved)
	{
		known[pair.Key] = pair.Value;
	}
	screen = Screen.orientation;
	Host.Frame(Step);
	Report();
}

void Do(string[] words)
{
	float Number(int i) => float.Parse(words[i], CultureInfo.InvariantCulture);
	string Rest(int i) => string.Join(" ", words.Skip(i));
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
				PlayerPrefs.SetString(words[1], Rest(2));
			}
			known[words[1]] = Host.Saved[words[1]];
			return;
		case "set":
			(Type type, Func<object> get, Action<object> set) = Member(words[1]);
			if (get() is Text text)
			{
				text.text = Rest(2);
			}
			else if (get() is InputField field)
			{
				field.text = Rest(2);
			}
			else if (type == typeof(GameObject))
			{
				((GameObject)get()).SetActive(Value(typeof(bool), words[2]) is true);
			}
			else
			{
				set(type == typeof(Vector3) ? new Vector3(Number(2), Number(3), Number(4)) : Value(type, Rest(2)));
			}
			return;
		case "get":
			Console.WriteLine("  " + words[1] + " = " + Show(Member(words[1]).get()));
			return;
		case "destroy":
			UnityEngine.Object.Destroy(Named(words[1]) ?? throw new ArgumentException("no object named " + words[1]));
			return;
		case "camera":
			if (words[1] == "refused")
			{
				Host.CameraAllowed = false;
			}
			else
			{
				Host.CameraFrame(File.ReadAllBytes(Rest(1)));
			}
			return;
	}
	foreach (MonoBehaviour script in scripts)
	{
		MethodInfo button = script.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
			.FirstOrDefault(m => m.Name == words[0] && m.GetParameters().Length == words.Length - 1);
		if (button != null)
		{
			button.Invoke(script, button.GetParameters().Select((p, i) => Value(p.ParameterType, words[i + 1])).ToArray());
			return;
		}
	}
	Collider other = null;
	if (words.Length > 1)
	{
		var contact = new GameObject("other") { tag = words[1] };
		contacts.Add(contact);
		other = contact.AddComponent<Collider>();
	}
	if (!scripts.Any(s => s.GetType().GetMethod(words[0], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) != null))
	{
		Console.WriteLine("  no button or message named " + words[0]);
	}
	foreach (GameObject g in scripts.Select(s => s.gameObject).Distinct())
	{
		g.SendMessage(words[0], other);
	}
}

GameObject Named(string name) => Host.Objects.FirstOrDefault(g => g.name == name && !contacts.Contains(g));

// OBJECT.FIELD: a public field or property of the script named OBJECT, of the components of the
// object named OBJECT, or a static one of any script; else the object's own tag, active or position.
(Type type, Func<object> get, Action<object> set) Member(string path)
{
	string[] names = path.Split('.', 2);
	GameObject g = Named(names[0]) ?? placed.FirstOrDefault(c => c.GetType().Name == names[0])?.gameObject;
	IEnumerable<object> owners = placed.Where(c => c.GetType().Name == names[0]);
	if (g != null)
	{
		owners = owners.Concat(Components(g));
	}
	foreach (object owner in owners.Append(types.FirstOrDefault(t => t.Name == names[0])).Where(o => o != null))
	{
		Type type = owner as Type ?? owner.GetType();
		object target = owner is Type ? null : owner;
		FieldInfo field = type.GetField(names[1], BindingFlags.Public | (target == null ? BindingFlags.Static : BindingFlags.Static | BindingFlags.Instance));
		if (field != null)
		{
			return (field.FieldType, () => field.GetValue(target), v => field.SetValue(target, v));
		}
		PropertyInfo property = target == null ? null : type.GetProperty(names[1], BindingFlags.Public | BindingFlags.Instance);
		if (property != null && property.CanWrite)
		{
			return (property.PropertyType, () => property.GetValue(target), v => property.SetValue(target, v));
		}
	}
	return (g, names[1]) switch
	{
		(null, _) => throw new ArgumentException("no object or script named " + names[0]),
		(_, "tag") => (typeof(string), () => g.tag, v => g.tag = (string)v),
		(_, "active") => (typeof(bool), () => g.activeSelf, v => g.SetActive((bool)v)),
		(_, "position") => (typeof(Vector3), () => g.transform.position, v => g.transform.position = (Vector3)v),
		_ => throw new ArgumentException(names[0] + " has no field " + names[1]),
	};
}

// A typed word: a number, true/false (or on/off), an enum's name, or text.
static object Value(Type type, string word) => type == typeof(bool) ? word is "true" or "on"
	: type.IsEnum ? Enum.Parse(type, word)
	: Convert.ChangeType(word, type, CultureInfo.InvariantCulture);

static string Show(object value) => value switch
{
	null => "none",
	string s => "\"" + s + "\"",
	bool b => b ? "true" : "false",
	float f => Round(f),
	Vector3 v => "(" + Round(v.x) + ", " + Round(v.y) + ", " + Round(v.z) + ")",
	Text t => Show(t.text),
	InputField t => Show(t.text),
	GameObject g => g.activeSelf ? "on" : "off",
	UnityEngine.Object o => o.name,
	_ => Convert.ToString(value, CultureInfo.InvariantCulture),
};

// Two decimals at most; adding 0.0 turns -0 into 0.
static string Round(double value) => (Math.Round(value, 2) + 0.0).ToString(CultureInfo.InvariantCulture);

static string Pose(GameObject g) => Show(g.transform.position) + " yaw " + Math.Round(g.transform.rotation.eulerAngles.y) % 360;

static IEnumerable<Component> Components(GameObject g) => g.GetComponentsInChildren<Component>(true).Where(c => c.gameObject == g);

static bool? Switch(Component c) => c switch
{
	Behaviour b => b.enabled,
	Renderer r => r.enabled,
	Collider k => k.enabled,
	_ => null,
};

// Takes an object's state as the report has seen it.
void Record(GameObject g)
{
	shown[g] = g.activeSelf;
	poses[g] = Pose(g);
	foreach (Component c in Components(g))
	{
		if (Switch(c) is bool on)
		{
			switches[c] = on;
		}
		if (c is Image image)
		{
			images[image] = image.sprite;
		}
	}
}

void Print(string label, IEnumerable<string> items)
{
	if (items.Any())
	{
		Console.WriteLine("  " + label + ": " + string.Join(", ", items));
	}
}

void Report()
{
	var texts = UnityEngine.Object.FindObjectsOfType(typeof(Text)).Cast<Text>().Select(t => t.gameObject.name + " \"" + t.text + "\"");
	Console.WriteLine("  texts: " + string.Join(", ", texts));
	List<GameObject> objects = Host.Objects.Where(g => !contacts.Contains(g)).ToList();
	List<GameObject> appeared = objects.Where(g => !poses.ContainsKey(g)).ToList();
	List<GameObject> removed = poses.Keys.Where(g => !g).ToList();
	appeared.ForEach(Record);
	removed.ForEach(g => poses.Remove(g));
	List<GameObject> switched = objects.Where(g => shown[g] != g.activeSelf).ToList();
	Print("on", switched.Where(g => g.activeSelf).Select(g => g.name));
	Print("off", switched.Where(g => !g.activeSelf).Select(g => g.name));
	Print("new", appeared.Select(g => g.name + " " + Show(g.transform.position)));
	Print("removed", removed.Select(g => g.name));
	Print("moved", objects.Where(g => poses[g] != Pose(g)).Select(g => g.name + " " + Pose(g)).ToList());
	var changed = objects.SelectMany(Components).Where(c => switches.TryGetValue(c, out bool on) && on != Switch(c)).ToList();
	Print("enabled", changed.Where(c => Switch(c) == true).Select(c => c.gameObject.name + "." + c.GetType().Name));
	Print("disabled", changed.Where(c => Switch(c) == false).Select(c => c.gameObject.name + "." + c.GetType().Name));
	Print("images", objects.SelectMany(Components).OfType<Image>()
		.Where(i => images.TryGetValue(i, out Sprite sprite) && !ReferenceEquals(sprite, i.sprite)).Select(i => i.gameObject.name + " " + Show(i.sprite)).ToList());
	Print("saved", Host.Saved.Where(p => !known.TryGetValue(p.Key, out object value) || !value.Equals(p.Value)).Select(p => p.Key + " " + Show(p.Value)).ToList());
	foreach (KeyValuePair<string, object> pair in Host.Saved)
	{
		known[pair.Key] = pair.Value;
	}
	objects.ForEach(Record);
	if (Screen.orientation != screen)
	{
		screen = Screen.orientation;
		Console.WriteLine("  screen: " + screen);
	}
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
