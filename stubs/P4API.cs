// A plain stand-in for the Perforce .NET client, which no package registry serves, and for the
// Perforce server behind it, which is not rebuilt: a connection can be made to any port that is
// set, and every command on it reports that no server is there.
using System;

namespace P4API
{
	/// <summary>
	/// A connection to a Perforce server.
	/// </summary>
	internal class P4Connection
	{
		public string Port;
		public string User;
		public string Password;
		private bool bConnected;

		/// <summary>
		/// Throws when no port is set.
		/// </summary>
		public void Connect()
		{
			if (string.IsNullOrEmpty(Port))
			{
				throw new InvalidOperationException("No Perforce port is set");
			}
			bConnected = true;
		}

		public void Disconnect()
		{
			bConnected = false;
		}

		/// <summary>
		/// Returns no records and one error, since no server is there. Throws when not connected.
		/// </summary>
		public P4RecordSet Run(string Command, params string[] Args)
		{
			if (!bConnected)
			{
				throw new InvalidOperationException("Not connected to a Perforce server");
			}
			P4RecordSet records = new P4RecordSet();
			records.Errors = new string[] { string.Format("p4 {0} {1}: no Perforce server is there at {2}", Command, string.Join(" ", Args), Port) };
			return records;
		}
	}

	/// <summary>
	/// What a command returned.
	/// </summary>
	internal class P4RecordSet
	{
		public string[] Errors;
	}
}
