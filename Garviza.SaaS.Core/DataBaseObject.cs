/*
 * Abstract SQLite base whose string Id is both the primary key and indexed.
 */
using SQLite;

namespace Garviza.SaaS.Core
{
    [SQLite.Preserve(AllMembers = true)]
    public abstract class DataBaseObject
    {
        [PrimaryKey, Indexed] public string Id { get; set; }
    }
}
