/*
 * Builds a comma-separated sort string from two optional keys, created date then name, where a
 * leading '-' means descending; setters overwrite their key and chain.
 */
using System.Text;

namespace Garviza.Api
{
    public class MessagesSort
    {
		private bool? _createdDate;
		private bool? _name;

		public MessagesSort AddCreatedDate(bool ascending = true)
		{
			_createdDate = ascending;

			return this;
		}
		
        public MessagesSort AddName(bool ascending = true)
		{
			_name = ascending;
			
			return this;
		}
		
		public override string ToString()
		{
			StringBuilder b = new StringBuilder();

			if (_createdDate.HasValue)
			{
				// Example: AddName(false).AddCreatedDate() gives createdDate,-name, because the
				// code fixes the order.
				b.Append(_createdDate.Value ? "" : "-");
				b.Append("createdDate");
			}
			
			if (_name.HasValue)
			{
				if (b.Length > 0)
				{
					b.Append(",");
				}
				
				b.Append(_name.Value ? "" : "-");
				b.Append("name");
			}
			
			return b.ToString();
		}


		public static implicit operator string(MessagesSort sort) => sort.ToString();
    }
}
