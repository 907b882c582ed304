using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using msclr;

/// <summary>
/// The journal on a SQL Server, in the table that GameAssetJournal.sql makes. The connection is
/// opened when the client is made; a client that holds none takes and gives no entries.
/// </summary>
internal class MGameAssetJournalClient : MGameAssetJournalBase, IDisposable
{
	private readonly SqlConnectionHandle Connection = new SqlConnectionHandle();

	public MGameAssetJournalClient(string InConnectionString)
	{
		try
		{
			SqlConnection connection = new SqlConnection(InConnectionString);
			Connection.reset(connection);
			connection.Open();
		}
		catch (Exception ex) when (ex is SqlException || ex is ArgumentException || ex is InvalidOperationException)
		{
			Connection.reset();
		}
	}

	/// <summary>
	/// Whether the server could be reached when the client was made.
	/// </summary>
	public bool IsConnected
	{
		get { return Connection.op_Implicit() != null; }
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public override bool QueryJournalEntries(out List<MGameAssetJournalEntry> OutJournalEntries)
	{
		OutJournalEntries = new List<MGameAssetJournalEntry>();
		if (!IsConnected)
		{
			return false;
		}
		try
		{
			using (SqlCommand command = new SqlCommand("SELECT EntryType, Tag, AssetFullName FROM GameAssetJournal ORDER BY EntryId", Connection.GetConnection()))
			using (SqlDataReader reader = command.ExecuteReader())
			{
				while (reader.Read())
				{
					EJournalEntryType type = (EJournalEntryType)Enum.Parse(typeof(EJournalEntryType), reader.GetString(0));
					OutJournalEntries.Add(new MGameAssetJournalEntry(type, reader.GetString(1), reader.GetString(2)));
				}
			}
		}
		catch (Exception ex) when (ex is SqlException || ex is InvalidOperationException)
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Writes all the entries in one transaction, so either all of them are in the journal or none.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public override bool SendJournalEntries(List<MGameAssetJournalEntry> JournalEntries)
	{
		if (!IsConnected)
		{
			return false;
		}
		try
		{
			using (SqlTransaction transaction = Connection.GetConnection().BeginTransaction())
			{
				foreach (MGameAssetJournalEntry entry in JournalEntries)
				{
					using (SqlCommand command = new SqlCommand("INSERT INTO GameAssetJournal (EntryType, Tag, AssetFullName) VALUES (@EntryType, @Tag, @AssetFullName)", Connection.GetConnection(), transaction))
					{
						command.Parameters.AddWithValue("@EntryType", entry.Type.ToString());
						command.Parameters.AddWithValue("@Tag", entry.Tag);
						command.Parameters.AddWithValue("@AssetFullName", entry.AssetFullName);
						command.ExecuteNonQuery();
					}
				}
				transaction.Commit();
			}
		}
		catch (Exception ex) when (ex is SqlException || ex is InvalidOperationException)
		{
			return false;
		}
		return true;
	}

	public void Dispose()
	{
		Connection.Dispose();
	}
}
