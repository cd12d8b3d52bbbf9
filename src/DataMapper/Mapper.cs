/*
 * Converts between data-layer DTOs and presentation models by reflection. FromDTO picks the model
 * class whose name matches the DTO's, and both directions create a new target and copy into it
 * every same-named property that the target can write. AuditDTO is the one type routed to
 * AuditModel.FromDTO instead of the name match.
 */
using System;
using System.Reflection;
using TVAMS.DataTranslationServices.DataTranslationObjects;
using TVAMS.PresentationServices.ViewObjects;

namespace TVAMS.DataMapper
{
    /// <summary>
    /// Copies a row between its DTO (XDTO) and its model (XModel), property by property, by name.
    /// </summary>
    public class Mapper
    {
        public static ObjectModel FromDTO(ObjectDTO dto)
        {
            // Audit rows bypass the generic name-based copy.
            if (dto is AuditDTO)
                return AuditModel.FromDTO((AuditDTO)dto);
            // Example: BlockDTO becomes "BlockModel", looked up in ObjectModel's own namespace and
            // assembly. Replace changes every "DTO" in the name, not only the suffix.
            Type modelType = typeof(ObjectModel).Assembly.GetType(typeof(ObjectModel).Namespace + "." + dto.GetType().Name.Replace("DTO", "Model"));
            return (ObjectModel)Copy(dto, Activator.CreateInstance(modelType));
        }

        public static ObjectDTO ToDTO(ObjectModel model, Type dtoType)
        {
            // The caller chooses the DTO type, which needs a public parameterless constructor for
            // Activator.CreateInstance.
            return (ObjectDTO)Copy(model, Activator.CreateInstance(dtoType));
        }

        private static object Copy(object from, object to)
        {
            // The copy is driven by the target's properties. One missing on the source, or lacking
            // a setter on the target, keeps the value the new instance started with.
            foreach (PropertyInfo p in to.GetType().GetProperties())
            {
                PropertyInfo source = from.GetType().GetProperty(p.Name);
                if (source != null && p.CanWrite)
                    p.SetValue(to, source.GetValue(from, null), null);
            }
            return to;
        }
    }
}
