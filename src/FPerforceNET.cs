using System;

internal unsafe partial class FPerforceNET : IDisposable
{
	protected P4API.P4Connection p4;
	protected FPerforceSourceControlProvider* SourceControlProvider;
	protected uint bEstablishedConnnection;

	/// <summary>
	/// The password is always null here, so EstablishConnection gets only the server and user.
	/// </summary>
	public FPerforceNET(string InServerName, string InUserName)
	{
		string InP4Password = null;
		SourceControlProvider = null;
		EstablishConnection(InServerName, InUserName, InP4Password);
	}

	protected unsafe P4API.P4RecordSet RunCommand(FString* InCommand, OpaqueBlock87* InParameters, OpaqueBlock87* OutErrorMessage)
	{
		// Forwards to the full overload with both trailing flags set to 1u.
		return RunCommand(InCommand, InParameters, OutErrorMessage, 1u, 1u);
	}

	protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
	{
		// Destroy runs only on the disposing path, which is reached through Dispose().
		if (disposing)
		{
			Destroy();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		global::System.GC.SuppressFinalize(this);
	}
}
