/*
 * Tests the HIL tree creator with the stub item creator, whose items print as kind, module type
 * and channel, so each assertion compares those strings. The checks cover the item kind chosen for
 * each memento, how a topology is expanded, and how children of other node types are handled.
 */
using torneTec.HostCoreServer.HWSystem.Frame;
using torneTec.HostCoreServer.HWSystem.Hil;
using Xunit;

namespace Hil.Tests
{
    public class HilCreatorTests
    {
        private readonly HilCreator hilCreator = new HilCreator();
        private readonly ItemCreator creator = new ItemCreator();

        /// <summary>
        /// Expected: System gives a root item, IONode with channel 0 a tree item, and IONode with
        /// channel 3 a channel item.
        /// </summary>
        [Theory]
        [InlineData("System", 0, "Root System 0")]
        [InlineData("IONode", 0, "Tree IONode 0")]
        [InlineData("IONode", 3, "Channel IONode 3")]
        public void CreateTreeItemPicksItemKind(string moduleType, int channel, string expected)
        {
            Assert.Equal(expected, hilCreator.CreateTreeItem(new Memento(moduleType, channel), creator).ToString());
        }

        [Fact]
        public void CreateTreeItemsOfTopologyAddsIONodeChannels()
        {
            var channel = new Memento("Channel", 2);
            // The component is named Part, and the expected output gives it no item of its own.
            var topology = new Topology { new Memento("System", 0), new Memento("IONode", 0, new Memento("Part", 0, new Memento("Channel", 1), channel)) };
            var items = hilCreator.CreateTreeItems(topology, creator);
            Assert.Equal("Root System 0|Tree IONode 0|Channel Channel 1|Channel Channel 2", string.Join("|", items.Values));
            Assert.True(items.ContainsKey(channel.ModulePosition));
            // The cast selects the topology overload of CreateTreeItems.
            Assert.Empty(hilCreator.CreateTreeItems((ITopology)null, creator));
        }

        [Fact]
        public void CreateTreeItemsOfMementoIgnoresChildrenOfOtherTypes()
        {
            var items = hilCreator.CreateTreeItems(new Memento("Rack", 0, new Memento("Channel", 1)), creator);
            Assert.Equal("Tree Rack 0", Assert.Single(items.Values).ToString());
        }
    }
}
