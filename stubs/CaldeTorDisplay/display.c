/*
 * Stand-in for CaldeTorDisplay.dll, the camera display of the machine's vision system that
 * 006 NorteVel CaldeTorVision / UCVision / Main import (every fnDll* function, cdecl).
 * Built as libCaldeTorDisplay.so; NorteVel.exe.config maps "CaldeTorDisplay.dll" to it.
 *
 * A device without a camera: it draws nothing into the window it is given, but keeps what
 * the calls set (the views created with their size, zoom, ruler and source, the overlay
 * text, the overlay colours, the image timers, whether vision runs), so that each getter
 * gives back what its setter stored. C# bool is passed as a 4-byte BOOL.
 */
#include <stdio.h>
#include <string.h>

#define MAX_VIEWS 16
#define DEFAULT_IMAGE_TIMER 100

typedef struct
{
    int created;
    void *hWnd;
    int gantry;
    int camera;
    int width;
    int height;
    double zoomRate;
    int drawRuler;
    int networkViewer;
    char serverIP[260];
    char overlay[1024];
} View;

static View g_views[MAX_VIEWS];
static int g_visionRunning;
static int g_overlayColor[2];
static int g_imageTimer[2] = { DEFAULT_IMAGE_TIMER, DEFAULT_IMAGE_TIMER };

static View *view(int viewID)
{
    return (viewID >= 0 && viewID < MAX_VIEWS) ? &g_views[viewID] : NULL;
}

static void set_view(View *v, int cWidth, int cHeight, double zoomRate, int isDrawRuler,
                     int isNetworkViewer, const char *serverIP)
{
    v->width = cWidth;
    v->height = cHeight;
    v->zoomRate = zoomRate;
    v->drawRuler = isDrawRuler != 0;
    v->networkViewer = isNetworkViewer != 0;
    snprintf(v->serverIP, sizeof(v->serverIP), "%s", serverIP ? serverIP : "");
}

int fnDllCreateDisplay(void *hWnd, int viewID, int Grantry, int CameraNo, int cWidth,
                       int cHeight, double zoomRate, int isDrawRuler, int isNetworkViewer,
                       const char *serverIP)
{
    View *v = view(viewID);
    if (v == NULL || hWnd == NULL)
        return 0;
    memset(v, 0, sizeof(*v));
    v->created = 1;
    v->hWnd = hWnd;
    v->gantry = Grantry;
    v->camera = CameraNo;
    set_view(v, cWidth, cHeight, zoomRate, isDrawRuler, isNetworkViewer, serverIP);
    return 1;
}

int fnDllUpdateDisplay(int viewID, int cWidth, int cHeight, double zoomRate, int isDrawRuler,
                       int isNetworkViewer, const char *serverIP)
{
    View *v = view(viewID);
    if (v == NULL || !v->created)
        return 0;
    set_view(v, cWidth, cHeight, zoomRate, isDrawRuler, isNetworkViewer, serverIP);
    return 1;
}

void fnDllRelease(int viewID)
{
    View *v = view(viewID);
    if (v != NULL)
        memset(v, 0, sizeof(*v));
}

/* Starts (isStopVision false) or stops vision; gives back whether vision runs now. */
int fnDllStartVision(int isStopVision, int errMsg)
{
    (void)errMsg;
    g_visionRunning = !isStopVision;
    return g_visionRunning;
}

void fnDllCloseStatusDlg(void)
{
}

void fnDllOverlayText(int viewID, const char *str)
{
    View *v = view(viewID);
    if (v != NULL)
        snprintf(v->overlay, sizeof(v->overlay), "%s", str ? str : "");
}

/* Type 0 is the text colour, 1 the ruler colour: each call takes the next colour. */
int fnDllOverlayColor(int type)
{
    if (type < 0 || type > 1)
        return 0;
    g_overlayColor[type] = (g_overlayColor[type] + 1) % 8;
    return 1;
}

void fnDllSetImageTimer(int isNetworkViewer, int time)
{
    g_imageTimer[isNetworkViewer != 0] = time;
}

int fnDllGetImageTimer(int isNetworkViewer)
{
    return g_imageTimer[isNetworkViewer != 0];
}
