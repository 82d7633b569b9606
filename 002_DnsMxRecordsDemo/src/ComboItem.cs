/*
 * Pairs a numeric ID with the text a list control shows through ToString.
 */
namespace DnsMxRecordsDemo
{
	public class ComboItem
	{
		public int ID;
		public string Value;
		
		public ComboItem(int myID, string myValue)
		{
			ID=myID;
			Value=myValue;
		}
		
		public override string ToString()
		{
			return Value;
		}
	}
}
