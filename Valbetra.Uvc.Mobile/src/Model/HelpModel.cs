/*
 * Plain data for one help list row: image, header, comment text and display flags, where Tint
 * starts true and the other flags start false.
 */
namespace Valbetra.Uvc.Mobile.Model
{
    public class HelpModel
    {
        public string Image { get; set; }
        public string Header { get; set; }
        public string Comment { get; set; }
        public bool IsHeader { get; set; }
        public bool IsComment { get; set; }
        public bool Tint { get; set; } = true;
        public bool IsLast { get; set; }
    }
}
