/*
 * Stand-in for mwrf32.dll, the native library of the M1 (IC) card reader that ICInfo
 * (DrasaRia.Common/src/ICInfo.cs) imports. The reader is a device this machine lacks: this library
 * answers as a reader with no card on it. rf_init opens (a handle above 0), rf_exit closes any handle,
 * rf_beep, rf_reset and rf_load_key succeed, the card calls find no card (1); a_hex and hex_a convert.
 * Built by 017_DrasaRiaPos/DrasaRia.Pos.csproj with gcc as libmwrf32.so beside the exe, the name Mono
 * looks up for "mwrf32.dll".
 */
#define NO_CARD 1

int rf_init(short port, int baud) { return 1; }
short rf_exit(int icdev) { return 0; }
short rf_beep(int icdev, int msec) { return 0; }
short rf_reset(int icdev, int msec) { return 0; }
short rf_request(int icdev, int mode, unsigned short *tagtype) { return NO_CARD; }
short rf_anticoll(int icdev, int bcnt, unsigned int *snr) { return NO_CARD; }
short rf_select(int icdev, unsigned int snr, unsigned char *size) { return NO_CARD; }
short rf_load_key(int icdev, int mode, int secnr, unsigned char *keybuff) { return 0; }
short rf_authentication(int icdev, int mode, int secnr) { return NO_CARD; }
short rf_read(int icdev, int blocknr, unsigned char *databuff) { return NO_CARD; }
short rf_write(int icdev, int blocknr, unsigned char *databuff) { return NO_CARD; }

static int nibble(unsigned char c)
{
    if (c >= '0' && c <= '9') return c - '0';
    if (c >= 'a' && c <= 'f') return c - 'a' + 10;
    if (c >= 'A' && c <= 'F') return c - 'A' + 10;
    return 0;
}

/* Hex text of len characters to len / 2 bytes. */
short a_hex(unsigned char *asc, unsigned char *hex, int len)
{
    for (int i = 0; i < len / 2; i++)
        hex[i] = (unsigned char)(nibble(asc[2 * i]) << 4 | nibble(asc[2 * i + 1]));
    return 0;
}

/* len / 2 bytes to hex text of len characters (the callers give both calls the text's length). */
short hex_a(unsigned char *hex, unsigned char *asc, int len)
{
    static const char digits[] = "0123456789ABCDEF";
    for (int i = 0; i < len; i++)
        asc[i] = digits[i % 2 ? hex[i / 2] & 15 : hex[i / 2] >> 4];
    return 0;
}
