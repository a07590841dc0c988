/*
 * Builds a small topology of a system and an IO node with two channels, turns it into structure
 * items and prints each.
 */
#:project ../src/Hil/Hil.csproj
using torneTec.HostCoreServer.HWSystem.Frame;
using torneTec.HostCoreServer.HWSystem.Hil;

ITreeCreator treeCreator = new HilCreator();
var topology = new Topology
{
    new Memento("System", 0),
    new Memento("IONode", 0, new Memento("Component", 0, new Memento("Channel", 1), new Memento("Channel", 2)))
};
foreach (IStructureItem item in treeCreator.CreateTreeItems(topology, new ItemCreator()).Values)
{
    Console.WriteLine(item);
}
