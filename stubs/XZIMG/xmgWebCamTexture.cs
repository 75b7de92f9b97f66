// Stand-in for xmgWebCamTexture, the XZIMG vendor script that xmgHybridTracking starts: it runs the
// webcam (itself a device stand-in fed by the host) and copies each new frame into a pixel buffer
// pinned for the native tracker. Nothing is drawn: no video plane is built.
using System.Runtime.InteropServices;
using UnityEngine;

public class xmgWebCamTexture : MonoBehaviour
{
	public int CaptureWidth = 640;
	public int CaptureHeight = 480;
	public bool MirrorVideo = true;
	public float CameraFOVX = 45.0f;
	public bool UseFrontal = false;

	// Pins m_Pixels, four bytes a pixel, for as long as the capture runs.
	public GCHandle m_PixelsHandle;

	private WebCamTexture m_WebcamTexture;
	private Color32[] m_Pixels;

	public WebCamTexture CreateVideoCapturePlane()
	{
		m_WebcamTexture = new WebCamTexture(CaptureWidth, CaptureHeight);
		m_WebcamTexture.Play();
		m_Pixels = new Color32[CaptureWidth * CaptureHeight];
		m_PixelsHandle = GCHandle.Alloc(m_Pixels, GCHandleType.Pinned);
		return m_WebcamTexture;
	}

	public void ReleaseVideoCapturePlane()
	{
		m_WebcamTexture.Stop();
		if (m_PixelsHandle.IsAllocated)
		{
			m_PixelsHandle.Free();
		}
	}

	// True when a new frame was copied into the pinned buffer.
	public bool GetData()
	{
		if (m_WebcamTexture == null || !m_WebcamTexture.didUpdateThisFrame)
		{
			return false;
		}
		m_WebcamTexture.GetPixels32(m_Pixels);
		return true;
	}
}
