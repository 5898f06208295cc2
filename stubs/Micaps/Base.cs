// Plain stand-in of the host program's add-in framework in Micaps.Base: the display binding and
// layer interfaces, the opened file, the workspace with its active view, and the attribute the
// property window reads.
using System;
using System.Collections.Generic;
using System.IO;

namespace Micaps.Base
{
    public interface ILayerDisplayBinding
    {
        bool CanCreateForFile(string filename);
        ILayer CreateLayerForFile(OpenedFile file);
    }

    public interface ILayer
    {
        string LayerName { get; set; }
    }

    public interface IRenderView
    {
    }

    // A file the host opened for a layer; it closes the streams it handed out.
    public class OpenedFile
    {
        private readonly string fileName;
        private readonly List<Stream> streams = new List<Stream>();

        public OpenedFile(string fileName)
        {
            this.fileName = fileName;
        }

        public string FileName
        {
            get { return fileName; }
        }

        public Stream OpenRead()
        {
            Stream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete);
            streams.Add(stream);
            return stream;
        }

        public void CloseIfAllViewsClosed()
        {
            foreach (Stream stream in streams)
                stream.Dispose();
            streams.Clear();
        }
    }
}

namespace Micaps.Base.Gui
{
    public class Workspace
    {
        public object ActiveViewContent { get; set; }
    }

    public static class WorkspaceSingleton
    {
        private static readonly Workspace workspace = new Workspace();

        public static Workspace Workspace
        {
            get { return workspace; }
        }
    }
}

namespace Micaps.Base.Gui.ToolWindows.PropertyWindow
{
    // Resource keys of a property's name, description and category in the property window.
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public class GlobalizedPropertyAttribute : Attribute
    {
        public GlobalizedPropertyAttribute(string name, string description, string category)
        {
            Name = name;
            Description = description;
            Category = category;
        }

        public string Name { get; private set; }
        public string Description { get; private set; }
        public string Category { get; private set; }
    }
}
