/* Stand-in for the ID-card reader's library sdtapi.dll (built as libsdtapi.so).
 * The card lying on the reader is the folder that the environment variable SDTAPI_CARD names:
 *   card.txt   the card's text fields, UTF-8, one a line in card order: name, sex code (1/2),
 *              nation code (01..58), birth date, address, ID number, issuing authority,
 *              valid from, valid to (dates yyyyMMdd);
 *   photo.bmp  the card's photo.
 * SDT_ReadBaseMsg returns the text as the 220-byte UTF-16LE record, each field space-padded to
 * its fixed width (15,1,2,8,35,18,15,8,8 characters), and as photo data the photo's path, which
 * the WltRS stand-in's GetBmp reads back from the .wlt file.
 * No card on the reader (SDTAPI_CARD unset or the folder missing): SDT_StartFindIDCard answers 0x80.
 * SDT_OpenPort/SDT_ClosePort append "open N"/"close N" to the file SDTAPI_LOG names, if set.
 * Codes: 0x9f card found, 0x90 ok, 0x01 bad port, 0x80 no card, 0x81 select failed, 0x41 read failed.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <iconv.h>
#include <sys/stat.h>

static const int widths[9] = { 15, 1, 2, 8, 35, 18, 15, 8, 8 };

static const char *card_dir(void)
{
    const char *dir = getenv("SDTAPI_CARD");
    struct stat st;
    return dir && stat(dir, &st) == 0 && S_ISDIR(st.st_mode) ? dir : NULL;
}

static void log_port(const char *what, int port)
{
    const char *path = getenv("SDTAPI_LOG");
    FILE *f = path ? fopen(path, "a") : NULL;
    if (f) {
        fprintf(f, "%s %d\n", what, port);
        fclose(f);
    }
}

int SDT_OpenPort(int iPort)
{
    log_port("open", iPort);
    return (iPort >= 1 && iPort <= 16) || (iPort >= 1001 && iPort <= 1016) ? 0x90 : 0x01;
}

int SDT_ClosePort(int iPort)
{
    log_port("close", iPort);
    return 0x90;
}

int SDT_StartFindIDCard(int iPort, unsigned char *pucManaInfo, int iIfOpen)
{
    if (!card_dir())
        return 0x80;
    memset(pucManaInfo, 0, 4);
    return 0x9f;
}

int SDT_SelectIDCard(int iPort, unsigned char *pucManaMsg, int iIfOpen)
{
    if (!card_dir())
        return 0x81;
    memset(pucManaMsg, 0, 8);
    return 0x90;
}

int SDT_ReadBaseMsg(int iPort, unsigned char *pucCHMsg, unsigned int *puiCHMsgLen,
                    unsigned char *pucPHMsg, unsigned int *puiPHMsgLen, int iIfOpen)
{
    const char *dir = card_dir();
    char path[4096], line[1024];
    FILE *f;
    iconv_t cd;
    int i, pos = 0;

    if (!dir)
        return 0x41;
    snprintf(path, sizeof path, "%s/card.txt", dir);
    if (!(f = fopen(path, "r")))
        return 0x41;
    for (i = 0; i < 220; i += 2) {
        pucCHMsg[i] = ' ';
        pucCHMsg[i + 1] = 0;
    }
    cd = iconv_open("UTF-16LE", "UTF-8");
    for (i = 0; i < 9 && fgets(line, sizeof line, f); i++) {
        char *in = line, *out = (char *)pucCHMsg + pos * 2;
        size_t inLeft = strcspn(line, "\r\n"), outLeft = widths[i] * 2;
        iconv(cd, &in, &inLeft, &out, &outLeft);   /* a longer value is cut at the width */
        pos += widths[i];
    }
    iconv_close(cd);
    fclose(f);

    memset(pucPHMsg, 0, 1024);
    snprintf((char *)pucPHMsg, 1024, "%s/photo.bmp", dir);
    *puiCHMsgLen = 220;
    *puiPHMsgLen = 1024;
    return 0x90;
}
