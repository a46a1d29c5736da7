namespace SolmeTix.Chat
{
    /// <summary>
    /// Kinds of chat attachment; Image is the default value, zero.
    /// </summary>
    public enum AttachmentCategory
    {
        Image,
        Video,
        Document,
    }
}
