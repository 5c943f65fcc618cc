/*
 * Writes any object to an XML file with XmlSerializer and reads it back, creating missing folders
 * on save and returning null when the file to load does not exist.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace jp.torlatix.ex
{
    public static class EXMLSerializer
    {
        /// <summary>
        /// オブジェクトを XML ファイルに保存する。フォルダが無ければ作る。
        /// </summary>
        public static void saveXML(FileInfo file, object obj)
        {
            file.Directory.Create();
            // Create overwrites an existing file, so each save replaces the previous contents.
            using (FileStream stream = file.Create())
            {
                new XmlSerializer(obj.GetType()).Serialize(stream, obj);
            }
        }
        /// <summary>
        /// XML ファイルからオブジェクトを読み込む。ファイルが無ければ null。
        /// </summary>
        public static object loadXML(FileInfo file, Type type)
        {
            if (!File.Exists(file.FullName)) return null;
            using (FileStream stream = file.OpenRead())
            {
                return new XmlSerializer(type).Deserialize(stream);
            }
        }
    }
}
