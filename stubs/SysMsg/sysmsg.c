/*
 * Stand-in for SysMsg.dll, the vendor library of alarm texts that 006 NorteVel
 * CFileHandler.ReadMessage / ReadVersion import (_fnGetAlarmMessage, _fnSysMsgVer, cdecl).
 * Built as libSysMsg.so; NorteVel.exe.config maps ".\SysMsg.dll" to it.
 *
 * The text of an alarm is made from its code ("Alarm <code>"), and the flag that marks the
 * text valid is set, as the caller reads the text only then. The text stays in a buffer of
 * the calling thread until its next call (the caller never frees it).
 */
#include <stdio.h>

#define SYSMSG_VERSION 100

static __thread char g_text[64];

/* ref bool in C# is a 4-byte BOOL. */
const char *_fnGetAlarmMessage(int code, int *reVal)
{
    snprintf(g_text, sizeof(g_text), "Alarm %d", code);
    if (reVal != NULL)
        *reVal = 1;
    return g_text;
}

int _fnSysMsgVer(void)
{
    return SYSMSG_VERSION;
}
