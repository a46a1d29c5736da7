/*
 * Item part that carries a user age type.
 */
namespace Garviza.SaaS.Core.ViewModels
{
    public class UserTypeItemPart
    {
        public UserTypeItemPart(UserAgeType type)
        {
            UserAgeType = type;
        }

        public UserAgeType UserAgeType { get; }
    }
}
