/*
 * Settings that can copy themselves and merge in another instance.
 */
namespace jp.torlatix.setting
{
    /// <summary>
    /// コピーと上書きのできる設定。
    /// </summary>
    public interface SettingMergable<T>
    {
        T copy();
        void merge(T settingObject);
    }
}
