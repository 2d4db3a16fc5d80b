/*
 * Enumerates present HID interfaces through the Windows setup API, narrows the device paths to
 * supported mice, and pairs each mouse with a second interface of the same device.
 * ListForHidDevice drives the whole process. It collects paths into the static str list, then
 * calls GetDevice and GetDeviceCapabilities to open each path and fill the static Attributes,
 * OpenCapabilities and OpenHIDHandle fields. It reads those fields right after each call, so the
 * calls must stay in that order. Results are kept in parallel ArrayLists that share one index per
 * device and are returned together as a nine-element array.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace MainPage
{
    class HIDFunction
    {
        /*  簡寫為HID  */

        private static Guid HID_GUID = new Guid("{0x4D1E55B2, 0xF16F, 0x11CF, { 0x88, 0xCB, 0x00, 0x11, 0x11, 0x00, 0x00, 0x30}}");
        /// <summary>
        /// Device paths from the latest enumeration; each filter pass in ListForHidDevice removes
        /// entries in place, so the contents shrink while that method runs.
        /// </summary>
        private static ArrayList str = new ArrayList();//陣列.String

        /// <summary>
        /// Filled by GetDeviceCapabilities for whichever path GetDevice opened last; callers read
        /// FeatureReportByteLength from it immediately after the call, before the next GetDevice
        /// overwrites it.
        /// </summary>
        internal static NativeMethods.HidCaps OpenCapabilities;
        internal static NativeMethods.HIDD_ATTRIBUTES Attributes;
        /// <summary>
        /// Handle from the last CreateFile in GetDevice; modes 1 and 2 close it, while mode 0
        /// leaves it open.
        /// </summary>
        internal static IntPtr OpenHIDHandle = IntPtr.Zero;

        /// <summary>
        /// Parallel lists indexed by mouse position: entry i of each belongs to MouseDevice entry
        /// i, so any removal must hit all of them at the same index. VID, PID and SN hold
        /// four-digit uppercase hex text.
        /// </summary>
        private static ArrayList DeviceVID = new ArrayList();
        private static ArrayList DevicePID = new ArrayList();
        private static ArrayList DeviceSN = new ArrayList();
        private static ArrayList DeviceName = new ArrayList();
        private static ArrayList DeviceMName = new ArrayList();

        /// <summary>
        /// Feature report lengths per mouse and per paired interface; the keyboard list holds ""
        /// where no pairing was found, so its entries mix numbers and strings.
        /// </summary>
        private static ArrayList MouseFeatureReportLength = new ArrayList();
        private static ArrayList KeyBoardFeatureReportLength = new ArrayList();

        private static IntPtr PreparsedData2 = IntPtr.Zero;


        /// <summary>
        /// 用來搜尋有使用的HID裝置
        /// </summary>
        internal static ArrayList[] ListForHidDevice()
        {
            /* 取得HID裝置；取得HID裝置的實體路徑DevicePath */
            String DevicePath;
            Boolean MyDeviceFound = false;//檢查特定裝置是否存在
            Boolean LastDevice = false;//檢查是否為最後有連接電腦的裝置
            IntPtr MyDeviceHandle = IntPtr.Zero;//如果成功開啟裝置，函式就會傳回裝置的handle
            int MemberIndex = 0;//發現的HID的順序
            IntPtr MyDeviceDetected = new IntPtr();
            NativeMethods.DeviceInterfaceData MyDeviceInterfaceData = new NativeMethods.DeviceInterfaceData();

            /************FOR HID**********/
            DevicePath = "";
            MyDeviceHandle = IntPtr.Zero;
            MyDeviceFound = false;
            MyDeviceDetected = IntPtr.Zero;

            MemberIndex = 0;

            LastDevice = false;
            MyDeviceInterfaceData = new NativeMethods.DeviceInterfaceData();

            // DIGCF_PRESENT | DIGCF_DEVICEINTERFACE
            MyDeviceDetected = NativeMethods.SetupDiGetClassDevs(ref HID_GUID, null, IntPtr.Zero, 18);

            // The cbSize the setup API checks depends on pointer width (32 in a 64-bit process, 28
            // in a 32-bit one); any other width makes the method return null.
            if (IntPtr.Size == 8)
            { MyDeviceInterfaceData.Size = 32; }
            else if (IntPtr.Size == 4)
            { MyDeviceInterfaceData.Size = 28; }
            else
            {
                return null;
            }

            // Index 0 is fetched before the loop; each pass records a path, advances MemberIndex
            // and fetches the next one, so the loop ends at the first index the API reports false
            // for.
            MyDeviceFound = NativeMethods.SetupDiEnumDeviceInterfaces(MyDeviceDetected, 0, ref HID_GUID, (uint)MemberIndex, ref MyDeviceInterfaceData);

            str.Clear();

            do
            {
                if (MyDeviceFound == true)
                {
                    DevicePath = GetDevicePath(MyDeviceDetected, ref MyDeviceInterfaceData);
                    str.Add(DevicePath);
                    MemberIndex++;
                    MyDeviceFound = NativeMethods.SetupDiEnumDeviceInterfaces(MyDeviceDetected, 0, ref HID_GUID, (uint)MemberIndex, ref MyDeviceInterfaceData);
                }
            } while (MyDeviceFound);

            //關閉句柄，與函數配對使用.　關閉一個開啟的對象handle.
            NativeMethods.SetupDiDestroyDeviceInfoList(MyDeviceDetected);

            /*******Get Device Info********/
            for (int i = 0; str.Count > i; i++)
            {
                // Mode 2 opens the path, reads capabilities and closes it again. Paths whose
                // feature report length is zero are dropped, and i steps back so the path that
                // shifted into slot i is not skipped; setting i to -1 at index 0 is the same step.
                Define.CompareDevice = GetDevice(str[i], 2);
                if (OpenCapabilities.FeatureReportByteLength == 0)
                {
                    str.RemoveAt(i);
                    if(i == 0)
                    { i = -1; }
                    else
                    { i--; }
                }
            }


            /*********find correct VID********/
            for (int j = 0; str.Count > j; j++)
            {
                // A path survives only if it contains at least one VIDAry entry. Removal fires
                // when the last entry (k + 1 == Length) also fails, and j-- rechecks the slot.
                // With an empty VIDAry the inner loop never runs and nothing is removed.
                for (int k = 0; ShareCode.VIDAry.Length > k; k++)
                {
                    if (str[j].ToString().Contains(ShareCode.VIDAry[k]))
                        break;
                    else
                    {
                        if (k + 1 == ShareCode.VIDAry.Length)
                        {
                            str.RemoveAt(j);
                            j--;
                            break;
                        }
                    }
                }
            }



            /*********find correct PID********/
            for (int j = 0; str.Count > j; j++)
            {
                // Same rule for PIDAry: a path containing "1006" stays, while one containing none
                // of the three values is dropped.
                for (int k = 0; ShareCode.PIDAry.Length > k; k++)
                {
                    if (str[j].ToString().Contains(ShareCode.PIDAry[k]))
                        break;
                    else
                    {
                        if (k + 1 == ShareCode.PIDAry.Length)
                        {
                            str.RemoveAt(j);
                            j--;
                            break;
                        }
                    }
                }
            }

            /******clear old device*********/
            DeviceVID.Clear();
            // These are the same list objects returned by the previous call, so clearing them also
            // empties any array a caller kept from before.
            DevicePID.Clear();
            DeviceSN.Clear();
            DeviceName.Clear();
            DeviceMName.Clear();


            /*******find mouse device*********/
            ArrayList MouseDevice = new ArrayList();
            ArrayList KeyBoardDevice = new ArrayList();

            MouseFeatureReportLength.Clear();
            KeyBoardFeatureReportLength.Clear();

            for (int j = 0; str.Count > j; j++)
            {
                // Paths containing "mi_00" are moved out of str into MouseDevice; what remains in
                // str is searched afterwards for the paired interfaces.
                if (str[j].ToString().Contains("mi_00"))////存mouse or keyboard路徑
                {
                    MouseDevice.Add(str[j]);
                    str.RemoveAt(j);
                    j--;
                }
            }
//------------mouse VID DateLength
            for(int i = 0; MouseDevice.Count > i; i++)
            {
                // Mode 1 also appends to DeviceName and DeviceMName, so those lists grow in step
                // with VID, PID, SN and MouseFeatureReportLength. A VendorID of 0x264A is stored
                // as "264A".
                Define.CompareDevice = GetDevice(MouseDevice[i], 1);
                DeviceVID.Add(string.Format("{0:X4}", Define.CompareDevice.VendorID));
                DevicePID.Add(string.Format("{0:X4}", Define.CompareDevice.ProductID));
                DeviceSN.Add(string.Format("{0:X4}", Define.CompareDevice.VersionNumber));
                MouseFeatureReportLength.Add(OpenCapabilities.FeatureReportByteLength);
            }


//-------------keyboard DateLength
            int temp = 0;

            // Pairs the remaining paths with mice in order; temp is the index of the mouse being
            // matched and equals KeyBoardDevice.Count. A path matching that mouse's lowercased VID
            // and PID is added only if it also contains "col03". A non-matching path adds "" for
            // the current mouse, and j-- retests the same path against the next mouse. For
            // example, mice A and B with leftovers [A col01, A col03, B col03] yield [A col03, B
            // col03].
            for (int j = 0; str.Count > j; j++)           
            {
                
                if (temp >= DeviceVID.Count)
                    break;

                // Mode 0 refreshes OpenCapabilities for this path, and that value is what gets
                // stored when the path is accepted below.
                Define.CompareDevice = GetDevice(str[j], 0);

                if (str[j].ToString().Contains(DeviceVID[temp].ToString().ToLower()) && str[j].ToString().Contains(DevicePID[temp].ToString().ToLower()))////找出對應mouse keyboard路徑
                {
                    if (str[j].ToString().Contains("col03"))
                    {
                        KeyBoardDevice.Add(str[j]);
                        KeyBoardFeatureReportLength.Add(OpenCapabilities.FeatureReportByteLength);                       
                    }
                }
                else
                {
                    KeyBoardDevice.Add("");
                    KeyBoardFeatureReportLength.Add("");
                    j--;
                }


                temp = KeyBoardDevice.Count;
                
            }

            // Mice still without a pairing after the loop get "" entries, so both lists end with
            // one entry per mouse.
            if(KeyBoardDevice.Count != MouseDevice.Count)
            {
                int gap = MouseDevice.Count - KeyBoardDevice.Count;
                for(int i = 0; i < gap; i++)
                {
                    KeyBoardDevice.Add("");
                    KeyBoardFeatureReportLength.Add("");
                }

                if (KeyBoardDevice.Count == 0)
                {
                    for (int i = 0; MouseDevice.Count > i; i++)
                    {
                        KeyBoardDevice.Add("");
                        KeyBoardFeatureReportLength.Add("");
                    }
                }
                
            }
            

            /**********find correct SN device**********/
            for (int j = 0; MouseDevice.Count > j; j++)
            {
                for (int k = 0; ShareCode.SNAry.Length > k; k++)
                {
                    // DeviceSN holds the version number as uppercase hex and is compared by exact
                    // equality with SNAry. A mouse with no matching value is removed from every
                    // parallel list at index j, and j-- rechecks the slot.
                    if (DeviceSN[j].ToString() == ShareCode.SNAry[k])
                        break;
                    else
                    {
                        if (k + 1 == ShareCode.SNAry.Length)
                        {
                            MouseDevice.RemoveAt(j);
                            DeviceName.RemoveAt(j);
                            DeviceMName.RemoveAt(j);
                            DeviceVID.RemoveAt(j);
                            DevicePID.RemoveAt(j);
                            DeviceSN.RemoveAt(j);

                            MouseFeatureReportLength.RemoveAt(j);
                            KeyBoardFeatureReportLength.RemoveAt(j);

                            if(KeyBoardDevice.Count != 0)
                               KeyBoardDevice.RemoveAt(j);

                            j--;
                            break;
                        }
                    }
                }
            }
            // Order of the returned lists: 0 mouse paths, 1 paired paths, 2 and 3 their feature
            // report lengths, 4 and 5 the names gathered in mode 1, 6 VID, 7 PID, 8 SN, all
            // aligned by index.
            ArrayList[] ArrayListSetting = new ArrayList[9];

            ArrayListSetting[0] = MouseDevice;
            ArrayListSetting[1] = KeyBoardDevice;
            ArrayListSetting[2] = MouseFeatureReportLength;
            ArrayListSetting[3] = KeyBoardFeatureReportLength;
            ArrayListSetting[4] = DeviceName;
            ArrayListSetting[5] = DeviceMName;
            ArrayListSetting[6] = DeviceVID;
            ArrayListSetting[7] = DevicePID;
            ArrayListSetting[8] = DeviceSN;
            return ArrayListSetting;
        }

        /// <summary>
        /// Two-step detail query: the first call, with no buffer, is expected to fail and report
        /// the needed size in Required, and the second call fills Detail. Returns null if the first
        /// call succeeds or the second fails.
        /// </summary>
        internal static String GetDevicePath(IntPtr hInfoSet, ref NativeMethods.DeviceInterfaceData oInterface)
        {
            UInt32 Required = 0;
            NativeMethods.DeviceInterfaceDetailData Detail = new NativeMethods.DeviceInterfaceDetailData();

            // Detail.Size is the fixed header cbSize for the pointer width, not the Required
            // length.
            if (IntPtr.Size == 4) { Detail.Size = 5; }
            else if (IntPtr.Size == 8) { Detail.Size = 8; }

            bool Result = NativeMethods.SetupDiGetDeviceInterfaceDetail(hInfoSet, ref oInterface, IntPtr.Zero, 0, ref Required, IntPtr.Zero);

            if (Result == false && NativeMethods.SetupDiGetDeviceInterfaceDetail(hInfoSet, ref oInterface, ref Detail, Required, ref Required, IntPtr.Zero) == true)
            {
                return Detail.DevicePath;
            }
            else return null;
        }

        /// <summary>
        /// Opens DevicePath, reads its attributes into the static Attributes and returns them;
        /// FunctionNum picks the extra work. An empty path returns blank attributes without opening
        /// anything, leaving OpenHIDHandle and OpenCapabilities as the previous call set them. A
        /// FunctionNum other than 0, 1 or 2 skips the capability read, so OpenCapabilities keeps
        /// its old value.
        /// </summary>
        internal static NativeMethods.HIDD_ATTRIBUTES GetDevice(Object DevicePath, int FunctionNum)
        {
            Attributes = new NativeMethods.HIDD_ATTRIBUTES();

            if (DevicePath.ToString().Length > 0)
            {

                // FILE_SHARE_READ | FILE_SHARE_WRITE, OPEN_EXISTING, GENERIC_READ | GENERIC_WRITE
                OpenHIDHandle = NativeMethods.CreateFile(DevicePath.ToString(), 0, 3, IntPtr.Zero, 3, 0xC0000000, IntPtr.Zero);
                // Size must be set before HidD_GetAttributes, which uses it to check the
                // structure.
                Attributes.Size = (UInt16)Marshal.SizeOf(Attributes);
                NativeMethods.HidD_GetAttributes(OpenHIDHandle, out Attributes);

                switch(FunctionNum)
                {
                    case 0:/***還沒Open，所以還沒找到裝置要給那個Report Length**/
                        // Resetting OpenCapabilities first means a failed read leaves zeros, which
                        // the first filter in ListForHidDevice treats as a zero-length device.
                        OpenCapabilities = new NativeMethods.HidCaps();

                        GetDeviceCapabilities(OpenHIDHandle);

                        break;

                    case 1:
                        OpenCapabilities = new NativeMethods.HidCaps();

                        GetDeviceCapabilities(OpenHIDHandle);

                        // Called while OpenHIDHandle is still open, before CloseHandle.
                        DeviceName.Add(Functions.GetPName());
                        DeviceMName.Add(Functions.GetMName());

                        Functions.CloseHandle(OpenHIDHandle);
                        break;

                    case 2:
                        OpenCapabilities = new NativeMethods.HidCaps();

                        GetDeviceCapabilities(OpenHIDHandle);

                        Functions.CloseHandle(OpenHIDHandle);
                        break;
                }



                return Attributes;
            }
            else
            {
                return new NativeMethods.HIDD_ATTRIBUTES();
            }

        }

        /// <summary>
        /// Reads capabilities through the static OpenHIDHandle into OpenCapabilities. When the
        /// handle is -1, the invalid value CreateFile returns on failure, OpenCapabilities keeps
        /// what the caller set. Preparsed data is freed right after HidP_GetCaps has used it.
        /// </summary>
        internal static void GetDeviceCapabilities(IntPtr DeviceHandle)
        {
            PreparsedData2 = IntPtr.Zero;

            try
            {
                if ((int)OpenHIDHandle != -1)
                {
                    NativeMethods.HidD_GetPreparsedData(OpenHIDHandle, ref PreparsedData2);
                    NativeMethods.HidP_GetCaps(PreparsedData2, ref OpenCapabilities);
                    NativeMethods.HidD_FreePreparsedData(ref PreparsedData2);
                }
            }
            catch (AccessViolationException)
            {
                
            }
        }

        //移除有連接裝置
        //移除不是需要配對到的裝置
        private static void RemoveAtDevice(int Address)
        {
            // Each of the six lists must hold an entry at Address, or RemoveAt throws
            // ArgumentOutOfRangeException partway through and leaves the lists misaligned.
            str.RemoveAt(Address);
            DeviceName.RemoveAt(Address);
            DeviceMName.RemoveAt(Address);
            DeviceVID.RemoveAt(Address);
            DevicePID.RemoveAt(Address);
            DeviceSN.RemoveAt(Address);
        }

    }

    /// <summary>
    /// Accepted identifiers: VIDAry and PIDAry entries are matched as substrings of device paths,
    /// and SNAry entries by exact equality with the four-digit hex version number.
    /// </summary>
    internal class ShareCode
    {
        internal static String[] VIDAry = new string[] { "264a" };
        internal static String[] PIDAry = new string[] { "1004" ,"1006" ,"1007"};
        internal static String[] SNAry = new string[] {"3201"};
    }

    /// <summary>
    /// Program-wide static state read and written across the application, plus the message texts it
    /// displays.
    /// </summary>
    static class Define
    {
        internal static Byte NowProfile = 0;
        internal static String MouseDevice = "";
        internal static String HIDDevice = "";
        internal static Boolean ButtonOKCancel = false;
        internal static String UIVersion = "";

        internal static double Top;
        internal static double Left;

        /// <summary>
        /// Overwritten by every GetDevice call in ListForHidDevice, so afterwards it holds the
        /// attributes of the last path processed.
        /// </summary>
        internal static NativeMethods.HIDD_ATTRIBUTES CompareDevice = new NativeMethods.HIDD_ATTRIBUTES();
        internal static byte[] Profile1Data;
        internal static byte[] Profile2Data;
        internal static byte[] Profile3Data;
        internal static byte[] Profile4Data;
        internal static byte[] Profile5Data;
        internal static String DeviceVID = "";
        internal static String DevicePID = "";
        internal static String MReportLength = "";
        internal static String KReportLength = "";



        //-------------DLL Define----------------
        internal static String ISPDLL =Environment.CurrentDirectory + "\\QuasatiaUpdate.dll";

        internal static IntPtr GetDLLProHandle = IntPtr.Zero;
        internal static IntPtr DLLHandle = IntPtr.Zero;
        internal static int CommandDelay = 5;
        internal static Boolean PlugDevice = false;

        //Error Code
        internal static String DeviceError = "DeviceError!!";
        internal static String NoDevice = "Device Can not Ready!!please wait!!";
        internal static String MutiDevice = "Muti Device!!Please remove other Device.";
        internal static String connect = "Device connect!!";

        internal static String Restoring = "Restoring。。。";
        internal static String RestoreSuccess = "Restore Success!!";
        internal static String BootLoader = "Device is into Boot Loader Mode!!";

        internal static String SelectMouse = "Selected the LORRIVEL SENTINEL ADVANCE II";
        internal static String SelectMouseII = "Selected the LORRIVEL SENTINEL ADVANCE";

        internal static String remove = "Device was removed!!";
        internal static String notsupport = "Device do not support!!";
        internal static String autoplug = "Device will auto plug,please wait!!";
        internal static String Replug = "Please plug and re updated mouse firmware!! ";

        internal static String needupdate = "Device need update firmware!!";
        internal static String notneedupdate = "Device not need update firmware!!";
        internal static String Updating = "Firmware updating,do not operate your computer!!";
        internal static String BasicMouse = "Unknow!";




        internal static String burning = "Restoring to default...";
        internal static String burnOK = "Restore sucesses!!";
        internal static String burnfail = "Restore fail,please reset to default!!";

        internal static String needreset = "Device need set to default!!";

        internal static String updatefail = "Firmware update fail,please plug and re updated mouse firmware!!";
        internal static String updatesuccese = "Firmware update success!!,please plug mouse!!";


        internal static string RegString = "PelbeRex Gaming Mouse";

        private static byte[] Pstr = new byte[127];

        internal static Byte RepeatCount = 1;
        internal static String DeviceVersion = "";

        internal static string BlackV2P1APP;
        internal static bool BlackV2OSD;

    }
}
