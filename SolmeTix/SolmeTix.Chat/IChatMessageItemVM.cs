using System;

namespace SolmeTix.Chat
{
    /// <summary>
    /// An item of a chat's message list; its data is in parts.
    /// </summary>
    public interface IChatMessageItemVM
    {
        T As<T>();

        void UpdatePart<TPart>(Action<TPart> update);
    }
}
