/* Stand-in for the card-photo decoder WltRS.dll (built as libWltRS.so).
 * GetBmp(wlt, intf) reads the photo data that the sdtapi stand-in handed out (the path of the
 * card's photo, a .bmp) from the .wlt file and writes that photo to the same path with ".bmp" in
 * place of ".wlt".
 * Returns 1, or -2 (not a .wlt path), -3 (.wlt not readable / .bmp not writable), -4 (no photo).
 */
#include <stdio.h>
#include <string.h>

int GetBmp(const char *Wlt_File, int intf)
{
    char src[1024] = "", path[4096], buf[8192];
    size_t n, len = strlen(Wlt_File);
    FILE *in, *out;

    if (len < 4 || len >= sizeof path || strcmp(Wlt_File + len - 4, ".wlt") != 0)
        return -2;
    if (!(in = fopen(Wlt_File, "rb")))
        return -3;
    fread(src, 1, sizeof src - 1, in);
    fclose(in);
    if (!(in = fopen(src, "rb")))
        return -4;
    strcpy(path, Wlt_File);
    strcpy(path + len - 4, ".bmp");
    if (!(out = fopen(path, "wb"))) {
        fclose(in);
        return -3;
    }
    while ((n = fread(buf, 1, sizeof buf, in)) > 0)
        fwrite(buf, 1, n, out);
    fclose(in);
    fclose(out);
    return 1;
}
