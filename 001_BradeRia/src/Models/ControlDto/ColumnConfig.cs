/*
 * Observable layout settings for one grid column: its display order, a width that refuses values
 * below a minimum, and whether the column can be moved.
 */
using Avalonia.Controls;
using CommunityToolkit.Mvvm.ComponentModel;

namespace BradeRia.Models.ControlDto
{
    /// <summary>
     /// 列配置
     /// </summary>
    public partial class ColumnConfig:ObservableObject
    {
        [ObservableProperty]
        private int _order;

        private int _minWidth;
        public GridLength Width
        {
            get => _width;
            set
            {
                // Narrower values are ignored silently; for example, with minWidth 90, setting 60
                // leaves the old width. The constructor writes _width directly, so the initial
                // width is not checked against the minimum.
                if (value.Value < _minWidth) return;
                SetProperty(ref _width, value);
            }
        }
        private GridLength _width;

        public bool Movable { get; set; }

        public ColumnConfig(int order, string width, int minWidth, bool movable)
        {
            _order = order;
            _width = GridLength.Parse(width);
            _minWidth = minWidth;
            Movable = movable;
        }
    }
}
