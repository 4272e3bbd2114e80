// The program's start: plays Unity's part for the game's scripts. It builds the scenes, loads scene
// 0, then reads one command a line from standard input and plays frames between them:
//   <object> <Method>   a click: calls that public method on the object's components
//   <object> show|hide  SetActive, as a button's wiring or the gameplay that ends a level does
//   wait <n>            plays n frames (0.02 s each)
//   focus off|on        the app loses or gets the focus
//   look                prints the active objects, with their texts and bars
// At the end of input PlayerPrefs are saved to the file named by the first argument, if any.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

PlayerPrefs.Load(args.Length > 0 ? args[0] : null);
Scenes.Register();
SceneManager.LoadScene(0);
// The first frame loads the scene, the second starts its scripts.
Engine.Frame();
Engine.Frame();
string line;
while ((line = Console.ReadLine()) != null)
{
	string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (words.Length == 0 || words[0].StartsWith("#"))
	{
		continue;
	}
	Console.WriteLine("> " + line.Trim());
	try
	{
		Run(words);
	}
	catch (Exception e)
	{
		Console.WriteLine("exception: " + e.Message);
	}
}
PlayerPrefs.Save();

static void Run(string[] words)
{
	string what = words.Length > 1 ? words[1] : "";
	if (words[0] == "look")
	{
		foreach (GameObject go in Engine.Objects)
		{
			if (go.transform.parent == null)
			{
				Look(go, "");
			}
		}
		return;
	}
	if (words[0] == "wait" && int.TryParse(what, out int frames))
	{
		for (int i = 0; i < frames; i++)
		{
			Engine.Frame();
		}
		return;
	}
	if (words[0] == "focus" && (what == "on" || what == "off"))
	{
		Engine.Focus(what == "on");
		Engine.Frame();
		return;
	}
	GameObject target = Scenes.Find(words[0]);
	if (target == null)
	{
		Console.WriteLine("no object named " + words[0]);
		return;
	}
	if (what == "show" || what == "hide")
	{
		target.SetActive(what == "show");
		Engine.Frame();
		return;
	}
	bool clicked = false;
	foreach (MonoBehaviour behaviour in target.GetComponents<MonoBehaviour>())
	{
		MethodInfo method = behaviour.GetType().GetMethod(what, BindingFlags.Public | BindingFlags.Instance, Type.EmptyTypes);
		if (method != null)
		{
			clicked = true;
			try
			{
				method.Invoke(behaviour, null);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}
	}
	if (!clicked)
	{
		Console.WriteLine(words[0] + " has no method " + what);
		return;
	}
	Engine.Frame();
}

static void Look(GameObject go, string indent)
{
	if (!go.activeSelf)
	{
		return;
	}
	string shown = indent + go.name;
	Text text = go.GetComponent<Text>();
	if (text)
	{
		shown += " \"" + text.text + "\"";
	}
	Image image = go.GetComponent<Image>();
	if (image)
	{
		shown += (image.enabled ? " image" : " image off") + ", fill " + image.fillAmount.ToString("0.00");
	}
	Renderer renderer = go.GetComponent<Renderer>();
	if (renderer)
	{
		shown += renderer.enabled ? " drawn" : " culled";
	}
	Console.WriteLine(shown);
	for (int i = 0; i < go.transform.childCount; i++)
	{
		Look(go.transform.GetChild(i).gameObject, indent + "  ");
	}
}
