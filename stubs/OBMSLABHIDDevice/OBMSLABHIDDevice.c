/*
 * Stand-in for OBMSLABHIDDevice.dll, the native library of the wireless stock-take device (盘点机) that clsRealTimeIntf
 * (DrasaRia.StockManage/src/Entity/ClsRealTimeIntf.cs) imports. It holds only what 进货 and 调货's live reads and
 * 硬件设置's 测试连接 call: the open and close commands the till sends, and the reading of what the device sends back.
 * Built by 017_DrasaRiaPos/DrasaRia.Pos.csproj with gcc as libOBMSLABHIDDevice.so beside the exe, the name Mono looks
 * up for "OBMSLABHIDDevice.dll".
 *
 * The frames are this stand-in's own:
 * - till to device (3 bytes): open FD FE 01, close FD FE 00.
 * - device to till, one scanned line: 02, then the number of bytes that follow (1 to 255), then the fields as text, each
 *   ending in 01, in the order AnalyseDataX7 reads them: barcode, self ID, batch, production date, expiry date, bill,
 *   stock, coupon code, machine, operator, quantity, price, type, channel, serial, time, remark; the fields after the
 *   last one sent may be left out. CheckData calls such a frame a serial scan record (0x41), anything else bad data (1).
 *   The till answers a record it took with 06 and the record's length byte, then 00 00.
 * Barcode 6901234567890, quantity 5 (fields 1 to 9 empty; 25 bytes follow the length byte, 0x19):
 *   printf '\x02\x196901234567890\x01\x01\x01\x01\x01\x01\x01\x01\x01\x015\x01' > /tmp/ttyB
 */
#include <string.h>

#define STX 0x02
#define ACK 0x06
#define RECORD 0x41
#define BAD_DATA 1

/* The open command; the callers send its first 3 bytes. */
int GetOpenCode(unsigned char *data)
{
    data[0] = 0xFD; data[1] = 0xFE; data[2] = 0x01;
    return 3;
}

/* The close command; the callers send its first 3 bytes. */
int GetCloseCode(unsigned char *data)
{
    data[0] = 0xFD; data[1] = 0xFE; data[2] = 0x00;
    return 3;
}

/* A whole record frame (STX, its length, as many bytes as that) is a serial scan record. */
int CheckData(unsigned char *data, int nBytesCount)
{
    if (nBytesCount > 2 && data[0] == STX && data[1] == nBytesCount - 2)
        return RECORD;
    return BAD_DATA;
}

/* The record's fields (each ending in 01) into outData, ended by 0; the answer to the device into sendData (4 bytes). */
int AnalyseDataX7(unsigned char *data, int nBytesCount, int isUSBUPLoad, unsigned char *sendData, unsigned char *outData)
{
    if (CheckData(data, nBytesCount) != RECORD)
        return -1;
    memcpy(outData, data + 2, data[1]);
    outData[data[1]] = 0;
    sendData[0] = ACK; sendData[1] = data[1]; sendData[2] = 0; sendData[3] = 0;
    return data[1];
}
