namespace TVAMS.PresentationServices.Forms
{
    /// <summary>
    /// One searchable field of a list, as its search XML names it, with the text the user typed.
    /// </summary>
    public class SearchFilter
    {
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public string Value { get; set; }
    }
}
