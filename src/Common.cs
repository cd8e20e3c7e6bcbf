using Microsoft.VisualBasic;
using Microsoft.Win32;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using evvilor;

    class Common
    {
        public static NotifyIconWrapper MyNotifyIconWrapper = new NotifyIconWrapper();

        public static string SettingPath = Application.LocalUserAppDataPath;
        public static string SettingFileName = Application.LocalUserAppDataPath + "\\" + "AppSetting.xml";
        public static string TempSettingFilename = Application.LocalUserAppDataPath + "\\" + "AppSettingTemp.xml";
        public static string BackupSettingFilename = Application.LocalUserAppDataPath + "\\" + "AppSettingBackup.xml";



        public static ulong HashID { get; set; }

        public static bool blnStartUpWithSystem { get; set; }

        public static bool blnCloseToTray { get; set; }
        public static bool blnMinimizedToTray { get; set; }

        public static int DrawPrecisionLevel { get; set; }
        public static bool CheckActiveProcessForms { get; set; }

        public static bool CheckPressAndHoldKeyboardAsPressed { get; set; }
        public static bool CheckRealTimeDrawLatencyAlert { get; set; }

        public static void AddStartUp()
        {
            var objRegistryKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
            objRegistryKey.SetValue(Application.ProductName, "\"" + System.Windows.Forms.Application.ExecutablePath + "\"");
            objRegistryKey.Close();
        }

        public static void removeStartup()
        {
            var objRegistryKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
            objRegistryKey.DeleteValue(Application.ProductName, false);
        }

        public static bool CheckStartupKey()
        {
            var objRegistryKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", false);
            if ((string)objRegistryKey.GetValue(Application.ProductName) is null)
            {
                return false;
            }

            return true;
        }


        public static string getSHA256(string text)
        {
            var sha256 = System.Security.Cryptography.SHA256.Create();
            var textData = System.Text.Encoding.UTF8.GetBytes(text);
            var hash = sha256.ComputeHash(textData);
            var sc = new StringBuilder();
            foreach (var b in hash)
                sc.Append(b.ToString("x2"));
            return sc.ToString();
        }

        public static string MaskPassword(string Text)
        {
            if (Text.Length <= 0)
            {
                return "";
            }

            int textLength = Text.Length;

            int showLength = 3; // 3 Font

            if (textLength <= showLength)
            {
                return "˜";
            }

            if (textLength == 4)
            {
                return Text.Substring(0, 3) + '˜';
            }
            else
            {
                // display front
                string frontSubStr = Text.Substring(0, 3);

                // display last
                string lastSubStr = Text.Substring(Text.Length - 3, 3);



                // front word
                string finalString = frontSubStr;

                for (int i = 3, loopTo = Text.Length - 2; i <= loopTo; i++)

                    // mask word
                    finalString = finalString + '˜';

                // last word
                finalString = finalString + lastSubStr;

                return finalString;
            }


        }

        public static void ResetMEmu()
        {
            Process tplistprocess;
            int ic;

            tplistprocess = Process.GetCurrentProcess();
            Process[] procList = Process.GetProcesses();

            for (ic = 0; ic < procList.Length; ic++)
            {
                if (procList[ic].MainWindowTitle != "")
                {
                    try
                    {
                        if (procList[ic].ProcessName != tplistprocess.ProcessName)
                        {
                            if (procList[ic].ProcessName != "MemuConsole")
                            {
                                if (procList[ic].ProcessName != "MEmuSvc")
                                {
                                    try
                                    {
                                        procList[ic].Kill();
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }
    }
