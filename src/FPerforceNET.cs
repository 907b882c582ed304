using System;
using System.Collections.Generic;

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

	/// <summary>
	/// Makes the connection to the server as the user; bEstablishedConnnection tells whether it
	/// could be made.
	/// </summary>
	protected void EstablishConnection(string InServerName, string InUserName, string InP4Password)
	{
		p4 = new P4API.P4Connection();
		p4.Port = InServerName;
		p4.User = InUserName;
		if (InP4Password != null)
		{
			p4.Password = InP4Password;
		}
		try
		{
			p4.Connect();
			bEstablishedConnnection = 1u;
		}
		catch (Exception)
		{
			bEstablishedConnnection = 0u;
		}
	}

	/// <summary>
	/// Runs the command with its parameters. With bReportErrors set, the record set's errors are
	/// appended to OutErrorMessage; with bReconnect set, a connection that was not established is
	/// tried once more first.
	/// </summary>
	protected unsafe P4API.P4RecordSet RunCommand(FString* InCommand, OpaqueBlock87* InParameters, OpaqueBlock87* OutErrorMessage, uint bReportErrors, uint bReconnect)
	{
		if (bReconnect != 0u && bEstablishedConnnection == 0u)
		{
			EstablishConnection(p4.Port, p4.User, p4.Password);
		}
		P4API.P4RecordSet records = p4.Run(Module1.FStringToString(InCommand), Module1.FStringArrayToList(InParameters).ToArray());
		if (bReportErrors != 0u)
		{
			Module1.ListToFStringArray(new List<string>(records.Errors), OutErrorMessage);
		}
		return records;
	}

	/// <summary>
	/// Disconnects an established connection.
	/// </summary>
	protected void Destroy()
	{
		if (bEstablishedConnnection != 0u)
		{
			p4.Disconnect();
			bEstablishedConnnection = 0u;
		}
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
