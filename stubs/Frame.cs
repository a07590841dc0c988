// Stands in for the host's Frame assembly and for what the host hands a tree creator.
using System;
using System.Collections.Generic;

namespace torneTec.HostCoreServer.HWSystem.Frame
{
    public class TreeCreatorAttribute : Attribute
    {
        public string System { get; set; }
    }

    public class ModulePosition
    {
        public string ModuleType { get; set; }
        public int Channel { get; set; }
    }

    public interface IHWMemento
    {
        ModulePosition ModulePosition { get; }
    }

    public interface IIONodeMemento : IHWMemento
    {
        IEnumerable<IIOComponentMemento> Components { get; }
    }

    public interface IIOComponentMemento
    {
        IEnumerable<IIOChannelMemento> Channels { get; }
    }

    public interface IIOChannelMemento
    {
    }

    public interface IHardwareObject
    {
        IHWMemento GetMemento();
    }

    public interface ITopology
    {
        IEnumerable<IHardwareObject> GetElements(object filter);
    }

    public interface IStructureItem
    {
        ModulePosition ModulePosition { get; }
    }

    public interface IConfigurationItemCreator
    {
        IStructureItem CreateRootItem(IHWMemento memento);
        IStructureItem CreateTreeItem(IHWMemento memento);
        IStructureItem CreateChannelTreeItem(IHWMemento memento);
    }

    public interface ITreeCreator
    {
        IDictionary<ModulePosition, IStructureItem> CreateTreeItems(ITopology topology, IConfigurationItemCreator creator);
    }

    public class Memento(string moduleType, int channel, params Memento[] children) : IIONodeMemento, IIOComponentMemento, IIOChannelMemento, IHardwareObject
    {
        public ModulePosition ModulePosition { get; } = new ModulePosition { ModuleType = moduleType, Channel = channel };

        public IEnumerable<IIOComponentMemento> Components => children;

        public IEnumerable<IIOChannelMemento> Channels => children;

        public IHWMemento GetMemento() => this;
    }

    public class Topology : List<IHardwareObject>, ITopology
    {
        public IEnumerable<IHardwareObject> GetElements(object filter) => this;
    }

    public class StructureItem(string kind, IHWMemento memento) : IStructureItem
    {
        public ModulePosition ModulePosition => memento.ModulePosition;

        public override string ToString() => kind + " " + ModulePosition.ModuleType + " " + ModulePosition.Channel;
    }

    public class ItemCreator : IConfigurationItemCreator
    {
        public IStructureItem CreateRootItem(IHWMemento memento) => new StructureItem("Root", memento);

        public IStructureItem CreateTreeItem(IHWMemento memento) => new StructureItem("Tree", memento);

        public IStructureItem CreateChannelTreeItem(IHWMemento memento) => new StructureItem("Channel", memento);
    }
}
