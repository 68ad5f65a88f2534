/*
 * Exports a class under the ModernUI IContent contract with a ContentUri string as metadata, which
 * importers read through IContentMetadata.
 */
using System;
using System.ComponentModel.Composition;

namespace DalbeDor
{
    [MetadataAttribute]
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class ContentAttribute : ExportAttribute
    {
        public ContentAttribute(string contentUri)
            : base(typeof (FirstFloor.ModernUI.Windows.IContent))
        {
            ContentUri = contentUri;
        }

        public string ContentUri { get; private set; }
    }

    /// <summary>
    /// MEF fills this view by property name, so it must keep matching ContentUri on the attribute.
    /// </summary>
    public interface IContentMetadata
    {
        string ContentUri { get; }
    }
}
