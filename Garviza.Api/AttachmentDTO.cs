/*
 * The file record attached to a chat message: name, size, upload time and metadata, where the
 * metadata adds the creator, the image width and height, and two thumbnail records that each carry
 * their own id and size.
 */
using System;

namespace Garviza.Api
{
    public class AttachmentDTO
    {
        public string Id { get; set; }
        public string Filename { get; set; }
        public long Length { get; set; }
        public DateTime UploadDate { get; set; }
        public AttachmentMetadataDTO Metadata { get; set; }
    }

    public class AttachmentMetadataDTO
    {
        public string CreatedBy { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public ThumbnailsDTO Thumbnails { get; set; }
    }

    public class ThumbnailsDTO
    {
        public ThumbnailDTO SmallThumbnail { get; set; }
        public ThumbnailDTO MiddleThumbnail { get; set; }
    }

    public class ThumbnailDTO
    {
        public string Id { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
    }
}
