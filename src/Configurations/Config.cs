namespace TVAMS.Configurations
{
    /// <summary>
    /// Base of the groups of settings that the program edits in a property grid.
    /// </summary>
    public abstract class Config
    {
    }
}
