namespace NSwarm
{
	/// <summary>
	/// The native base record of the Swarm interface: the native side's table of its calls.
	/// </summary>
	internal unsafe struct FSwarmInterface
	{
		public void* VirtualTable;
	}

	/// <summary>
	/// The native record of the implementation, 16 bytes: the base, then the handle to the managed
	/// implementation.
	/// </summary>
	internal struct FSwarmInterfaceImpl
	{
		public FSwarmInterface Base;
		public SwarmInterfaceHandle ManagedImpl;
	}

	/// <summary>
	/// The managed side of the Swarm interface, which would talk to the Swarm agent; the agent is not
	/// on these machines.
	/// </summary>
	internal class FSwarmInterfaceManagedImpl
	{
	}
}
