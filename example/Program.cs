// Plays the host: starts the game at the main menu and reads typed commands, one a line (see
// README.md), printing after each what the GUI drew, the level loaded and any URL opened.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

static class Program
{
	/// <summary>
	/// Unlike GameObject.Find, this also finds inactive objects; when a name is shared, the first
	/// in Host.objects wins.
	/// </summary>
	static GameObject Named(string name) => Host.objects.FirstOrDefault(g => g.name == name) ?? throw new ArgumentException("no object named " + name);

	static void Main()
	{
		Levels.StartUp();
		Print();
		for (string line; (line = Console.ReadLine()) != null; )
		{
			// Empty entries are dropped, so extra spaces are harmless and a blank line is skipped.
			string[] a = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (a.Length == 0) continue;
			try
			{
				// rest rejoins the words after the command, for names with spaces such as
				// gamePlayScene 1.
				Obey(a, string.Join(' ', a.Skip(1)));
			}
			catch (Exception e)
			{
				// Reflection calls wrap a script's exception in TargetInvocationException, so the
				// inner message is the one shown.
				Console.WriteLine("error: " + (e.InnerException ?? e).Message);
			}
			Print();
		}
	}

	static void Obey(string[] a, string rest)
	{
		switch (a[0])
		{
			case "click":
				// The click lasts one frame: that frame's OnGUI sees it, and then Frame clears it.
				Host.Click(float.Parse(a[1]), float.Parse(a[2]));
				Levels.Run(1);
				break;
			case "key":
				Host.Key(Enum.Parse<KeyCode>(a[1]));
				Levels.Run(1);
				break;
			case "frame":
				Levels.Run(a.Length > 1 ? int.Parse(a[1]) : 1);
				break;
			case "collide":
				Named(a[1]).transform.SendMessage("OnCollisionEnter", new Collision { gameObject = Named(a[2]) });
				break;
			case "trigger":
				Named(a[1]).transform.SendMessage("OnTriggerEnter", Named(a[2]).GetComponent("Collider"));
				break;
			case "face":
				Named(a[1]).transform.forward = new Vector3(float.Parse(a[2]), float.Parse(a[3]), float.Parse(a[4]));
				break;
			case "set":
				// This picks the first component with a public field of that name; the number goes
				// through double, so an int field takes Convert's rounding, with 2.5 giving 2.
				var component = Named(a[1]).components.First(c => c.GetType().GetField(a[2]) != null);
				FieldInfo field = component.GetType().GetField(a[2]);
				field.SetValue(component, Convert.ChangeType(double.Parse(a[3]), field.FieldType));
				break;
			case "show":
				GameObject go = Named(rest);
				Console.WriteLine($"{go.name} active={go.activeSelf}");
				foreach (var c in go.components)
				{
					// Properties are limited to those declared on the component's own class, which
					// leaves out the inherited name and transform.
					var members = c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).Select(f => $"{f.Name}={Shown(f.GetValue(c))}")
						.Concat(c.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).Select(p => $"{p.Name}={p.GetValue(c)}"));
					Console.WriteLine($"  {c.GetType().Name}: {string.Join(" ", members)}");
				}
				break;
			case "prefs":
				foreach (var pref in PlayerPrefs.saved) Console.WriteLine($"{pref.Key}={pref.Value}");
				break;
			case "scene":
				Host.Load(rest);
				Levels.Run(1);
				break;
			default:
				throw new ArgumentException("unknown command " + a[0]);
		}
	}

	/// <summary>
	/// Arrays print element by element, engine objects by name, and null as empty text.
	/// </summary>
	static string Shown(object value) => value switch
	{
		Array array => "[" + string.Join(",", array.Cast<object>().Select(Shown)) + "]",
		UnityEngine.Object named => named.name,
		_ => $"{value}"
	};

	static void Print()
	{
		foreach (string drawn in GUI.drawn) Console.WriteLine("  " + drawn);
		// A level load does not clear openedURL, so a URL keeps printing once opened.
		Console.WriteLine($"level: {Application.loadedLevelName}" + (Application.openedURL == null ? "" : $"  url: {Application.openedURL}"));
	}
}
