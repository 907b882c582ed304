/*
 * Owns at most one SqlConnection, exposed by GetConnection and op_MemberSelection, and disposes it
 * when it is replaced, reset or the handle is disposed. op_Implicit reports whether a connection
 * is held by returning a non-null or a null string.
 */
using System;
using System.Data.SqlClient;
using System.Runtime.InteropServices;

namespace msclr
{
	internal class SqlConnectionHandle : IDisposable
	{
		private SqlConnection m_handle;

		public SqlConnectionHandle()
		{
			m_handle = null;
		}

		public SqlConnection GetConnection()
		{
			return m_handle;
		}

		public SqlConnection op_MemberSelection()
		{
			return m_handle;
		}

		public string op_Implicit()
		{
			if (m_handle != null)
			{
				return _detail_class._safe_true;
			}
			return _detail_class._safe_false;
		}

		public void reset()
		{
			SqlConnection current = m_handle;
			if (current != null)
			{
				current.Dispose();
				m_handle = null;
			}
		}

		public void reset(SqlConnection _new_ptr)
		{
			SqlConnection current = m_handle;
			// Resetting to the connection already held does nothing, so that connection is not
			// disposed while it is still kept.
			if (current != _new_ptr)
			{
				if (current != null)
				{
					current.Dispose();
				}
				m_handle = _new_ptr;
			}
		}

		private void ReleaseHandle()
		{
			SqlConnection current = m_handle;
			if (current != null)
			{
				current.Dispose();
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		private bool valid()
		{
			return m_handle != null;
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// The connection is disposed, but m_handle keeps the reference.
			if (disposing)
			{
				SqlConnection current = m_handle;
				if (current != null)
				{
					current.Dispose();
				}
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
