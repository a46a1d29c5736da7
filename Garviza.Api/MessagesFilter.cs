/*
 * Builds a query string of filter conditions on id, date and message text. Each chainable setter
 * overwrites a single stored value and returns the same instance. ToString joins whichever
 * conditions are set with '&' in the fixed order id, date, message, and the implicit conversion
 * lets a filter stand wherever a string is expected.
 */
using System;
using System.Text;

namespace Garviza.Api
{
    public class MessagesFilter
    {
		private string _message;
		private (string id, Api.Relation relation)? _id;
		private (DateTime date, Api.Relation relation)? _date;

        
		public MessagesFilter AddMessage(string message)
		{
			_message = message;
			
			return this;
		}

		public MessagesFilter AddId(string id, Api.Relation relation = Api.Relation.Equals)
		{
			_id = (id, relation);
			
			return this;
		}

		public MessagesFilter AddDate(DateTime date, Api.Relation relation = Api.Relation.Equals)
		{
			_date = (date, relation);
			
			return this;
		}
		
		/// <summary>
		/// Example: AddMessage("hi").AddId("abc", Relation.GreaterThan) gives
		/// _id&gt;objectId(abc)&amp;message/hi/, since the order comes from this method and not
		/// from the calls. With nothing set, the result is empty.
		/// </summary>
		public override string ToString()
		{
			StringBuilder b = new StringBuilder();

			if (_id.HasValue)
			{
				b.Append("_id");
				b.Append(ConvertRelation(_id.Value.relation));
				
				b.Append("objectId(");
				b.Append(_id.Value.id);
				b.Append(")");
			}
			
			if (_date.HasValue)
			{
				// A separator goes only in front of a part that follows an earlier one, so the
				// string never starts with '&'.
				if (b.Length > 0)
				{
					b.Append("&");
				}
				
				b.Append("date");
				b.Append(ConvertRelation(_date.Value.relation));
				
				b.Append("date(");
				b.Append(_date.Value.date.ToString("yyyy-MM-ddTHH:mm:ss.fff"));
				b.Append(")");
			}
			
			// An empty string still counts as set and yields message//.
			if (_message != null)
			{
				if (b.Length > 0)
				{
					b.Append("&");
				}
				
				b.Append("message");
				b.Append("/");
				b.Append(_message);
				b.Append("/");
			}

			return b.ToString();
		}

		private string ConvertRelation(Api.Relation relation)
		{
			switch (relation)
			{
				case Api.Relation.Equals:
					return "=";
				case Api.Relation.GreaterThan:
					return ">";
				case Api.Relation.LessThan:
					return "<";
				case Api.Relation.GreaterThanOrEquals:
					return ">=";
				case Api.Relation.LessThanOrEquals:
					return "<=";
				// Any relation not listed falls back to equality.
				default:
					return "=";
			}
		}
		
		public static implicit operator string(MessagesFilter filter) => filter.ToString();
    }
}
