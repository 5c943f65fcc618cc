/*
 * Keeps the application's settings object together with its title and version, and stores it as an
 * XML file in the user's local application data folder. The constructor takes the title, version
 * and file location from the executing assembly's version resource. load must run before save,
 * because save reads the change flag on EnechSetting. load falls back to a new default setting
 * when the serializer returns null. save writes only when a change is flagged, then clears that
 * flag.
 */
using jp.torlatix.ex;
using jp.torlatix.setting;
using System;
using System.ComponentModel;
using System.Deployment.Application;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Microsoft.Win32;

namespace jp.torlatix.app.enech
{
    public class EnechSettingManager : INotifyPropertyChanged, SettingMergable<EnechSettingManager>
    {
        /// <summary>
        /// Shared instance created at type initialisation; the constructor stays public, so
        /// separate instances can also be made.
        /// </summary>
        public static readonly EnechSettingManager Instance = new EnechSettingManager();

        public EnechSetting EnechSetting { get; set; }

        public string Title { get; set; }
        public string Version { get; set; }

        public string SettingFileDirectory { get; set; }
        public FileInfo EnechSettingFile { get; set; }

        public EnechSettingManager()
        {
            // バージョン情報の取得
            Assembly assembly = Assembly.GetExecutingAssembly();
            FileVersionInfo fileVersionInfo = FileVersionInfo.GetVersionInfo(assembly.Location);
            Title = fileVersionInfo.ProductName;
            Version = fileVersionInfo.FileVersion;

            // 設定ファイルの保存先ディレクトリ
            SettingFileDirectory = String.Concat(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                Path.DirectorySeparatorChar,
                fileVersionInfo.CompanyName,
                Path.DirectorySeparatorChar,
                fileVersionInfo.ProductName,
                Path.DirectorySeparatorChar
            );
            // The directory already ends with a separator, so the file name is appended directly,
            // giving LocalApplicationData\Company\Product\EnechSetting.xml.
            EnechSettingFile = new FileInfo(SettingFileDirectory + "EnechSetting.xml");
        }

        /// <summary>
        /// 保存可能な情報があれば保存する。
        /// </summary>
        public void save()
        {
            if (EnechSetting.isChanged)
            {
                EXMLSerializer.saveXML(EnechSettingFile, EnechSetting);
                // Clearing the flag makes later save calls skip writing until the setting changes
                // again.
                EnechSetting.isChanged = false;
            }
        }
        /// <summary>
        /// 読み込み可能な情報があれば読み込む。
        /// </summary>
        public void load()
        {
            EnechSetting setting = (EnechSetting)EXMLSerializer.loadXML(EnechSettingFile, typeof(EnechSetting));
            // Substituting defaults here means EnechSetting is never null once load has run.
            if (setting == null) setting = new EnechSetting();

            EnechSetting = setting;
        }

        #region INotifyPropertyChanged メンバー
        public event PropertyChangedEventHandler PropertyChanged;
        private void RaisePropertyChanged(String propertyName)
        {
            if (null != PropertyChanged)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        /// <summary>
        /// 設定削除用のコピーを作ります。
        /// </summary>
        public EnechSettingManager copy()
        {
            // Builds a fresh manager with constructor defaults; EnechSetting is not carried over.
            return new EnechSettingManager();
        }
        /// <summary>
        /// 設定上書き用
        /// </summary>
        /// <param name="settingObject"></param>
        public void merge(EnechSettingManager settingObject)
        {
        }
    }
}
