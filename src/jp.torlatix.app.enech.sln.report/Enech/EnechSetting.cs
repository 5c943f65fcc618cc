using System.Xml.Serialization;

namespace jp.torlatix.app.enech
{
    /// <summary>
    /// Enech の設定。EnechSetting.xml に保存される。
    /// </summary>
    public class EnechSetting
    {
        /// <summary>
        /// 未保存の変更があるか。ファイルには書かない。
        /// </summary>
        [XmlIgnore]
        public bool isChanged { get; set; }
    }
}
