namespace SolmeTix.Chat
{
    /// <summary>
    /// A file picked for sending in a chat: its name with extension and its bytes.
    /// </summary>
    public class AttachmentInfo
    {
        public string FileName { get; set; }
        public byte[] Data { get; set; }
    }
}
