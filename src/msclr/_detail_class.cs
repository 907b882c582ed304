/*
 * Holds the non-null and null strings used as true and false markers.
 */
namespace msclr
{
	internal struct _detail_class
	{
		public static string _safe_true = dummy_struct.dummy_string;
		public static string _safe_false = null;

		public struct dummy_struct
		{
			public static readonly string dummy_string = "";
		}
	}
}
