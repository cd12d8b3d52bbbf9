namespace TVAMS.PresentationServices.Forms.UserControls
{
    /// <summary>
    /// The kinds of rows that a report filter chooses from a list.
    /// </summary>
    public enum ChooseType
    {
        Customer,
        Block
    }
}
