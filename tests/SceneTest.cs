using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts on an empty scene, in a temporary working folder, with what the scripts print captured.
public abstract class SceneTest
{
	static readonly string Folder = Directory.CreateTempSubdirectory().FullName;
	protected readonly StringWriter Output = new StringWriter();

	protected SceneTest()
	{
		Directory.SetCurrentDirectory(Folder);
		Time.captureFramerate = 0;
		Application.LoadLevel(0);
		EngineHost.Play(1);
		Console.SetOut(Output);
	}

	protected static GameObject Make(string name, bool active = true)
	{
		GameObject made = new GameObject(name);
		made.SetActive(active);
		return made;
	}

	// A component whose Inspector fields are set before its Awake runs, as a scene loads it.
	protected static T Load<T>(Action<T> inspector) where T : Component, new()
	{
		GameObject on = Make(typeof(T).Name, false);
		T component = on.AddComponent<T>();
		inspector(component);
		on.SetActive(true);
		return component;
	}

	protected static void Seconds(float seconds)
	{
		EngineHost.Play((int)Math.Round(seconds * 60));
	}
}
