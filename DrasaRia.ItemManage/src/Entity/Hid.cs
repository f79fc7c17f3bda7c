/*
 * Finds the handheld collector among present HID interfaces by vendor and product ID, opens it for
 * overlapped read and write, and wraps the handle in an async FileStream. Once open, a
 * self-renewing read loop splits each input report into its report ID and payload and raises
 * DataReceived. Write pads outgoing payloads to the device's output report length. Opened is the
 * shared flag that Write, the read loop and CloseDevice all check, and an IOException on either
 * side closes the device and stops the loop.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// USB HID link to the handheld collector through the Windows HID and SetupAPI calls.
    /// OpenDevice returns -1 when no device with the vendor/product ID is present (also where
    /// those APIs do not exist). Reports go out and come in as report ID plus payload. The open
    /// handle belongs to the stream, so CloseDevice closes it with the stream.
    /// </summary>
    public class Hid
    {
        /// <summary>
        /// Returned by OpenDevice on failure and compared with each CreateFile result.
        /// </summary>
        private static readonly IntPtr INVALID_HANDLE_VALUE = new IntPtr(-1);
        /// <summary>
        /// Null until a matching device is opened and again after CloseDevice.
        /// </summary>
        private FileStream hidDevice;
        /// <summary>
        /// Taken from the device caps; this count includes the leading report ID byte.
        /// </summary>
        private int outputReportLength;
        private int inputReportLength;

        /// <summary>
        /// Set true only on a successful match in OpenDevice and false in CloseDevice.
        /// </summary>
        public bool Opened { get; private set; }

        /// <summary>
        /// Raised from the async read completion, so handlers run on the callback thread rather
        /// than on the caller's thread.
        /// </summary>
        public event EventHandler<report> DataReceived;

        public IntPtr OpenDevice(UInt16 vID, UInt16 pID)
        {
            try
            {
                Guid hidGuid;
                HidD_GetHidGuid(out hidGuid);
                IntPtr devInfo = SetupDiGetClassDevs(ref hidGuid, null, IntPtr.Zero, DIGCF.DIGCF_PRESENT | DIGCF.DIGCF_DEVICEINTERFACE);
                try
                {
                    SP_DEVICE_INTERFACE_DATA ifData = new SP_DEVICE_INTERFACE_DATA();
                    ifData.cbSize = Marshal.SizeOf(ifData);
                    for (int index = 0; SetupDiEnumDeviceInterfaces(devInfo, IntPtr.Zero, ref hidGuid, index, ref ifData); index++)
                    {
                        int size = 0;
                        // The first call passes no buffer and only fills size with the bytes the
                        // detail block needs.
                        SetupDiGetDeviceInterfaceDetail(devInfo, ref ifData, IntPtr.Zero, 0, ref size, IntPtr.Zero);
                        IntPtr detail = Marshal.AllocHGlobal(size);
                        string devicePath = null;
                        try
                        {
                            // SetupAPI requires cbSize to hold the detail structure's declared
                            // size, not the allocated size.
                            Marshal.WriteInt32(detail, Marshal.SizeOf(typeof(SP_DEVICE_INTERFACE_DETAIL_DATA)));
                            if (SetupDiGetDeviceInterfaceDetail(devInfo, ref ifData, detail, size, ref size, IntPtr.Zero))
                            {
                                // The device path string starts right after the 4-byte cbSize
                                // field.
                                devicePath = Marshal.PtrToStringAuto(new IntPtr(detail.ToInt64() + 4));
                            }
                        }
                        finally
                        {
                            Marshal.FreeHGlobal(detail);
                        }
                        if (devicePath == null)
                        {
                            continue;
                        }
                        // Share mode 0 opens the device exclusively, and the overlapped flag
                        // matches the async FileStream created below.
                        IntPtr device = CreateFile(devicePath, DESIREDACCESS.GENERIC_READ | DESIREDACCESS.GENERIC_WRITE, 0, IntPtr.Zero,
                            CREATIONDISPOSITION.OPEN_EXISTING, FLAGSANDATTRIBUTES.FILE_FLAG_OVERLAPPED, IntPtr.Zero);
                        if (device == INVALID_HANDLE_VALUE)
                        {
                            continue;
                        }
                        HIDD_ATTRIBUTES attributes = new HIDD_ATTRIBUTES();
                        attributes.Size = Marshal.SizeOf(attributes);
                        // Handles to devices with any other vendor or product ID are closed and
                        // the enumeration goes on.
                        if (HidD_GetAttributes(device, ref attributes) && attributes.VendorID == vID && attributes.ProductID == pID)
                        {
                            IntPtr preparsedData;
                            HIDP_CAPS caps;
                            HidD_GetPreparsedData(device, out preparsedData);
                            HidP_GetCaps(preparsedData, out caps);
                            HidD_FreePreparsedData(preparsedData);
                            outputReportLength = caps.OutputReportByteLength;
                            inputReportLength = caps.InputReportByteLength;
                            // The SafeFileHandle owns the handle, so closing the stream also
                            // closes the device handle.
                            hidDevice = new FileStream(new SafeFileHandle(device, true), FileAccess.ReadWrite, inputReportLength, true);
                            Opened = true;
                            // The read loop starts here and keeps re-arming itself while Opened
                            // stays true.
                            BeginAsyncRead();
                            // The raw handle is returned, but the stream owns it and will close
                            // it.
                            return device;
                        }
                        CloseHandle(device);
                    }
                }
                finally
                {
                    // Runs on every path, including the early return after a match.
                    SetupDiDestroyDeviceInfoList(devInfo);
                }
            }
            catch (DllNotFoundException)
            {
            }
            catch (EntryPointNotFoundException)
            {
            }
            // Also reached when hid.dll or setupapi.dll, or one of their entry points, is not
            // present.
            return INVALID_HANDLE_VALUE;
        }

        /// <summary>
        /// The handle argument is not read. Closing the stream releases the handle, which is why
        /// the internal callers pass IntPtr.Zero.
        /// </summary>
        public void CloseDevice(IntPtr device)
        {
            Opened = false;
            if (hidDevice != null)
            {
                hidDevice.Close();
                hidDevice = null;
            }
        }

        /// <summary>
        /// Sends one output report: the report ID, then as much of reportBuff as the device's
        /// output report holds, zero-padded.
        /// </summary>
        public void Write(report r)
        {
            if (!Opened || hidDevice == null)
            {
                return;
            }
            // With an output length of 65, a 10-byte reportBuff fills bytes 1 to 10 and leaves 11
            // to 64 zero. A 100-byte reportBuff is cut to 64 bytes.
            byte[] buffer = new byte[outputReportLength];
            buffer[0] = r.reportID;
            Array.Copy(r.reportBuff, 0, buffer, 1, Math.Min(r.reportBuff.Length, outputReportLength - 1));
            try
            {
                hidDevice.Write(buffer, 0, buffer.Length);
            }
            catch (IOException)
            {
                // After this, Opened is false, so later Writes return at once.
                CloseDevice(IntPtr.Zero);
            }
        }

        private void BeginAsyncRead()
        {
            byte[] inputBuff = new byte[inputReportLength];
            // The buffer travels as AsyncState, so each read gets its own array and ReadCompleted
            // needs no shared field.
            hidDevice.BeginRead(inputBuff, 0, inputReportLength, ReadCompleted, inputBuff);
        }

        private void ReadCompleted(IAsyncResult result)
        {
            byte[] readBuff = (byte[])result.AsyncState;
            try
            {
                // A read that completes after CloseDevice ends here without re-arming the loop.
                if (!Opened || hidDevice == null)
                {
                    return;
                }
                hidDevice.EndRead(result);
                // With an input length of 65, the handler gets byte 0 as the report ID and a
                // 64-byte payload.
                byte[] reportData = new byte[readBuff.Length - 1];
                Array.Copy(readBuff, 1, reportData, 0, reportData.Length);
                DataReceived?.Invoke(this, new report(readBuff[0], reportData));
                // Checked again because a DataReceived handler may have closed the device.
                if (Opened)
                {
                    BeginAsyncRead();
                }
            }
            catch (IOException)
            {
                CloseDevice(IntPtr.Zero);
            }
            catch (ObjectDisposedException)
            {
            }
        }

        /// <summary>
        /// All these imports run only inside OpenDevice's try, so a missing DLL or entry point
        /// makes OpenDevice return -1.
        /// </summary>
        [DllImport("hid.dll")]
        private static extern void HidD_GetHidGuid(out Guid hidGuid);

        [DllImport("hid.dll")]
        private static extern bool HidD_GetAttributes(IntPtr hidDeviceObject, ref HIDD_ATTRIBUTES attributes);

        [DllImport("hid.dll")]
        private static extern bool HidD_GetPreparsedData(IntPtr hidDeviceObject, out IntPtr preparsedData);

        [DllImport("hid.dll")]
        private static extern bool HidD_FreePreparsedData(IntPtr preparsedData);

        [DllImport("hid.dll")]
        private static extern uint HidP_GetCaps(IntPtr preparsedData, out HIDP_CAPS capabilities);

        [DllImport("setupapi.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SetupDiGetClassDevs(ref Guid classGuid, string enumerator, IntPtr hwndParent, DIGCF flags);

        [DllImport("setupapi.dll")]
        private static extern bool SetupDiDestroyDeviceInfoList(IntPtr deviceInfoSet);

        [DllImport("setupapi.dll")]
        private static extern bool SetupDiEnumDeviceInterfaces(IntPtr deviceInfoSet, IntPtr deviceInfoData, ref Guid interfaceClassGuid, int memberIndex, ref SP_DEVICE_INTERFACE_DATA deviceInterfaceData);

        [DllImport("setupapi.dll", CharSet = CharSet.Auto)]
        private static extern bool SetupDiGetDeviceInterfaceDetail(IntPtr deviceInfoSet, ref SP_DEVICE_INTERFACE_DATA deviceInterfaceData, IntPtr deviceInterfaceDetailData, int deviceInterfaceDetailDataSize, ref int requiredSize, IntPtr deviceInfoData);

        /// <summary>
        /// CharSet.Auto matches the PtrToStringAuto call that reads the device path.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern IntPtr CreateFile(string fileName, uint desiredAccess, uint shareMode, IntPtr securityAttributes, uint creationDisposition, uint flagsAndAttributes, IntPtr templateFile);

        [DllImport("kernel32.dll")]
        private static extern bool CloseHandle(IntPtr hObject);
    }
}
