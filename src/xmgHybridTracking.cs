/*
 * Runs marker tracking on live webcam frames through a native library and moves two scene objects
 * onto the detected markers. The Start coroutine asks for camera permission, builds the capture
 * component, then initializes the library and loads every TextAsset classifier. After that, each
 * Update runs detection on the newest frame, hides both pivots, and re-shows and repositions the
 * pivot for each marker ID reported. OnDisable frees the native side, the capture plane and the
 * pivots.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Runtime.InteropServices;

public class xmgHybridTracking : MonoBehaviour 
{
	/// <summary>
	/// These entry points all act on one native tracker: Initialize must run before Detect, and
	/// GetNumber and GetInfoForUnity read the results of the latest Detect.
	/// </summary>
	[DllImport ( "xzimg-Hybrid-Free")]
	private static extern bool xzimgHybridInitialize(int iCaptureWidth, int iCaptureHeight, int iProcessingWidth, int iProcessingHeight, float fFOV);

	[DllImport ( "xzimg-Hybrid-Free")]
	private static extern void xzimgHybridRelease();

	[DllImport ( "xzimg-Hybrid-Free")]
	private static extern bool xzimgHybridLoadClassifier(ref byte bytesData, int iLength);

	[DllImport ( "xzimg-Hybrid-Free" )]
	private static extern bool xzimgHybridDetect([In, Out] ref xmgImage imageIn, bool useFilter, int filterStrenght);

	[DllImport ( "xzimg-Hybrid-Free" )]
	private static extern int xzimgHybridGetNumber();

	[DllImport ( "xzimg-Hybrid-Free" )]
	private static extern void xzimgHybridGetInfoForUnity( int iId, [In, Out] ref xmgMarkerInfo markerInfo );

	[DllImport ( "xzimg-Hybrid-Free" )]
	private static extern bool xzimgHybridGetProtectionAlert();

	/// <summary>
	/// Capture size goes to the capture component; processing size goes only to the native
	/// initializer.
	/// </summary>
	public int CaptureWidth = 640;
	public int CaptureHeight = 480;
	public int ProcessingWidth = 320;
	public int ProcessingHeight = 240;
	public bool MirrorVideo = true;
	public float CameraFOVX = 45.0f;
	public bool UseFrontal = false;
	/// <summary>
	/// FilterStrength and RecursiveFilter are passed straight to each detect call.
	/// </summary>
	public int FilterStrength = 1;
	public bool RecursiveFilter = false;
	public bool ScreenDebug = true;
	private string m_debugStatus = string.Empty;

	private WebCamTexture m_WebcamTexture;
	private xmgWebCamTexture myWebCamEngine;

	private Color[] m_imageData;
	private System.Runtime.InteropServices.GCHandle m_PixelsHandle;

	private GameObject m_pivot1;
	private GameObject m_pivot2;

	/// <summary>
	/// Passed by ref to the native library, so these struct layouts are shared with native code;
	/// reordering or retyping their fields changes what the library reads.
	/// </summary>
	public xmgImage image;
	private xmgFaceApiVideoCapture videoOptions;
	private Texture2D imgTexture;

	public struct xmgFaceApiVideoCapture
	{
		public int resolution_mode;
		public int frontal;
		public int focus_mode;
		public int exposure_mode;
		public int while_balance_mode;
		public int textureId;
	};

	public struct xmgImage
	{
		public int m_width;
		public int m_height;
		public IntPtr m_imageData;
		public int m_colorType;
		public int m_type;
		public bool m_flippedH;
	};

	public struct xmgMarkerInfo
	{
		public int markerID;
		public Vector3 position;
		public Vector3 euler;
		public Quaternion rotation;
	};

	private IEnumerator Start()
	{
		// Execution pauses here until the user answers; if permission is refused, myWebCamEngine
		// stays null and Update does nothing.
		yield return Application.RequestUserAuthorization(UserAuthorization.WebCam);

		if ( Application.HasUserAuthorization ( UserAuthorization.WebCam ) )
		{
			if(myWebCamEngine == null)
			{
				myWebCamEngine = gameObject.AddComponent<xmgWebCamTexture>();
				myWebCamEngine.CaptureWidth = CaptureWidth;
				myWebCamEngine.CaptureHeight = CaptureHeight;
				myWebCamEngine.MirrorVideo = MirrorVideo;
				myWebCamEngine.CameraFOVX = CameraFOVX;
				myWebCamEngine.UseFrontal = UseFrontal;

				m_WebcamTexture = myWebCamEngine.CreateVideoCapturePlane();
			}

			if (m_WebcamTexture)
			{
				// The native tracker is sized from the requested capture size, not from the size
				// the device may actually deliver.
				image.m_width = m_WebcamTexture.requestedWidth;
				image.m_height = m_WebcamTexture.requestedHeight;

				image.m_colorType = 3; //Set the color to 3 only supported
				image.m_type = 0; //Set image type 0 - grayscale chanel, not use
				image.m_flippedH = true; //Mirror the image

				xzimgHybridInitialize(image.m_width, image.m_height, ProcessingWidth, ProcessingHeight, CameraFOVX);
				// Classifiers are loaded only after initialization, since they go into the tracker
				// that Initialize sets up.
				LoadHybridImages();
			}
			else
			{
				Debug.Log("No camera detected!");
			}
		}
	}

	void OnDisable()
	{
		Debug.Log("quiting");
		// The handle is freed only if allocated, because Free on an unallocated handle throws.
		if (m_PixelsHandle.IsAllocated)
		{
			m_PixelsHandle.Free();
		}
		xzimgHybridRelease();

		// Refused permission creates no capture component.
		if (myWebCamEngine != null)
		{
			myWebCamEngine.ReleaseVideoCapturePlane();
		}

		DisposeObjects();
	}

	void Update()
	{
		if( myWebCamEngine != null && myWebCamEngine.GetData() )
		{
			// The pixel pointer comes from the capture component's pinned buffer and is refreshed
			// every frame, so the native side always reads the current frame.
			image.m_imageData = myWebCamEngine.m_PixelsHandle.AddrOfPinnedObject();

			xzimgHybridDetect(ref image, RecursiveFilter, FilterStrength);

			int iDetected = xzimgHybridGetNumber();

			if( iDetected > 0 )
			{
				// Both pivots are hidden first so that a marker missing from this frame stays
				// hidden. With markers 0 and 1 detected both are shown; if only marker 1 is found,
				// Pivot1 remains hidden.
				ShowObject(false);
				for( int index = 0; index < iDetected; ++index )
				{
					xmgMarkerInfo markerInfo = new xmgMarkerInfo();
					xzimgHybridGetInfoForUnity(index, ref markerInfo);

					ShowObject(true, ref markerInfo);
					UpdateObjectPosition(ref markerInfo);
				}
			}

			//Marker not detected
			if( iDetected <= 0 )
			{
				// Also covers a negative count.
				ShowObject(false);
			}

			bool protectionAlert = xzimgHybridGetProtectionAlert();
			UpdateDebugDisplay(iDetected, protectionAlert);
		}
	}

	void OnGUI()
	{
		if(ScreenDebug)
		{
			if ( m_WebcamTexture != null )
			{
				GUILayout.Label ("Screen: "+ Screen.width + "x"+Screen.height + " - "+m_WebcamTexture.requestedWidth + "x" + m_WebcamTexture.requestedHeight );
			}

			GUILayout.Label(m_debugStatus);
		}
	}

	private void LoadHybridImages()
	{
		// Every TextAsset under any Resources folder is treated as a classifier, so unrelated text
		// assets would be sent as well.
		UnityEngine.Object[] objects = Resources.LoadAll(string.Empty);
		for (var i = 0; i < objects.Length; ++i)
		{
			if((objects[i].GetType()).ToString() == "UnityEngine.TextAsset")
			{
				TextAsset currentTextAsset = objects[i] as TextAsset;
				// The first byte is passed by ref so the native call gets a pointer into the
				// managed array; each asset must hold at least one byte or bytes[0] throws.
				xzimgHybridLoadClassifier(ref (currentTextAsset.bytes[0]), currentTextAsset.bytes.Length);
			}
		}
	}

	private void UpdateDebugDisplay(int iDetected, bool protectionAlert)
	{
		// The protection alert takes priority over the detection result.
		if ( protectionAlert ) 
		{
			m_debugStatus =  "Protection Alert - Please reload the plugin";
		}
		else if( iDetected > 0 )
		{
			m_debugStatus =  "Marker Detected";
		}
		else
		{
			m_debugStatus = "Marker Not Detected";
		}
	}

	/// <summary>
	/// Acts on both pivots regardless of marker ID.
	/// </summary>
	void ShowObject(bool state)
	{
		CreateObjects();

		Renderer[] arrayRenderers = m_pivot1.GetComponentsInChildren<Renderer>();
		foreach (Renderer rendererComponent in arrayRenderers)
		{
			rendererComponent.enabled =state;
		}

		Renderer[] arrayRenderers2 = m_pivot2.GetComponentsInChildren<Renderer>();
		foreach (Renderer rendererComponent in arrayRenderers2)
		{
			rendererComponent.enabled =state;
		}
	}

	void ShowObject(bool state, ref xmgMarkerInfo markerData)
	{
		CreateObjects();

		// Only IDs 0 and 1 are mapped; any other ID changes nothing.
		if(m_pivot1 && markerData.markerID == 0)
		{
			Renderer[] arrayRenderers = m_pivot1.GetComponentsInChildren<Renderer>();
			foreach (Renderer rendererComponent in arrayRenderers)
			{
				rendererComponent.enabled =state;
			}
		}

		if(m_pivot2 && markerData.markerID == 1)
		{
			Renderer[] arrayRenderers2 = m_pivot2.GetComponentsInChildren<Renderer>();
			foreach (Renderer rendererComponent in arrayRenderers2)
			{
				rendererComponent.enabled =state;
			}
		}
	}

	void CreateObjects()
	{
		// Created lazily, once per pivot. Every GameObject named CGobject1 present at that moment
		// is reparented under it, so objects added later with that name are not picked up.
		if(m_pivot1 == null)
		{
			m_pivot1 = new GameObject ("Pivot1");
			GameObject[] objectArray = UnityEngine.Object.FindObjectsOfType(typeof(GameObject)) as GameObject[];
			foreach (GameObject childObject in objectArray)
			{
				if(childObject.name == "CGobject1")
				{
					childObject.transform.parent = m_pivot1.transform;
				}
			}
		}

		if(m_pivot2 == null)
		{
			m_pivot2 = new GameObject ("Pivot2");
			GameObject[] objectArray = UnityEngine.Object.FindObjectsOfType(typeof(GameObject)) as GameObject[];
			foreach (GameObject childObject in objectArray)
			{
				if(childObject.name == "CGobject2")
				{
					childObject.transform.parent = m_pivot2.transform;
				}
			}
		}
	}

	void UpdateObjectPosition(ref xmgMarkerInfo markerData)
	{
		CreateObjects();

		if(m_pivot1 && markerData.markerID == 0)
		{
			Vector3 position = markerData.position;
			
			Quaternion angles = Quaternion.Euler(markerData.euler);
			
			// Negating the quaternion's y and z and the position's x reflects the pose across the
			// YZ plane, matching the horizontally mirrored video.
			if(MirrorVideo)
			{
				angles.y = -angles.y;
				angles.z = -angles.z;
				position.x = -position.x;
			}
			
			m_pivot1.transform.position = position;
			m_pivot1.transform.rotation = angles;
		}
		
		if(m_pivot2 && markerData.markerID == 1)
		{
			Vector3 position = markerData.position;
			
			Quaternion angles = Quaternion.Euler(markerData.euler);
			
			if(MirrorVideo)
			{
				angles.y = -angles.y;
				angles.z = -angles.z;
				position.x = -position.x;
			}
			
			m_pivot2.transform.position = position;
			m_pivot2.transform.rotation = angles;
		}
	}

	void DisposeObjects()
	{
		// The pivots exist only once a frame was processed.
		if (m_pivot1)
		{
			// Destroy is deferred to the end of the frame, and the reparented CG objects go with
			// their pivots.
			Destroy(m_pivot1.gameObject); 
		}
		if (m_pivot2)
		{
			Destroy(m_pivot2.gameObject);
		}
	}

	Mesh createPlanarMesh()
	{
		// A quad spanning -1 to 1, so scaling the transform by a half-extent makes it fill that
		// extent.
		Vector3[] newVertices = new Vector3[]
		{
			new Vector3(-1,  1, 0),
			new Vector3( 1,  1, 0),
			new Vector3( 1, -1, 0),
			new Vector3(-1, -1, 0),
		};

		Vector2[] newUV;

		// The UV order rotates the texture by quarter turns so the video stays upright; the final
		// branch covers PortraitUpsideDown and any other orientation.
		if(Screen.orientation == ScreenOrientation.LandscapeRight)
		{
			newUV = new Vector2[]
			{
				new Vector2(0 , 0),
				new Vector2(1 , 0),
				new Vector2(1 , 1),
				new Vector2(0 , 1),
			};
		}
		else if(Screen.orientation == ScreenOrientation.Portrait)
		{
			newUV = new Vector2[]
			{
				new Vector2(0 , 1),
				new Vector2(0 , 0),
				new Vector2(1 , 0),
				new Vector2(1 , 1),
			};
		}
		else if(Screen.orientation == ScreenOrientation.LandscapeLeft)
		{
			newUV = new Vector2[]
			{
				new Vector2(1 , 1),
				new Vector2(0 , 1),
				new Vector2(0 , 0),
				new Vector2(1 , 0),
			};
		}
		else
		{
			newUV = new Vector2[]
			{
				new Vector2(1 , 0),
				new Vector2(1 , 1),
				new Vector2(0 , 1),
				new Vector2(0 , 0)
			};
		}

		// Two triangles, 0-1-2 and 0-2-3, split the quad along its diagonal.
		int[] newTriangles = new int[]
		{
			0, 1, 2,
			0, 2, 3,
		};
		
		Mesh newMesh = new Mesh
		{
			vertices = newVertices,
			triangles = newTriangles,
			uv = newUV
		};

		return newMesh;
	}

	void PrepareBackgroundPlane()
	{
		Camera.main.transform.position = new Vector3(0,0,0);

		Mesh newMesh = createPlanarMesh();

		gameObject.AddComponent<MeshFilter>().mesh = newMesh;

		float videoAspect = 4.0f / 3.0f;
		if(videoOptions.resolution_mode == 2)
		{
			videoAspect = 16.0f / 9.0f;
		}

		// Half the horizontal FOV, converted from degrees to radians for Math.Tan.
		double processedCameraFovX = CameraFOVX/2 * 0.017453292519943295;

		// Vertical FOV = 2·atan(tan(hfov/2)/aspect). With 45° and 4:3, tan 22.5° ≈ 0.4142, divided
		// by 1.333 that is ≈ 0.3107, and atan ×2 ≈ 34.5°.
		float verticalFieldOfView = (float)( Math.Atan((1.0/videoAspect) * Math.Tan(processedCameraFovX) ) * 2  );
		Camera.main.fieldOfView = verticalFieldOfView * (180/ Mathf.PI);

		if(Screen.orientation == ScreenOrientation.Portrait || Screen.orientation == ScreenOrientation.PortraitUpsideDown)
		{
			// In portrait the horizontal value is used directly as Unity's vertical FOV, since the
			// video is turned on its side.
			Camera.main.fieldOfView = CameraFOVX;
		}

		double distance = 700;

		// The plane is placed 700 units in front of the camera, which was moved to the origin
		// above.
		transform.position = new Vector3(0, 0, (float)distance);

		float myFrontal = 1.0f;

		if(videoOptions.frontal == 0)
		{
			// A frontal value of 0 flips both axes in landscape, which amounts to a 180° rotation
			// of the video; portrait ignores it.
			myFrontal = -1.0f;
		}

		if(Screen.orientation != ScreenOrientation.Portrait && Screen.orientation != ScreenOrientation.PortraitUpsideDown)
		{
			// These are half-extents of the view at the plane distance. With a 34.5° FOV, the
			// height is 700·0.3107 ≈ 217.5 and the width is 217.5·4/3 ≈ 290, which the ±1 quad
			// turns into a full-screen plane.
			double frustumWidth 	= distance * Math.Tan( Camera.main.fieldOfView/2 * 0.017453292519943295) * videoAspect;
			double frustumHeight 	= distance * Math.Tan( Camera.main.fieldOfView/2 * 0.017453292519943295);

			if(MirrorVideo)
			{
				// A negative x scale mirrors the video horizontally.
				transform.localScale = new Vector3( myFrontal * (float)(-frustumWidth), myFrontal * (float)(frustumHeight), 1);
			}
			else
			{
				transform.localScale = new Vector3(myFrontal * (float)(frustumWidth), myFrontal * (float)(frustumHeight), 1);
			}
		}
		else
		{
			// In portrait the aspect divides instead, because the frame is rotated relative to the
			// screen.
			double frustumWidth 	= distance * Math.Tan( Camera.main.fieldOfView/2 * 0.017453292519943295) / videoAspect;
			double frustumHeight 	= distance * Math.Tan( Camera.main.fieldOfView/2 * 0.017453292519943295);

			if(MirrorVideo)
			{
				transform.localScale = new Vector3((float)(-frustumWidth), (float)(frustumHeight), 1);
			}
			else
			{
				transform.localScale = new Vector3((float)(frustumWidth), (float)(frustumHeight), 1);
			}
		}

		// The renderer is added only if missing, so calling this again does not add a second one.
		if (!GetComponent<Renderer>())
		{
			gameObject.AddComponent<MeshRenderer>();
		}

		GetComponent<Renderer>().material = new Material ("Shader \"Simple\" {" +
		                                                  "SubShader {" +
		                                                  "    Tags {" +
		                                                  "        \"Queue\" = \"Geometry-10\" " +
		                                                  "    }" +
		                                                  "    Pass {" +
		                                                  "        Color (1,1,1,0) Material { Diffuse (1,1,1,0) Ambient (1,1,1,0) }" +
		                                                  "        Lighting Off" +
		                                                  "        SetTexture [_MainTex]" +
		                                                  "    }" +
		                                                  "}" +
		                                                  "}");
	}
}
