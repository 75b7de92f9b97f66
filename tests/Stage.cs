using System;
using UnityEngine;
using Xunit;

// The engine stand-in is one static scene, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty scene and no saved values, puts the scripts on objects as a scene
/// does (Scene, shared with the example) and drives them as Unity would: frames, buttons, messages.
/// </summary>
public abstract class Stage
{
	protected Stage() => Host.Reset();

	protected static T Add<T>() where T : MonoBehaviour => Scene.Add<T>();

	protected static void Run(float seconds)
	{
		for (int i = (int)Math.Round(seconds / 0.1f); i > 0; i--)
		{
			Host.Frame(0.1f);
		}
	}

	protected static Collider Contact(string tag) => new GameObject("other") { tag = tag }.AddComponent<Collider>();
}
