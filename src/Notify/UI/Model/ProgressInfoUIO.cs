/*
 * Carries the caption, description and info text the progress view displays.
 */
namespace Notify.UI.Model
{
    public class ProgressInfoUIO 
    {
        public string Caption { get; set; }
        public string Description { get; set; }
        public string Info { get; set; }
    }
}
