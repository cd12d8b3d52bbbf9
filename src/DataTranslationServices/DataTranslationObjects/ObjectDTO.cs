using System;

namespace TVAMS.DataTranslationServices.DataTranslationObjects
{
    /// <summary>
    /// A row of a table; the properties of a DTO are the columns of its table, by name.
    /// A Guid.Empty in a property ending in ID other than ID itself is stored as NULL.
    /// </summary>
    public class ObjectDTO
    {
        public Guid ID { get; set; }
    }
}
