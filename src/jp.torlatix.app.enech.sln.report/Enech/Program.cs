/*
 * Console entry point: loads the Enech settings through the shared manager instance, prints its
 * title, version and settings file path, then saves.
 */
using System;

namespace jp.torlatix.app.enech
{
    public class Program
    {
        /// <summary>
        /// 設定を読み込み、名前とバージョン、設定ファイルを表示して保存する。
        /// </summary>
        public static void Main()
        {
            EnechSettingManager manager = EnechSettingManager.Instance;
            manager.load();
            Console.WriteLine(manager.Title + " " + manager.Version);
            Console.WriteLine(manager.EnechSettingFile.FullName);
            manager.save();
        }
    }
}
