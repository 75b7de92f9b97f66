/* Stand-in for the native XZIMG tracker (xzimg-Hybrid-Free), a vendor's vision library that can't
 * be had here: the seven functions that xmgHybridTracking imports, with its struct layouts. It does
 * no vision: it keeps the classifiers it is given and reports a marker wherever a classifier's
 * bytes stand in a frame's pixel bytes (four bytes a pixel); the id is the classifier's load order
 * and the position the pixel (column, row) where they start. Its protection alert is always
 * raised: the free edition's protection is not passed. */
#define _GNU_SOURCE
#include <stdlib.h>
#include <string.h>

typedef struct { int m_width, m_height; unsigned char *m_imageData; int m_colorType, m_type, m_flippedH; } xmgImage;
typedef struct { float x, y, z; } vector3;
typedef struct { float x, y, z, w; } quaternion;
typedef struct { int markerID; vector3 position; vector3 euler; quaternion rotation; } xmgMarkerInfo;

static int captureWidth, captureHeight, processingWidth, processingHeight;
static float fieldOfView;
static unsigned char **classifiers;
static int *classifierLengths;
static int classifierCount;
static xmgMarkerInfo *markers;
static int markerCount;

int xzimgHybridInitialize(int iCaptureWidth, int iCaptureHeight, int iProcessingWidth, int iProcessingHeight, float fFOV)
{
	captureWidth = iCaptureWidth;
	captureHeight = iCaptureHeight;
	processingWidth = iProcessingWidth;
	processingHeight = iProcessingHeight;
	fieldOfView = fFOV;
	return 1;
}

void xzimgHybridRelease(void)
{
	for (int i = 0; i < classifierCount; i++)
		free(classifiers[i]);
	free(classifiers);
	free(classifierLengths);
	free(markers);
	classifiers = NULL;
	classifierLengths = NULL;
	markers = NULL;
	classifierCount = markerCount = 0;
}

int xzimgHybridLoadClassifier(const unsigned char *bytesData, int iLength)
{
	if (iLength <= 0)
		return 0;
	classifiers = realloc(classifiers, (classifierCount + 1) * sizeof *classifiers);
	classifierLengths = realloc(classifierLengths, (classifierCount + 1) * sizeof *classifierLengths);
	markers = realloc(markers, (classifierCount + 1) * sizeof *markers);
	classifiers[classifierCount] = malloc(iLength);
	memcpy(classifiers[classifierCount], bytesData, iLength);
	classifierLengths[classifierCount++] = iLength;
	return 1;
}

int xzimgHybridDetect(xmgImage *imageIn, int useFilter, int filterStrenght)
{
	size_t length = (size_t)imageIn->m_width * imageIn->m_height * 4;
	markerCount = 0;
	for (int i = 0; i < classifierCount && imageIn->m_imageData; i++)
	{
		unsigned char *at = memmem(imageIn->m_imageData, length, classifiers[i], classifierLengths[i]);
		if (at)
		{
			long pixel = (at - imageIn->m_imageData) / 4;
			xmgMarkerInfo marker = { i, { pixel % imageIn->m_width, pixel / imageIn->m_width, 0 }, { 0, 0, 0 }, { 0, 0, 0, 1 } };
			markers[markerCount++] = marker;
		}
	}
	return markerCount > 0;
}

int xzimgHybridGetNumber(void)
{
	return markerCount;
}

void xzimgHybridGetInfoForUnity(int iId, xmgMarkerInfo *markerInfo)
{
	if (iId >= 0 && iId < markerCount)
		*markerInfo = markers[iId];
}

int xzimgHybridGetProtectionAlert(void)
{
	return 1;
}
