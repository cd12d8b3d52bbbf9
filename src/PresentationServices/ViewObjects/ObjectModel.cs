using System;

namespace TVAMS.PresentationServices.ViewObjects
{
    /// <summary>
    /// A row as the screens show it; DataMapper.Mapper copies it from and to its DTO by name.
    /// </summary>
    public abstract class ObjectModel
    {
        public abstract Guid GetID();
        public abstract void SetID(Guid id);
        public abstract string GetCode();
        public abstract void SetCode(string code);

        /// <summary>
        /// The text that names a row by its code and name: "code - name".
        /// </summary>
        public static string ToCode(string code, string name)
        {
            return string.Format("{0} - {1}", code, name);
        }
    }
}
