/*
 * Stand-in for CompactDLL, the console engine (not available here): a plain replacement with only
 * the functions VirtualCompact calls. It keeps the plainest state: a switch press toggles that
 * switch's LED, and every switch event answers the LED through the byte callback; a fader event
 * answers its position (value less 1024) through the word callback; an encoder step moves its
 * position (0 to 24) and answers it through the encoder callback. The rest succeeds and does
 * nothing; every call returns 0 for success, and an unknown console type is refused.
 *
 * Linux (Mono):        gcc -shared -fPIC -o libCompactDLL.so CompactDLL.c
 * Windows (MinGW-w64): gcc -shared -o CompactDLL.dll CompactDLL.c
 */
#include <stdint.h>
#include <string.h>

typedef void (*CallbackFnByte)(int nControlID, unsigned char byData);
typedef void (*CallbackFnWord)(int nControlID, uint16_t wData);

#define CONSOLE_TYPE_COMPACT_16 0x70
#define CONSOLE_TYPE_COMPACT_32 0x72
#define ENCODER_LAST 60
#define FADER_LAST 92
#define SWITCH_LAST 245
#define ENCODER_POSITIONS 24
#define FADER_MID_VALUE 1024

static CallbackFnByte m_pfnByte;
static CallbackFnWord m_pfnWord;
static CallbackFnWord m_pfnEncoderWord;
static unsigned char m_byLed[SWITCH_LAST + 1];
static int m_nEncoder[ENCODER_LAST + 1];

unsigned short CreateVirtualConsoleInstance(uint64_t *phInstance, int nConsoleType)
{
    if (nConsoleType < CONSOLE_TYPE_COMPACT_16 || nConsoleType > CONSOLE_TYPE_COMPACT_32)
        return 1;
    memset(m_byLed, 0, sizeof(m_byLed));
    memset(m_nEncoder, 0, sizeof(m_nEncoder));
    *phInstance = (uint64_t)nConsoleType;
    return 0;
}

unsigned short vSetConsoleInstance(uint64_t hConsoleInstance) { return 0; }
unsigned short SetupVirtualConsoleInstance(uint64_t hInstance) { return 0; }
unsigned short errWaitForObjectsReady(uint64_t hConsoleInstance) { return 0; }
unsigned short errResumeConsoleInstanceStartup(uint64_t hConsoleInstance) { return 0; }
unsigned short SetupTouchscreen(void *hMainWindow) { return 0; }

void vSetupCallbacksHCA2KToVirtualMHxD(uint64_t hConsoleInstance, CallbackFnByte pfnByte, CallbackFnWord pfnWord,
                                       CallbackFnWord pfnLevelWord, CallbackFnWord pfnEncoderWord, void *pfnString,
                                       void *pfnEncoderLed, void *pfnEncoderSegmentLeds, void *pfnBlock, void *pfnStatus,
                                       void *pfnStringEx, void *pfnUInt16Ex)
{
    m_pfnByte = pfnByte;
    m_pfnWord = pfnWord;
    m_pfnEncoderWord = pfnEncoderWord;
}

int bSendHardwareEvent(int nHardwareId, int nData)
{
    if (nHardwareId < 0 || nHardwareId > SWITCH_LAST)
        return 0;

    if (nHardwareId <= ENCODER_LAST)
    {
        int nPosition = m_nEncoder[nHardwareId] + nData;
        m_nEncoder[nHardwareId] = (nPosition < 0) ? 0 : (nPosition > ENCODER_POSITIONS) ? ENCODER_POSITIONS : nPosition;
        if (m_pfnEncoderWord)
            m_pfnEncoderWord(nHardwareId, (uint16_t)m_nEncoder[nHardwareId]);
    }
    else if (nHardwareId <= FADER_LAST)
    {
        if (m_pfnWord)
            m_pfnWord(nHardwareId, (uint16_t)(nData - FADER_MID_VALUE));
    }
    else
    {
        if (1 == nData)
            m_byLed[nHardwareId] = !m_byLed[nHardwareId];
        if (m_pfnByte)
            m_pfnByte(nHardwareId, m_byLed[nHardwareId]);
    }
    return 1;
}

int SendKeypressMessage(const char *strName, char cData) { return 1; }
