/*
 * Drives the AR scripts through host hooks. xmgHybridTracking runs on a 64x48 capture and gets
 * frames from Host.CameraFrame, with classifier bytes copied in at chosen pixels; it is judged by
 * its pivots, the renderers it places under them and the labels it draws.
 * WireframeTrackableEventHandler hears status changes sent through ReportStatus on a
 * TrackableBehaviour. Each test builds its objects with Add or new GameObject, advances time with
 * Run and reads the results from the scene and from Host.
 */
using System;
using System.IO;
using UnityEngine;
using Vuforia;
using Xunit;

// AR marker tracking and AR card tracking.
public class ArTests : Stage
{
	xmgHybridTracking tracker;

	/// <summary>
	/// Reads the file from the Resources folder beside the program, the same folder the Resources
	/// stub reads; copied into a frame, its bytes make a marker appear at that pixel.
	/// </summary>
	static byte[] Classifier(int id) => File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "Resources", "classifier" + id + ".bytes"));

	/// <summary>
	/// Starts disabled, so an enabled renderer later shows that the tracker switched it on.
	/// </summary>
	static Renderer Shape(string name)
	{
		var shape = new GameObject(name).AddComponent<MeshRenderer>();
		shape.enabled = false;
		return shape;
	}

	/// <summary>
	/// Frames must be 64 * 48 * 4 bytes to match this capture size; the 0.2 s run lets the tracker
	/// start before any frame is sent.
	/// </summary>
	void Tracker(bool mirror = true, bool frontal = false)
	{
		tracker = Add<xmgHybridTracking>();
		tracker.MirrorVideo = mirror;
		tracker.UseFrontal = frontal;
		tracker.CaptureWidth = 64;
		tracker.CaptureHeight = 48;
		Run(0.2f);
	}

	[Fact]
	public void MarkersInTheFramePlaceTheirObjectsMirroredAndShowThem()
	{
		Renderer cg1 = Shape("CGobject1"), cg2 = Shape("CGobject2");
		Tracker();
		var frame = new byte[64 * 48 * 4];
		// Byte offset of row 5, column 10: (5 * 64 + 10) * 4 = 1320, at four bytes a pixel.
		Classifier(0).CopyTo(frame, (5 * 64 + 10) * 4);
		Classifier(1).CopyTo(frame, (20 * 64 + 30) * 4);

		Host.CameraFrame(frame);
		Run(0.1f);

		GameObject pivot1 = GameObject.Find("Pivot1"), pivot2 = GameObject.Find("Pivot2");
		Assert.Same(pivot1.transform, cg1.transform.parent);
		Assert.Same(pivot2.transform, cg2.transform.parent);
		// Mirrored video negates the column: column 10, row 5 gives (-10, 5, 0).
		Assert.Equal(new Vector3(-10, 5, 0), pivot1.transform.position);
		Assert.Equal(new Vector3(-30, 20, 0), pivot2.transform.position);
		Assert.True(cg1.enabled);
		Assert.True(cg2.enabled);
		Assert.Contains("Protection Alert - Please reload the plugin", Host.Labels);
		Assert.Contains("Screen: 1280x720 - 64x48", Host.Labels);

		// An all-zero frame holds no marker, so both objects are hidden again.
		Host.CameraFrame(new byte[frame.Length]);
		Run(0.1f);
		Assert.False(cg1.enabled);
		Assert.False(cg2.enabled);

		// Switched off, the tracker hears OnDisable from the engine and removes its pivots.
		tracker.enabled = false;
		Run(0.1f);
		Assert.True(pivot1 == null);
		// Destroying the pivot also took the object placed under it.
		Assert.True(cg2.gameObject == null);
	}

	[Fact]
	public void UnmirroredFrontCameraKeepsTheMarkersSide()
	{
		Shape("CGobject1");
		Tracker(false, true);
		Assert.True(tracker.GetComponent<xmgWebCamTexture>().UseFrontal);
		var frame = new byte[64 * 48 * 4];
		Classifier(0).CopyTo(frame, (7 * 64 + 3) * 4);

		Host.CameraFrame(frame);
		Run(0.1f);

		// Without mirroring the column keeps its sign: offset (7 * 64 + 3) * 4 gives (3, 7, 0).
		Assert.Equal(new Vector3(3, 7, 0), GameObject.Find("Pivot1").transform.position);
	}

	[Fact]
	public void RefusedCameraCreatesNothing()
	{
		Host.CameraAllowed = false;
		Tracker();

		Host.CameraFrame(new byte[64 * 48 * 4]);
		Run(0.2f);

		// With the camera refused, no capture component is added and no pivot is built.
		Assert.Null(tracker.GetComponent<xmgWebCamTexture>());
		Assert.Null(GameObject.Find("Pivot1"));
		Assert.Equal(new[] { "" }, Host.Labels);

		// Switched off, it releases the tracker without a capture or pivots to release.
		tracker.enabled = false;
		Assert.Equal(new[] { "quiting" }, Host.Log);
	}

	// A card with a renderer on a child and a collider and a wireframe on an inactive child, all off.
	static GameObject Card(bool trackable)
	{
		var carta = new GameObject("carta");
		if (trackable)
		{
			carta.AddComponent<TrackableBehaviour>().TrackableName = "dragon";
		}
		carta.AddComponent<WireframeTrackableEventHandler>();
		var visivel = new GameObject("visivel");
		var escondido = new GameObject("escondido");
		visivel.transform.parent = carta.transform;
		escondido.transform.parent = carta.transform;
		// The inactive child is reached only because Parts also searches inactive objects.
		escondido.SetActive(false);
		visivel.AddComponent<MeshRenderer>().enabled = false;
		escondido.AddComponent<Collider>().enabled = false;
		escondido.AddComponent<WireframeBehaviour>().enabled = false;
		Run(0.1f);
		return carta;
	}

	static bool[] Parts(GameObject carta) => new[]
	{
		carta.GetComponentsInChildren<Renderer>(true)[0].enabled,
		carta.GetComponentsInChildren<Collider>(true)[0].enabled,
		carta.GetComponentsInChildren<WireframeBehaviour>(true)[0].enabled,
	};

	[Fact]
	public void TrackedCardSwitchesOnEverythingUnderItAndLostSwitchesItOff()
	{
		GameObject carta = Card(true);
		var alvo = carta.GetComponent<TrackableBehaviour>();

		// TRACKED switches on the renderer, the collider and the wireframe, and the log names the
		// trackable.
		alvo.ReportStatus(TrackableBehaviour.Status.TRACKED);
		Assert.Equal(new[] { true, true, true }, Parts(carta));
		Assert.Contains("Trackable dragon found", Host.Log);

		alvo.ReportStatus(TrackableBehaviour.Status.NOT_FOUND);
		Assert.Equal(new[] { false, false, false }, Parts(carta));

		// DETECTED counts as found, just as TRACKED does.
		alvo.ReportStatus(TrackableBehaviour.Status.DETECTED);
		Assert.Equal(new[] { true, true, true }, Parts(carta));
	}

	[Fact]
	public void CardWithoutATrackableKeepsItsChildren()
	{
		GameObject carta = Card(false);
		var outro = new GameObject("outro").AddComponent<TrackableBehaviour>();
		Run(0.1f);

		// A trackable on another object does not reach this card's handler.
		outro.ReportStatus(TrackableBehaviour.Status.TRACKED);

		Assert.Equal(new[] { false, false, false }, Parts(carta));
		Assert.Empty(Host.Log);
	}
}
