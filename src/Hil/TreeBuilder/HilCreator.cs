/*
 * Turns hardware mementos into browser tree items for the "BDH" system and collects them in a
 * dictionary keyed by module position. Item creation itself is left to the supplied
 * IConfigurationItemCreator; this class only chooses which of its methods to call. "System"
 * modules become root items, and IONode modules also get one item per channel of each of their
 * components.
 */
using torneTec.HostCoreServer.HWSystem.Frame;
using System.Collections.Generic;

namespace torneTec.HostCoreServer.HWSystem.Hil
{
    [TreeCreator(System = "BDH")]
    public class HilCreator : ITreeCreator
    {
        public IStructureItem CreateTreeItem(IHWMemento memento, IConfigurationItemCreator creator)
        {
            IStructureItem item;

            ModulePosition pos = memento.ModulePosition;

            // Channel 0 means a module-level item and any other channel a channel item, so a
            // memento on channel 3 goes to CreateChannelTreeItem.
            if (pos.ModuleType == "System")
                item = creator.CreateRootItem(memento);
            else if (pos.Channel == 0)
            {
                item = creator.CreateTreeItem(memento);
            }
            else
            {
                item = creator.CreateChannelTreeItem(memento);
            }
            return item;
        }

        public IDictionary<ModulePosition, IStructureItem> CreateTreeItems(ITopology topology, IConfigurationItemCreator creator)
        {
            Dictionary<ModulePosition, IStructureItem> actualBrowserElements = new Dictionary<ModulePosition, IStructureItem>();

            // A null topology yields an empty dictionary instead of an exception.
            if (topology != null)
            {
                foreach (IHardwareObject obj in topology.GetElements(null))
                {
                    CreateItems(creator, actualBrowserElements, obj.GetMemento());
                }
            }

            return actualBrowserElements;
        }

        public IDictionary<ModulePosition, IStructureItem> CreateTreeItems(IHWMemento hwObject, IConfigurationItemCreator creator)
        {
            Dictionary<ModulePosition, IStructureItem> actualBrowserElements = new Dictionary<ModulePosition, IStructureItem>();

            CreateItems(creator, actualBrowserElements, hwObject);

            return actualBrowserElements;
        }

        private static IStructureItem CreateItems(IConfigurationItemCreator creator, Dictionary<ModulePosition, IStructureItem> actualBrowserElements, IHWMemento obj)
        {
            IStructureItem item;

            // Unlike CreateTreeItem, no channel check is made here, so every non-System object
            // becomes a regular tree item.
            switch (obj.ModulePosition.ModuleType)
            {
                case "System":
                    {
                        item = creator.CreateRootItem(obj);
                        break;
                    }

                default:
                    {
                        item = creator.CreateTreeItem(obj);
                        break;
                    }
            }

            // Dictionary.Add throws on a duplicate ModulePosition, which stops the whole build.
            actualBrowserElements.Add(item.ModulePosition, item);

            if (obj.ModulePosition.ModuleType == "IONode")
            {
                // The cast assumes every "IONode" memento implements IIONodeMemento.
                foreach (IIOComponentMemento ioComp in ((IIONodeMemento)obj).Components)
                {
                    foreach (IIOChannelMemento ioChannel in ioComp.Channels)
                    {
                        item = creator.CreateChannelTreeItem((IHWMemento)ioChannel);
                        actualBrowserElements.Add(item.ModulePosition, item);
                    }
                }
            }

            // This is the last item created, which is the final channel item for an IONode that
            // has channels; both callers ignore it.
            return item;
        }
    }
}
