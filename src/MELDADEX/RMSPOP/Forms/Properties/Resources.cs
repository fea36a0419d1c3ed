namespace MELDADEX.RMSPOP.Forms.Properties
{
    /// <summary>
    /// Images of the forms framework. The forms import the class under an alias and use none of
    /// its images yet.
    /// </summary>
    public static class Resources
    {
    }
}
