namespace MELDADEX.RMSPOP.Forms.Resources
{
    /// <summary>
    /// Dialog texts of the forms framework. The forms import the class under an alias and use
    /// none of its texts yet.
    /// </summary>
    public static class Dialogs
    {
    }
}
