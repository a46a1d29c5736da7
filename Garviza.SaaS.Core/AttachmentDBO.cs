/*
 * Holds an attachment as a flat row of the SQLite table AttachmentDBO. The upload date, length and
 * content are strings here, while AttachmentLOM holds them as DateTime, long and byte[].
 */
using SQLite;

namespace Garviza.SaaS.Core
{
	[Table("AttachmentDBO")]
	public class AttachmentDBO : DataBaseObject
	{
		public string	Filename					{ get; set; }
		public string	UploadDate					{ get; set; }
		public string	Length						{ get; set; }
		public string	CreatedBy					{ get; set; }
		public int		Width						{ get; set; }
		public int		Height						{ get; set; }
		/// <summary>
		/// Each thumbnail is kept only as an id string, with its pixel width and height stored
		/// beside it.
		/// </summary>
		public string	SmallThumbnailId			{ get; set; }
		public int		SmallThumbnailWidth			{ get; set; }
		public int		SmallThumbnailHeight		{ get; set; }
		public string	MiddleThumbnailId			{ get; set; }
		public int		MiddleThumbnailWidth		{ get; set; }
		public int		MiddleThumbnailHeight		{ get; set; }
		/// <summary>
		/// The content is a string column, so bytes must be turned into text before they can be
		/// stored in this row.
		/// </summary>
		public string	Data						{ get; set; }
	}
}
