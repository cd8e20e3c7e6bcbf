using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using FirstFloor.ModernUI.Presentation;
using System.Windows.Media;



namespace evvilor
{
    public class AppSettings
    {
        public static Settings[][] appSettings = new Settings[30][];
        public static FileStream fs;
        public static byte[] bs;

        public static FileStream fsbk;
        public static byte[] bsbk;


        public static void AppSettingsSave()
        {
            try
            {
                if (fs == null)
                {
                } 
                else
                {
                    fs.Close();
                }


                if (fsbk == null)
                {
                }
                else
                {
                    fsbk.Close();
                }

                var xmlSerializer = new XmlSerializer(typeof(Settings[][]));
                var tw = new StreamWriter(Common.TempSettingFilename, false, new UTF8Encoding(false));
                xmlSerializer.Serialize(tw, appSettings);
                tw.Close();


                if (File.Exists(Common.SettingFileName) == false)
                {
                    File.Create(Common.SettingFileName).Close();
                }

                if (File.Exists(Common.BackupSettingFilename) == false)
                {
                    File.Create(Common.BackupSettingFilename).Close();
                }


                 File.Replace(Common.TempSettingFilename, Common.SettingFileName, Common.BackupSettingFilename, true);


                fs = new FileStream(Common.SettingFileName, FileMode.Open, FileAccess.Read, FileShare.None);
                bs = new byte[fs.Length];
                fs.Read(bs, 0, bs.Length);

                fsbk = new FileStream(Common.BackupSettingFilename, FileMode.Open, FileAccess.Read, FileShare.None);
                bsbk = new byte[fsbk.Length];
                fsbk.Read(bsbk, 0, bsbk.Length); 
            }
            catch
            {
            }
        }

        public static void AppSettingsLoad()
        {
            string filepath;

            if (File.Exists(Common.SettingFileName) == true)
            {
                filepath = Common.SettingFileName;
            }
            else if (File.Exists(Common.BackupSettingFilename) == true)
            {
                filepath = Common.BackupSettingFilename;
            }
            else
            {
                filepath = "";
            }

            if (filepath != "")
            {
                var xs = new XmlSerializer(typeof(Settings[][]));

                var tr = new StreamReader(filepath, new UTF8Encoding(false));
                try
                {
                    appSettings = (Settings[][])xs.Deserialize(tr);
                }
                catch
                {

                    if (filepath == Common.SettingFileName)
                    {
                        try
                        {
                            tr.Close();
                            tr = new StreamReader(Common.BackupSettingFilename, new UTF8Encoding(false));
                            appSettings = (Settings[][])xs.Deserialize(tr);
                        }
                        catch
                        {
                        }
                    }
                }

                tr.Close();
            }



            AppSettingsColor();
        }

        public static void AppSettingsColor()
        {
            if (appSettings[0][1].Generalsettingr.Color.A != 0 || appSettings[0][1].Generalsettingr.Color.B != 0 || appSettings[0][1].Generalsettingr.Color.G != 0 || appSettings[0][1].Generalsettingr.Color.R != 0)
            {
                AppearanceManager.Current.AccentColor = appSettings[0][1].Generalsettingr.Color;
            }
            else
            {
                appSettings[0][1].Generalsettingr.Color = AppearanceManager.Current.AccentColor;
                AppearanceManager.Current.AccentColor = Color.FromRgb(156, 106, 222);
            }


        if (appSettings[0][1].Generalsettingr.Theme == "Dark")
                AppearanceManager.Current.ThemeSource = AppearanceManager.DarkThemeSource;
            else
                AppearanceManager.Current.ThemeSource = AppearanceManager.LightThemeSource;
        }
    }
}
