namespace zalbevan.Pages.Settings
{
    /// <summary>
    /// The appearance page's data context; its markup binds nothing yet.
    /// </summary>
    public class AppearanceViewModel
    {
    }
}
