/*
 * Provides two building blocks for settings editors. One is a string key/value record with range
 * and default bounds and optional child options. The other is a toggle whose Checked state raises
 * change notification.
 */
using System.Collections.ObjectModel;
using ReactiveUI;

namespace BradeRia.Models
{
    /// <summary>
    /// All bounds are stored as given strings; nothing here parses them or checks that Value lies
    /// between Minimum and Maximum.
    /// </summary>
    public class KeyValueBase
    {
        public KeyValueBase(string key, string value, string minimum, string maximum, string defaultValue)
        {
            Key = key;
            Value = value;
            Minimum = minimum;
            Maximum = maximum;
            Default = defaultValue;
        }

        /// <summary>
        /// 编辑获取的Key
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// 编辑获取的值 在编辑绑定该参数
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// 枚举其父类容器最小值 从options请求获取
        /// </summary>
        public string Minimum { get; set; }

        /// <summary>
        /// 枚举其父类容器最大值 从options请求获取
        /// </summary>
        public string Maximum { get; set; }

        /// <summary>
        /// 枚举其父类容器默认值 从options请求获取
        /// </summary>
        public string Default { get; set; }

        /// <summary>
        /// 若存在则为可选项
        /// </summary>
        public ObservableCollection<KeyValueBase> ChildItems { get; set; }
    }

    public class ToggleSwitchBase : ReactiveObject
    {
        private bool _checked;

        public string OnText { get; set; }

        public string OffText { get; set; }

        public bool Default { get; set; }

        /// <summary>
        /// Only Checked notifies bindings. OnText, OffText and Default are plain properties, so
        /// changes to them after binding raise no notification.
        /// </summary>
        public bool Checked
        {
            get => _checked;
            set => this.RaiseAndSetIfChanged(ref _checked, value);
        }
    }
}
