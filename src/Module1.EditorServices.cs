using System.IO;
using System.Windows.Markup;
using System.Windows.Media;

internal unsafe partial class Module1
{
	/// <summary>
	/// The one Swarm interface that GetSwarmInterface hands out.
	/// </summary>
	internal static NSwarm.FSwarmInterface* SwarmInterfaceInstance;

	/// <summary>
	/// Constructs the implementation record in place: its handle points at a new managed
	/// implementation.
	/// </summary>
	internal static NSwarm.FSwarmInterfaceImpl* ConstructSwarmInterfaceImpl(NSwarm.FSwarmInterfaceImpl* Impl)
	{
		Impl->Base = default(NSwarm.FSwarmInterface);
		AllocHandle(&Impl->ManagedImpl);
		SetHandleTarget(&Impl->ManagedImpl, new NSwarm.FSwarmInterfaceManagedImpl());
		return Impl;
	}

	/// <summary>
	/// Loads the XAML file and returns its root.
	/// </summary>
	internal static Visual LoadXamlVisual(string XamlFileName)
	{
		using (FileStream stream = File.OpenRead(XamlFileName))
		{
			return (Visual)XamlReader.Load(stream);
		}
	}
}
