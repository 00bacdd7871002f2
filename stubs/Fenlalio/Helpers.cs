// Stand-in for the maker's framework Fenlalio.CommonLibrary (served by no registry): helpers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

using Fenlalio.CommonLibrary.Collections;
using Fenlalio.CommonLibrary.EntitiesBase;

namespace Fenlalio.CommonLibrary.Helpers
{
    public static class LovHelper
    {
        /// <summary>
        /// The list of values of an enumeration: every one of its values.
        /// </summary>
        public static CustomList<TEnum> LoadLov<TEnum>() where TEnum : struct, Enum
        {
            CustomList<TEnum> lov = new CustomList<TEnum>();
            lov.AddRange(Enum.GetValues<TEnum>());
            return lov;
        }
    }

    /// <summary>
    /// The framework's log: writes what it is given to standard error.
    /// </summary>
    public class LogHelper
    {
        public static LogHelper Instance { get; } = new LogHelper();

        public void Error(Exception exception)
        {
            Console.Error.WriteLine("ERROR " + exception);
        }
    }

    /// <summary>
    /// The download files that the export business transactions write, found by their id.
    /// </summary>
    public static class ExportFileHelper
    {
        public static string Write(IEnumerable<BaseEntity> rows)
        {
            string fileId = Guid.NewGuid().ToString("N");
            using (XmlWriter writer = XmlWriter.Create(GetFilePath(fileId)))
            {
                writer.WriteStartElement("Export");
                foreach (BaseEntity row in rows)
                {
                    row.SerializeToXml(writer);
                }
                writer.WriteEndElement();
            }
            return fileId;
        }

        public static string GetFilePath(string fileId)
        {
            return Path.Combine(Path.GetTempPath(), fileId + ".xml");
        }
    }
}
