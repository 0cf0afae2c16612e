// The player: the engine's host part on the console. It gives the build settings, makes the first
// scene's music object, then plays the commands read from standard input, one frame after each.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
	/// <summary>The script of the loaded scene, whose public methods the buttons call.</summary>
	static MonoBehaviour script;

	static void Main()
	{
		Engine.Scenes = new[] { "LoadingScene" }.Concat(Enumerable.Range(1, 10).Select(i => "Scene_" + i)).ToArray();
		Engine.BuildScene = scene =>
		{
			Console.WriteLine("== " + scene);
			var holder = new GameObject(scene == "Scene_6" ? "Scene__6" : scene);
			script = (MonoBehaviour)holder.AddComponent(typeof(LoadingScene).Assembly.GetType(scene));
		};
		var music = new GameObject("BgSound");
		music.AddComponent<BgSoundScript>();
		music.AddComponent<AudioSource>().Play();
		Application.LoadLevel(1);
		Step(null);
		for (string line; (line = Console.ReadLine()) != null;)
		{
			try
			{
				Run(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
			}
			catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException)
			{
				Console.WriteLine("cannot read: " + line);
			}
		}
	}

	/// <summary>A NAME may hold spaces; the other words are the last on the line.</summary>
	static void Run(string[] words)
	{
		if (words.Length == 0)
			return;
		int tail = words[0] == "drag" ? 2 : words[0] == "click" || words[0] == "item" ? 1 : 0;
		string name = string.Join(" ", words[1..^tail]);
		switch (words[0])
		{
			case "load":
				Step(() =>
				{
					if (int.TryParse(name, out int index))
						Application.LoadLevel(index);
					else
						Application.LoadLevel(name);
				});
				break;
			case "click":
				Step(() => Click(name, words[^1]));
				break;
			case "item":
				Step(() => Item(name, words[^1]));
				break;
			case "drag":
				DragItem(name, Number(words[^2]), Number(words[^1]));
				break;
			case "key":
				Engine.Key = Enum.Parse<KeyCode>(words[1]);
				Step(null);
				break;
			case "wait":
				for (int frames = (int)Math.Round(Number(words[1]) * 60); frames > 0; frames--)
					Step(null);
				break;
			case "show":
				Step(() => Show(name));
				break;
			default:
				throw new FormatException();
		}
	}

	static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

	/// <summary>Runs a frame with the input; a script's exception is printed and the game goes on.</summary>
	static void Step(Action input)
	{
		try
		{
			Engine.Frame(() =>
			{
				try
				{
					input?.Invoke();
				}
				catch (Exception e)
				{
					Console.WriteLine("exception: " + e);
				}
			});
		}
		catch (Exception e)
		{
			Console.WriteLine("exception: " + e);
		}
	}

	/// <summary>A tap on a UI button whose onClick calls a public method of the scene's script.</summary>
	static void Click(string button, string method)
	{
		GameObject target = GameObject.Find(button);
		MethodInfo handler = script.GetType().GetMethod(method, Type.EmptyTypes);
		if (target == null)
			Console.WriteLine($"{button} is not active: the tap is ignored");
		else if (!target.GetComponent<Button>().enabled)
			Console.WriteLine($"{button} is disabled: the tap is ignored");
		else if (handler == null)
			Console.WriteLine($"{script.name} has no public method {method}");
		else
			handler.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
	}

	/// <summary>Makes the object a draggable item (GetComponent adds Drag) with the tag.</summary>
	static void Item(string name, string tag)
	{
		GameObject item = GameObject.Find(name);
		if (item == null)
			Console.WriteLine($"{name} is not active");
		else
			item.GetComponent<Drag>().tag = tag;
	}

	/// <summary>
	/// Mouse down on the item, drag to world (x, y), one frame, release: each goes to the scripts
	/// still on it, only while it has an enabled BoxCollider.
	/// </summary>
	static void DragItem(string name, float x, float y)
	{
		GameObject item = GameObject.Find(name);
		bool Grabbable() => item != null && item.GetComponents<BoxCollider>().Any(c => c.enabled);
		Step(() =>
		{
			if (!Grabbable())
			{
				Console.WriteLine($"{name} cannot be grabbed");
				return;
			}
			Input.mousePosition = item.transform.position;
			item.SendMessage("OnMouseDown");
			Input.mousePosition = new Vector3(x, y, 0);
			if (Grabbable())
				item.SendMessage("OnMouseDrag");
		});
		Step(() =>
		{
			if (Grabbable())
				item.SendMessage("OnMouseUp");
		});
	}

	/// <summary>Each object of that name, active or not, and its components' state.</summary>
	static void Show(string name)
	{
		foreach (GameObject o in Engine.Objects.Where(o => o.name == name).ToArray())
		{
			Transform t = o.transform;
			Console.WriteLine($"{name}: active {o.activeSelf}, position {t.position}, local {t.localPosition}, rotation z {t.localEulerAngles.z:0.00}, tag {o.tag}, parent {t.parent?.name ?? "none"}");
			foreach (Component c in o.GetComponents<Component>().Where(c => !(c is Transform)))
				Console.WriteLine($"  {c.GetType().Name}" + (c is Behaviour b ? $" enabled {b.enabled}" : "")
					+ (c is AudioSource a ? $" playing {a.isPlaying}" : "") + (c is ParticleSystem p ? $" playing {p.isPlaying}" : "")
					+ (c is Image i ? $" fill {i.fillAmount:0.00}" : ""));
		}
	}
}
