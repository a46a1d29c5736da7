/*
 * Typed in-memory form of an attachment, derived from BaseLazyObject. It has the same fields as
 * AttachmentDBO, but the upload date is a real DateTime, the length is numeric and the content is
 * raw bytes.
 */
using Garviza.Api;

namespace Garviza.SaaS.Core
{
	public class AttachmentLOM : BaseLazyObject
	{
		public string	Filename					{ get; set; }
		public System.DateTime UploadDate			{ get; set; }
		/// <summary>
		/// A long here, while the database row keeps the length as a string.
		/// </summary>
		public long		Length						{ get; set; }
		public string	CreatedBy					{ get; set; }
		public int		Width						{ get; set; }
		public int		Height						{ get; set; }
		public string	SmallThumbnailId			{ get; set; }
		public int		SmallThumbnailWidth			{ get; set; }
		public int		SmallThumbnailHeight		{ get; set; }
		public string	MiddleThumbnailId			{ get; set; }
		public int		MiddleThumbnailWidth		{ get; set; }
		public int		MiddleThumbnailHeight		{ get; set; }
		/// <summary>
		/// Raw file content; AttachmentDBO holds the same field as a string.
		/// </summary>
		public byte[]	Data						{ get; set; }
	}
}
