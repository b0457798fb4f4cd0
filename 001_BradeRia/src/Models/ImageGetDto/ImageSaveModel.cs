/*
 * Bindable wrapper pairing a bitmap with a Selected flag that notifies the view when toggled;
 * replacing Image raises no notification.
 */
using Avalonia.Media.Imaging;
using ReactiveUI;

namespace BradeRia.Models.ImageGetDto
{
    public class ImageSaveModel : ReactiveObject
    {
        public Bitmap Image { get; set; }

        private bool _selected = false;

        public bool Selected
        {
            get => _selected;
            set => this.RaiseAndSetIfChanged(ref _selected, value);
        }
    }
}
