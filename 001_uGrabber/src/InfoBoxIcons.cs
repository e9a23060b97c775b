/*
 * Icon choices for the info box; each value's position indexes the form's image list, so order
 * matters.
 */
namespace u_Grabber
{
    using System.Runtime.CompilerServices;

    public class InfoBoxIcons
    {
        // Nested Types
        public enum InfoMessageIcon
        {
            Question,
            Movie,
            Settings,
            Edit,
            Trash,
            Info,
            ErrorPic,
            AppPicEarth,
            AppPic
        }
    }
}
